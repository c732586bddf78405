/*
 * Decides, before a battle, whether to show a tip screen that prompts the player to fill empty
 * party monster slots or dice slots, and then runs that screen. The static check looks at the
 * selected hero and each party pet monster. It sets shared static flags and queues, and picks the
 * tip text. The screen must be built after the check, because the constructor reads that text. On
 * confirm, the update step sends the game to the matching customization menu, using the same
 * priority order as the text. On cancel, it exits and sets a flag that suppresses the next check
 * once.
 */
namespace PrilaTro.TipScreen
{
    using PrilaTro.AutoHint;
    using Microsoft.Xna.Framework; //for mathhelper
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content; //loads textures
    using Microsoft.Xna.Framework.Graphics; //what we draw stuff on
    using Microsoft.Xna.Framework.Input; //gets keyboard, gamepad input
    using Microsoft.Xna.Framework.Input.Touch;
    using Microsoft.Xna.Framework.Media;
    using System; //converted data type
    using System.Collections; //for collectins 
    using System.Collections.Generic;
    using PrilaTro.RiskyTower;
    class TipScreenController
    {
        Shop_Purchase_CancelButtons confirmcancelbuttons;

        /// <summary>
        /// These statics are written by the check and read by the instance's update, so one check
        /// result serves the screen built after it.
        /// </summary>
        static internal bool MonstersCanBeAddedToParty;
        static internal bool HeroDiceAreWaitingToBeAssigned;
        static internal List<int> monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots;
        static List<int> partySlots_WaitingToGetDiceInTheirSlots = new List<int>();
       
        TutorialBox tutbox;
        AutoHint.AutoHint_Button zangief;
        static string TutBoxText;
        bool Exiting;
        /// <summary>
        /// Set on cancel. The next check returns false and clears it, so the tip is skipped once
        /// after the player chooses to continue.
        /// </summary>
        static internal bool WasJustActivePlayerPressedContinueToBattle;

        public TipScreenController(Player localplayer, SpriteFont GameFont, Game1 Game1Instance)
        {
            Exiting = false;
            Game1Instance.screenfade.BeginFade(false);
            confirmcancelbuttons = new Shop_Purchase_CancelButtons();
            confirmcancelbuttons.setUpNewPurchaseCancel(true, false, localplayer, 680);
            confirmcancelbuttons.SetForTipsScreen(localplayer);
            // Swaps the order of the two buttons for this screen. Confirm still means go to the
            // menu, and cancel means continue.
            confirmcancelbuttons.ReverseYesNoButtons();
            zangief = new AutoHint_Button();
            zangief.SetUpAutoHintButton(localplayer);
            zangief.DrawZangiefOnly_andDoNotCheckButton = true;

            tutbox = new TutorialBox();
            // The box is filled from the static text set by the latest check, so the check must
            // run before this constructor.
            tutbox.SetUpTutorial(TutBoxText, GameFont,ActiveTutorialMode.None,true, new Vector2(100,100),"XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",3,false);
            tutbox.paragraph.ff_frame.SetForSpeech();
        
        }

        private static CharacterHintData characterhintdata = new CharacterHintData();
        internal static bool CheckWhetherOrNotWeShouldACtivateTipScreen(Player localplayer, int SeletcedLocalPlayerID)
        {
            int phoenixupsize = 0; bool PhoenixUpCanBeLevelledUp = false; bool MonsterCatcherCanBeLevelledUp = false;

            // Counts how many phoenix-ups the coins can buy, rounded down. For example, 250 coins
            // at a cost of 100 gives 2. Below the cost, it stays 0.
            if (localplayer.Coins >= GameBalancing_ItemCosts.ItemCosts_PheonixUp)
            {
                phoenixupsize = (int)Math.Floor((float)localplayer.Coins / (float)GameBalancing_ItemCosts.ItemCosts_PheonixUp);
            }

            if (localplayer.Coins >= GameBalancing_ItemCosts.GetCostOfNextMonsterCatcherLevel())
            {
                MonsterCatcherCanBeLevelledUp = true;
            }
            if (localplayer.Coins >= GameBalancing_ItemCosts.GetCostOfNextLevelOfPhoenixUp())
            {
                PhoenixUpCanBeLevelledUp = true;
            }

            int pheonixunlocks = 0;
            // Only positive entries are summed. For example, [2, -1, 3] gives 5.
            for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++)
            {
                if (localplayer.ItemsCollected_Unassigned[i] > 0)
                {
                    pheonixunlocks += localplayer.ItemsCollected_Unassigned[i];
                }
            }

            bool SomethingAlertWorthyHasBeenFound = false;
            // The flags are cleared on every call so that results from an earlier check cannot
            // carry over.
            TipScreenController.MonstersCanBeAddedToParty = false;
            TipScreenController.HeroDiceAreWaitingToBeAssigned = false;

            characterhintdata = new CharacterHintData();
            characterhintdata.SetUpCharacterHintData(localplayer.heroes[SeletcedLocalPlayerID], true, localplayer, 0, 0, Player.CompletedLevelsPerArea[0] > 0, null, PhoenixUpCanBeLevelledUp, MonsterCatcherCanBeLevelledUp, phoenixupsize, pheonixunlocks);
           

            // Both a free hero monster slot and an unplaced monster are needed before adding one
            // is worth suggesting.
            if (characterhintdata.HeroUnnasignedMonsterSlots > 0 && characterhintdata.MonstersNotAssignedToSlot > 0)
            {
                TipScreenController.MonstersCanBeAddedToParty = true;
                SomethingAlertWorthyHasBeenFound = true;
            }

            if (characterhintdata.EmptyUnlockedDiceSlots > 0 && characterhintdata.SpareDice > 0)
            {
                
                TipScreenController.HeroDiceAreWaitingToBeAssigned = true;
                SomethingAlertWorthyHasBeenFound = true;
            }


            // Holds indices into PetMonsters, not monster IDs, despite the name; the matching
            // party slot numbers are kept in a parallel list for the confirm handler.
            monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots = new List<int>();
            partySlots_WaitingToGetDiceInTheirSlots = new List<int>();

            // Walks every party slot. A slot of -1 is empty, and a pet with a negative MonsterID
            // is skipped too.
            for (int i = 0; i < localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {//if this is not -1 there is a petmonster here.
                if (localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1 && localplayer.heroes[SeletcedLocalPlayerID].PetMonsters[localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].MonsterID>-1)
                {

                    characterhintdata = new CharacterHintData();
                    characterhintdata.SetUpCharacterHintData(localplayer.heroes[SeletcedLocalPlayerID].PetMonsters[localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster, false, localplayer, 0, 0, Player.LevelsPlayed > 2, localplayer.heroes[SeletcedLocalPlayerID].PetMonsters[localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]], PhoenixUpCanBeLevelledUp, MonsterCatcherCanBeLevelledUp, phoenixupsize, pheonixunlocks);
                    

                    // Each qualifying pet adds its PetMonsters index and its party slot at the
                    // same position in the two lists, so entry 0 of each always belongs together.
                    if (characterhintdata.SpareDice > 0 && characterhintdata.EmptyUnlockedDiceSlots >0)
                    {
                        monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots.Add(localplayer.heroes[SeletcedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]);
                        partySlots_WaitingToGetDiceInTheirSlots.Add(i);
                        SomethingAlertWorthyHasBeenFound = true;
                    }
                }

            }

            SetText();

            // A single space means SetText found nothing to suggest. This overrides the flags
            // gathered above.
            if (TutBoxText == " ")
            {
                SomethingAlertWorthyHasBeenFound = false;
            }

            if (WasJustActivePlayerPressedContinueToBattle)
            {
                SomethingAlertWorthyHasBeenFound = false;
                WasJustActivePlayerPressedContinueToBattle = false;
            }
            // The tip screen never shows while the active world-map zone is the risky tower.
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
            {
                SomethingAlertWorthyHasBeenFound = false;
            }
            return SomethingAlertWorthyHasBeenFound;
        }
       
        /// <summary>
        /// Picks the tip by priority: monsters for the party first, then hero dice, then
        /// pet-monster dice. If none applies, the text stays a single space.
        /// </summary>
        static void SetText()
        {

            TutBoxText = " ";
            if (MonstersCanBeAddedToParty)
            {
                TutBoxText = AllGameText.Tip_MonstersCanBeAdded;
            }
            else if (HeroDiceAreWaitingToBeAssigned)
            {
                TutBoxText = AllGameText.Tip_DiceCanBeAdded;
            }
            else if (monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots.Count>0)
            {
                TutBoxText = AllGameText.Tip_DiceCanBeAddedToMonster;
            }
        }

        public bool UpdateTipScreenController(float DeltaTime, Vector2[] MultiTouchTapArray, ScrollingBackground scrollingbackground, Game1 Game1Instance)
        {
        bool Exit = false;
            
            scrollingbackground.UpdateScrollingBackGround(DeltaTime);
    
            zangief.UpdateAUtoHintButton(DeltaTime,MultiTouchTapArray,Vector2.Zero);

            ButtonResult buttonResult;
            // The button results are only acted on when the update reports a press. Exiting then
            // blocks any further action after a cancel.
            if(confirmcancelbuttons.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out buttonResult, Game1Instance.localplayer,Vector2.Zero))
            {
                if (!Exiting)
                {

                    if (buttonResult == ButtonResult.PurchaseScreeb_Confirm)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        // Follows the same priority as SetText, so the menu opened matches the tip
                        // that was shown.
                        if (MonstersCanBeAddedToParty)
                        {
                            Game1.forcemenustatetoThis = CustomizationMode.ForceToEmptyMonsterSlot;
                            MonstersCanBeAddedToParty = false;
                        }
                        else if (HeroDiceAreWaitingToBeAssigned)
                        {
                            Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
                            HeroDiceAreWaitingToBeAssigned = false;
                        }
                        else if (monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots.Count > 0)
                        {

                            // Only the first queued pet is sent to the menu, together with its
                            // paired party slot.
                            Game1.PetMonstersIndex_toShow = monsterID_s_fromPetMonsters_WaitingToGetDiceInTheirSlots[0];
                            Game1.PetMonstersActiveMonsterSlot_toSelect = partySlots_WaitingToGetDiceInTheirSlots[0];

                            Game1.forcemenustatetoThis = CustomizationMode.ForceToMonsterDiceSelectForMonsterWithoutDice;

                        }
                        // Sets both the current and next state to Menu, then applies the forced
                        // customization mode.
                        if (Game1.forcemenustatetoThis != CustomizationMode.None)
                        {

                                Game1.gamestate = GameState.Menu;
                                Game1.nextgamestate = GameState.Menu;
                                Game1Instance.UpdateForceMenuState();
                            
                        }
                    }
                    else if (buttonResult == ButtonResult.PurchaseScreen_Cancel)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        WasJustActivePlayerPressedContinueToBattle = true;
                        Exit = true;
                        Exiting = true;
                    }
                    
                }
            }
            // The tutorial box keeps updating every frame, including the frame of exit.
            tutbox.UpdateTutorialBox(DeltaTime);
            return Exit;
        }

        public void DrawTipScreenController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, ScrollingBackground scrollingbackground, Texture2D HUDSheet)
        {
            scrollingbackground.DrawScrollingBackGround(pointspritebatch, SpriteSheet);

            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);

            zangief.DrawAutoHintButton(pointspritebatch, SpriteSheet, new Vector2(512, 500));
            // The scale is set after drawing, so it affects the button from the next draw onward.
            zangief.scale = 15f;
            confirmcancelbuttons.DrawShop_Purchase_CancelButtons(pointspritebatch,GameFont, SpriteSheet,Vector2.Zero);
        }
    }
}

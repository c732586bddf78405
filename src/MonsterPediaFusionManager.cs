/*
 * Runs the monster-fusion screen, where the selected pet is fed held monster DNA for XP.
 * SetUpForNewView must run before UpdateFusionManager or DrawFusionManager, because it creates
 * every lerper, button, the effect pool and the DNAStore grid those methods use. Each frame the
 * update routes input either to the info panel or to the main view, which covers the grid, the
 * fuse button and the return button. It returns true on the frame the player leaves. AddDNA
 * consumes one held copy from localplayer.MonstersSeenOrCaptured, applies the XP boost, starts
 * overlay effects and rebuilds the grid. VerticalLerper, SelectedDNAMOnster and fusingisactive
 * carry state between update and draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;



namespace PrilaTro
{
    class MonsterPediaFusionManager
    {
        /// <summary>
        /// Reset on each new view and set to true only when leaving while
        /// Game1.ForcedStateCameFromTownMapShortCut is set.
        /// </summary>
        bool ExitingBackToTownMap;

        ScreenHeadingController headingcontroller;
        MonsterPedia monsterpedia_for_Fusion;
        TutorialBox tutbox;
        /// <summary>
        /// While true, the grid and fuse button are not updated, so no DNA can be chosen or fused
        /// behind the info panel.
        /// </summary>
        bool ShowingInfo;

        LerpHandler_Float lerper;
        CharacterSelect_OKButton_NonStatic okbutton, okbuttonForReturnToPreviousScreen;
        CharacterSelect_OKButton_NonStatic InfoButton;
        /// <summary>
        /// Main content is drawn shifted down by Value and the info panel by Value - 768. At 768
        /// the panel is in place and the main view is pushed a full 768 units off; at 0 the reverse
        /// holds.
        /// </summary>
        LerpHandler_Float VerticalLerper;
        FuseButtons FuseButton;
        /// <summary>
        /// Pool of overlay effects; each active one whose delay has run out draws an extra faded,
        /// scaled copy of the pet.
        /// </summary>
        FuseEffect[] fuseffect;

        /// <summary>
        /// Index into MonstersSeenOrCaptured of the DNA chosen for fusion; -1 means none.
        /// </summary>
        int SelectedDNAMOnster;

        /// <summary>
        /// Seconds left to show the rank-up text; set by AddDNA and counted down in
        /// DrawFusionManager.
        /// </summary>
        float DrawRankTimer;

        /// <summary>
        /// Set when the fuse button is pressed and cleared once the XP bar has no pending gain
        /// left. While set, a quick-summon tap does not bring the button back.
        /// </summary>
        bool fusingisactive;

        /// <summary>
        /// Horizontal offset added to the pet's drawn X, used to slide it on and off the screen.
        /// </summary>
        LerpHandler_Float ontoscreenlerperforfocusedmonster;

        public MonsterPediaFusionManager()
        {
        }


        /// <summary>
        /// Rebuilds all screen state from scratch, so any fuse in progress or info panel open from
        /// a previous view is discarded.
        /// </summary>
        public void SetUpForNewView(Player localplayer, Hero hero, SpriteFont GameFont)
        {
            ExitingBackToTownMap = false;

            ontoscreenlerperforfocusedmonster = new LerpHandler_Float();
            ontoscreenlerperforfocusedmonster.SetLerp(true, 0, 1024, 3);
            fuseffect = new FuseEffect[20];
            for (int i = 0; i < fuseffect.Length; i++)
            {
                fuseffect[i] = new FuseEffect();
            }

            FuseButton = new FuseButtons();

            VerticalLerper = new LerpHandler_Float();

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 3);

            okbutton = new CharacterSelect_OKButton_NonStatic();
            okbutton.ActivateNewButton(localplayer);
            InfoButton = new CharacterSelect_OKButton_NonStatic();
            InfoButton.ActivateNewButton(localplayer, new Vector2(500, 100 * Game1.ScreenRatioUpwardsMultiplier.Y));
            InfoButton.OKButton.SetButtonText(false, AllGameText.Button_Info, "");

            okbuttonForReturnToPreviousScreen = new CharacterSelect_OKButton_NonStatic();
            okbuttonForReturnToPreviousScreen.ActivateNewButton(localplayer, new Vector2(120, 100 * Game1.ScreenRatioUpwardsMultiplier.Y));
            ShowingInfo = false;

            headingcontroller = new ScreenHeadingController();
            headingcontroller.CycleNewScreenHeading(ScreenHeadingMode.FuseMonsters);
            monsterpedia_for_Fusion = new MonsterPedia();
            monsterpedia_for_Fusion.SetUpMonsterPedia(localplayer, MonsterPediaPageType.DNAStore, 0, true);
            monsterpedia_for_Fusion.SetForFusion();

            // The pet is chosen through the static CharacterSelect.SelectedPetMonsterControllerID,
            // so that selection must be set before this call.
            int PetRank = hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.Rank_WorstZero_S5;
            int CurrentLvl = hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel;
            //Bar goes to empty if max level
            int MaxLvl = GameBalancing_LevelCap.GetLevelCap(PetRank);
            float CurrentXP = hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPProgressInToThisLevel;
            // For example, a pet whose level equals GetLevelCap(rank) starts with progress 0
            // instead of its stored partial XP.
            if (CurrentLvl == MaxLvl)
            {
                CurrentXP = 0;
            }

            hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.xpbar.CreateNewXPBar(CurrentXP, 0, new Vector2(0, -130), CurrentLvl, 1.5f);
            // The level bar is a static shared with the character select screen, so this replaces
            // whatever it showed there.
            CharacterSelect.characterlevelbar.CycleNewBar(hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, CharacterSelect.SelectedPetMonsterControllerID, hero, false);

        }


        public bool UpdateFusionManager(float DeltaTime, Vector2[] MultitouchTapArray, Player localplayer, int SelectedHeroID, Game1 Game1Instance, SpriteFont GameFont)
        {
            //=======================Going out to the character select screen

            bool ReturnToCharSelect = false;
            // While the panel is moving or open, main-view buttons are ignored. The return button
            // is only tested once the panel is more than 500 of its 768 units in.
            if (VerticalLerper.Value != 0)
            {
                if (VerticalLerper.Value > 500)
                {
                    bool TappedToGetOutSafety = false;
                    TappedToGetOutSafety = okbuttonForReturnToPreviousScreen.UpdateOKButton(MultitouchTapArray, DeltaTime);
                    if (localplayer.playerinput.BackbuttonPressed)
                    {                       
                        // A back press replaces the tap result, letting TestButton decide whether
                        // the return button may take it.
                        TappedToGetOutSafety = TestButton.canPressBackButton(okbuttonForReturnToPreviousScreen);
                    }
                    // The panel closes on a tap or back press in either Fusion or FusionSetUp mode.
                    if ((TappedToGetOutSafety) && ((Game1.overlaymode == OverlayMode.Fusion) || (Game1.overlaymode == OverlayMode.FusionSetUp)))
                    {
                        // Consumes the back press so the same press does not also trigger another
                        // handler.
                        localplayer.playerinput.BackbuttonPressed = false;

                        // Slides the panel back toward 0, which gives input back to the main view.
                        VerticalLerper.SetLerp(false, 0, 0, 2);
                        ShowingInfo = false;
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    }
                }
            }
            else
            {
                ontoscreenlerperforfocusedmonster.UpdateLerpHandler(DeltaTime);

                ReturnToCharSelect = okbutton.UpdateOKButton(MultitouchTapArray, DeltaTime);
                // A back press in Fusion or FusionSetUp mode overrides the tap result from the
                // line above.
                if ((localplayer.playerinput.BackbuttonPressed) && ((Game1.overlaymode == OverlayMode.Fusion) || (Game1.overlaymode == OverlayMode.FusionSetUp)))
                {
                    ReturnToCharSelect = TestButton.canPressBackButton(okbutton);
                }

                // On leaving, everything is lerped off screen, progress is autosaved if enabled,
                // and the customization dice list is rebuilt for the current pet. The caller
                // learns of the exit through the return value.
                if (ReturnToCharSelect)
                {
                    localplayer.playerinput.BackbuttonPressed = false;

                    ontoscreenlerperforfocusedmonster.SetLerp(false, 1024, 0, 3);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

                    if (FuseButton != null)
                    {
                        FuseButton.LerpOffSCreen();
                    }

                    if (Game1.g_autoSave)
                        SaveLoad.SaveScores(localplayer, 0);

                    okbutton.LerpOffForNewButton(true);
                    monsterpedia_for_Fusion.LerpGridOffSCreen();
                    InfoButton.LerpOffForNewButton(true);
                    headingcontroller.LerpOffSceeen(true);
                    if (Game1.ForcedStateCameFromTownMapShortCut)
                    {
                        ExitingBackToTownMap = true;
                    }
                    // Regenerated with Game1.Rnd, so the dice shown after returning can differ
                    // from those shown before.
                    CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.CreateNewDiceList(Game1.Rnd, false, localplayer, SelectedHeroID, CharacterSelect.SelectedPetMonsterControllerID);
                }

                // Checked even on the frame a return is triggered, so both can happen together.
                bool InfoPressed = InfoButton.UpdateOKButton(MultitouchTapArray, DeltaTime);
                if (InfoPressed)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    ShowingInfo = true;
                    SetTutBox(GameFont);
                    // Starts moving the panel into place; SetTutBox runs first so tutbox exists
                    // before the panel is updated or drawn.
                    VerticalLerper.SetLerp(true, 768, 0, 2);
                }

            }
            // Updated in both branches, so a panel slide started above continues every frame.
            VerticalLerper.UpdateLerpHandler(DeltaTime);
            //======================================



            lerper.UpdateLerpHandler(DeltaTime);
            headingcontroller.UpdateScreenHeader(DeltaTime);


            //=================================Monster Pedia Side
            int SelectedMonsterID = -1;
            // SelectedMonsterID stays -1 when this block is skipped, so nothing below treats it as
            // a new pick.
            if (!ShowingInfo)
            {
                bool QuickSummonIsPressed;
                // SelectedMonsterID comes back as -1 when no cell was picked this frame.
                bool isHoveringOnNewMonster = monsterpedia_for_Fusion.UpdateMOnsterPediaPage(DeltaTime, MultitouchTapArray, localplayer, SelectedHeroID, Game1Instance, out SelectedMonsterID, out QuickSummonIsPressed, GameFont, Game1Instance.SelectedLocalPlayerID);

                //Keep the Current Monster DNA Selected
                if (SelectedMonsterID != -1)
                {
                    SelectedDNAMOnster = SelectedMonsterID;
                }

                // Quick summon shows the fuse button for the picked DNA, unless a fuse is still
                // animating.
                if ((QuickSummonIsPressed) && (fusingisactive == false))
                {

                    FuseButton.NewMonsterSelected(SelectedMonsterID, localplayer, SelectedHeroID);
                }
                else if (SelectedMonsterID != -1)
                {
                    // Any other pick, or a quick summon while fusing, hides the button.
                    FuseButton.LerpOffSCreen();
                }

               

                if (FuseButton != null)
                {
                    // The button is given the pet's own MonsterID along with the hero, for its own
                    // checks on the fuse.
                    bool FuseButtonPressed = FuseButton.UpdateDNAButton(MultitouchTapArray, DeltaTime, localplayer, localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].MonsterID, SelectedHeroID);
                    if (FuseButtonPressed)
                    {
                        fusingisactive = true;
                        // AddDNA may rebuild the grid, so the count check below reads the
                        // already-decremented value.
                        AddDNA(localplayer, localplayer.heroes[SelectedHeroID]);

                        //Remove Monster from being selected if none left
                        if (localplayer.MonstersSeenOrCaptured[SelectedDNAMOnster] <= 0)
                        {
                            SelectedDNAMOnster = -1;
                        }
                        FuseButton.LerpOffSCreen();
                    }
                }

                //Player was fusing and has stopped, remove button
                if ((fusingisactive) && (SelectedDNAMOnster > -1) && (localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.xpbar.ValueForXpToGoUpBy <= 0))
                {
                    // Brings the button back for the same DNA once the XP gain has played out, so
                    // the player can fuse again without reselecting.
                    FuseButton.NewMonsterSelected(SelectedDNAMOnster, localplayer, SelectedHeroID);
                    fusingisactive = false;
                }
            }

            
            //=========================================================Pet Info SIde

            CharacterSelect.characterlevelbar.UpdateBar(DeltaTime);

            //Update xpbar for increasing stat animation
            int OldLevelNumber = localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel;
            // Updating the bar can advance CurrentXPLevel, so the level is read before and
            // compared after.
            localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.xpbar.UpdateXPBar(DeltaTime, localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata, localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.Rank_WorstZero_S5);
            if (OldLevelNumber != localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel)
            {
                // Only a level change refreshes the level bar here; rank-ups are refreshed inside
                // AddDNA.
                CharacterSelect.characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].MonsterID, localplayer.heroes[SelectedHeroID], false);
            }


            //=======================TutBox
            if (VerticalLerper.Value > 300)
            {
                // Only updated while the panel is more than 300 units in, so taps cannot skip its
                // text while it is mostly off screen.
                tutbox.CheckForTapToSkipText(MultitouchTapArray, true, localplayer);
                tutbox.UpdateTutorialBox(DeltaTime);
            }

            // Effects keep running even while the info panel is open.
            for (int i = 0; i < fuseffect.Length; i++)
            {
                fuseffect[i].UpdateFusionEffect(DeltaTime);
            }
            return ReturnToCharSelect;
        }

        /// <summary>
        /// Does nothing unless a DNA is chosen and at least one copy is held. Each call consumes
        /// exactly one copy and applies its XP through GameBalancing_FuseMonster, which also
        /// reports a rank-up and the XP given.
        /// </summary>
        void AddDNA(Player localplayer, Hero hero)
        {
            if ((SelectedDNAMOnster != -1) && (localplayer.MonstersSeenOrCaptured[SelectedDNAMOnster] > 0))
            {
                localplayer.MonstersSeenOrCaptured[SelectedDNAMOnster]--;

                Player.Stat_NumberOfTimesEnhanced++;


                //===============For Metrics
                int TotalXP_XP = 0;
                // Captured before the boost so the metric can compare old and new level.
                int OldLevel = hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel;
                bool JustRankedUp = GameBalancing_FuseMonster.SetFuaionXPBoost_DidThisMonsterJustRankUp(hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, SelectedDNAMOnster, out TotalXP_XP);
                if (JustRankedUp) {

                    // Shows the rank-up text for 1.5 seconds of draw time.
                    DrawRankTimer = 1.5f;

                    // numberofeffects is never decremented in this branch, so every pool entry is
                    // asked to start. Delays run 0, 0.05 and so on up to 0.95 for the twentieth.
                    int numberofeffects = 20;
                    for (int i = 0; i < fuseffect.Length; i++)
                    {
                        if (numberofeffects > 0)
                        {
                            bool Complete = fuseffect[i].StartNewFusionEffect(true, i * 0.05f);
                        }
                    }
                }
                else
                {
                    // Stops after three entries report a successful start. If entries 0, 1 and 2
                    // all accept, their delays are 0, 0.1 and 0.2.
                    int numberofeffects = 3;
                    for (int i = 0; i < fuseffect.Length; i++)
                    {
                        if (numberofeffects > 0)
                        {
                            bool Complete = fuseffect[i].StartNewFusionEffect(false, i * 0.1f);
                            if (Complete)
                                numberofeffects--;
                        }
                    }
                }
                //=======================================

                monsterpedia_for_Fusion = new MonsterPedia();
                // The grid is rebuilt so cell colours and held counts reflect the copy just
                // consumed.
                monsterpedia_for_Fusion.SetUpMonsterPedia(localplayer, MonsterPediaPageType.DNAStore, 0, true);
                monsterpedia_for_Fusion.SetForFusion();
                // Returns false when the DNA can no longer be selected, in which case the fuse
                // button is hidden.
                bool keepmonsterselected = monsterpedia_for_Fusion.AutoSelectMonster(SelectedDNAMOnster);
                if (keepmonsterselected == false)
                {
                    FuseButton.LerpOffSCreen();
                }

                // Rank changes the level cap shown, so the bar is refreshed here rather than
                // waiting for a level change.
                if (JustRankedUp) {

                    CharacterSelect.characterlevelbar.CycleNewBar(hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].MonsterID, hero, false);
                }
                //Metric


                PrilaTro.Metrics.Enhance.SetEnhance(localplayer, hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, TotalXP_XP, OldLevel, SelectedDNAMOnster, hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.Rank_WorstZero_S5);
            }
        }

        /// <summary>
        /// A new box is built on each Info press, so its text restarts every time it opens.
        /// </summary>
        void SetTutBox(SpriteFont GameFont)
        {

            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(AllGameText.FusionDescription, GameFont, ActiveTutorialMode.None, true, new Vector2(40, 180 * Game1.ScreenRatioUpwardsMultiplier.Y), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3f, false);

        }


        /// <summary>
        /// Elements are drawn in this order, from the main view and effects through the info panel,
        /// level bar and heading to the fuse button last.
        /// </summary>
        public void DrawFusionManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Hero hero, float DeltaTime)
        {
            okbutton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(0, VerticalLerper.Value));
            InfoButton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(0, VerticalLerper.Value));
            monsterpedia_for_Fusion.DrawMonsterPediaPage(pointspritebatch, SpriteSheet, GameFont, new Vector2(0, VerticalLerper.Value), HUDSheet);
            // Shared anchor for the pet, its effect copies and the rank-up text.
            Vector2 MonsterFocusLocation = new Vector2(824, 290);
            for (int i = 0; i < fuseffect.Length; i++)
            {
                // Effects still in their start delay are skipped, which produces the staggered
                // pulse.
                if ((fuseffect[i].bActive) && (fuseffect[i].Delay <= 0))
                {
                    hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.DrawOnFusionScreen(pointspritebatch, SpriteSheet, GameFont, MonsterFocusLocation, hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.GetFusionScale(), true, fuseffect[i].fAlpha, fuseffect[i].scale);
                }
            }

            // The pet itself is drawn once more with no effect alpha or scale, shifted by the
            // slide lerper.
            hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.DrawOnFusionScreen(pointspritebatch, SpriteSheet, GameFont, MonsterFocusLocation + new Vector2(ontoscreenlerperforfocusedmonster.Value, 0), hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.GetFusionScale(), false, 0, 0);
            if (DrawRankTimer > 0)
            {
                // Alpha is min(1, timer × 3) times the flash value; for example, at 0.2 seconds
                // left it is 0.6 × flash, and at 1/3 second or more it is full flash.
                TextFunctions.DrawJustifiedText(AllGameText.MonsterpediaFusionManager_RankUp, 4F, MonsterFocusLocation, Color.White, Math.Min(1, DrawRankTimer * 3) * CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
                // Counted down in draw, so the text's lifetime follows the DeltaTime passed here
                // rather than the update's.
                DrawRankTimer -= DeltaTime;
            }

            // The info panel and its return button are only drawn while the panel is at least
            // partly on screen.
            if (VerticalLerper.Value != 0)
            {
                tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(0, VerticalLerper.Value - 768));
                okbuttonForReturnToPreviousScreen.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(0, VerticalLerper.Value - 768));
            }

            //=================Pet Info Side

            CharacterSelect.characterlevelbar.DrawBar(pointspritebatch, HUDSheet, GameFont, SpriteSheet);

            headingcontroller.DrawScreenHeader(pointspritebatch, GameFont, HUDSheet);

            if (FuseButton != null)
            {
                FuseButton.DrawDNAButton(pointspritebatch, GameFont, SpriteSheet, new Vector2(0, VerticalLerper.Value));
            }
        }


    }
}

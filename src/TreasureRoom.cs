/*
 * Runs the treasure room. The player picks one of several chests, its reward is passed out to the
 * caller, and the room ends once that chest has opened, a cooldown has run and no coins are still
 * active. When Game1.RiskyTowerActive is set, setup, update and draw all hand off to a
 * RiskyTowerTreasureRoom instead. A hero with no stamina lives left gets a "too tired" box, and
 * the room closes on a timer. The static chest counters are shared with TreasureRoom_deal_no_deal,
 * which can smash chests before a pick while more than two are unexploded.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;
using PrilaTro.Metrics;

namespace PrilaTro
{
    class TreasureRoom
    {
        TreasureChest[] treasurechests;
        bool ChestHasBeenSelected;
        public float ScreenTimer;
        int NumberOfChests;
        public float TargetWorldScaleAsDictatedByNumberOfTreasureChests = 1;
        float RewardTextAlpha = 0;
        public bool RoomComplete = false;
        int SelectedChestForOpening;
        float CoolDownTimerAfterSelection;
        public bool MessageTospawnMoneyHasBeenSent = false;
        bool DealNoDealEnabled = false;
        bool treasurechesthasbeendestroyed = false;
        TreasureRoom_deal_no_deal DealNoDeal;

        /// <summary>
        /// Chests not yet blown up; reset to the chest count at setup and lowered by each paid
        /// smash in TreasureRoom_deal_no_deal.
        /// </summary>
        internal static int NumberOfUnexplodedChests;
        internal static int NumberOfChestsDestroyed;

        bool HeroIsFatigued;
        TutorialBox tutorialboxForFatigueMessage;

        public RiskyTowerTreasureRoom riskyTowerTreasureRoom;

        public void SetUpTreasureRoom(int ChestCount, int Rarity_0To4, Random Rnd, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID, Game1 Game1Instance, ref  ContentManager MusicMngr)
        {
            if (Game1.RiskyTowerActive)
            {   riskyTowerTreasureRoom = new RiskyTowerTreasureRoom(ref MusicMngr, localplayer, Game1Instance);
   
            }
            else
            {
                //calc if hero fatigued.
                HeroIsFatigued = true;
                // Any stamina life left lets the hero collect; zero or less means fatigued.
                if (Player.StaminaLifeCount_SinglePlayer > 0)
                {
                    HeroIsFatigued = false;
                }


                if (HeroIsFatigued)
                {//if hero is fatigued put up a tutorial box saying the heroe is too tired.
                    tutorialboxForFatigueMessage = new TutorialBox();
                    tutorialboxForFatigueMessage.SetUpTutorial(AllGameText.HeroeIsTooTiredToCollect, GameFont, ActiveTutorialMode.None, true, new Vector2(300, 200), AllGameText.HeroeIsTooTiredToCollect, 3f, false);
                    treasure_chest.Set_Treasure_Chest(0, 0, 0, 0, true, localplayer);
                }
                // The chests below are still built when fatigued; in that case picking is replaced
                // by the timed exit in UpdateTreasureRoom.
                treasurechesthasbeendestroyed = false;
                RoomComplete = false;
                NumberOfChests = ChestCount;
                TreasureContents[] Treasurecontents = GameBalancing.SetTreasureChestContents(NumberOfChests, Rarity_0To4, Rnd);
                // The balancing call decides the real count: if it returns 3 contents for a
                // request of 4, only 3 chests are built, so indexing contents by chest stays in
                // range.
                if (Treasurecontents.Length != NumberOfChests) { NumberOfChests = Treasurecontents.Length; }//fail safe.
                treasurechests = new TreasureChest[NumberOfChests];
                for (int i = 0; i < NumberOfChests; i++)
                {
                    treasurechests[i] = new TreasureChest(i);
                }



                // These two start summing to the room's chest count, and each smash moves one from
                // unexploded to destroyed, so the sum is fixed for the room.
                TreasureRoom.NumberOfChestsDestroyed = 0;
                TreasureRoom.NumberOfUnexplodedChests = NumberOfChests;

                ChestHasBeenSelected = false;
                for (int i = 0; i < treasurechests.Length; i++)
                {
                    treasurechests[i].bActive = true;
                    treasurechests[i].SetUpTreasuerChests(NumberOfChests, Treasurecontents[i], Game1Instance);

                    // Only reachable when the contents array came back longer than ChestCount;
                    // those extra chests are built but left inactive.
                    if (i >= ChestCount) { treasurechests[i].bActive = false; }

                    // Set inside the loop, so any room with at least one chest uses 0.75, while a
                    // room with none keeps the previous value.
                    TargetWorldScaleAsDictatedByNumberOfTreasureChests = 0.75f;
                }
                ScreenTimer = 0;
                RewardTextAlpha = 0;
                DealNoDealEnabled = false;
                // Deal-no-deal needs both a level other than 0 and the balancing switch.
                if (Game1.ActiveLevel != 0) { DealNoDealEnabled = true; }
                if (!GameBalancing.IsDealNoDealEnabled()) { DealNoDealEnabled = false; }

                // The metrics counter is static, so it is zeroed here for each room before any
                // smash can count.
                TreasureRoom_deal_no_deal.ChestsDetonated_ForMetrics = 0;
                
                if (DealNoDealEnabled)
                {
                    DealNoDeal = new TreasureRoom_deal_no_deal();
                    DealNoDeal.SetUpDealOrNoDeal(treasurechests, localplayer, GameFont);
                }
            }
        }



        /// <summary>
        /// The out values carry one reward per frame: if two chests give rewards in the same frame,
        /// the later chest in the array overwrites value and location, while MoneyInChectNotItem
        /// stays true if any of them held coins.
        /// </summary>
        public void UpdateTreasureRoom(float Deltatime, Vector2[] MultiTouchTapArray, Player localplayer, int SelectedLocalPlayerID, out bool ChestIsGivingReward, out int MoneyInChest_OrItemID, out Vector2 TouchedChestLocation, out bool MoneyInChectNotItem, SpriteFont GameFont, List<Coins> coins, int CascadeCoinsWaitingToBeSpawned)
        {
            MoneyInChectNotItem = false;
            ChestIsGivingReward = false;
            TouchedChestLocation = Vector2.Zero;
            MoneyInChest_OrItemID = 0;
            if (Game1.RiskyTowerActive)
            {
                riskyTowerTreasureRoom.UpdateRiskyTowerTreasure(MultiTouchTapArray, Deltatime, localplayer, SelectedLocalPlayerID);

      
                     RoomComplete = riskyTowerTreasureRoom.RoomComplete;

                
                   
            }
            else
            {
                ScreenTimer += Deltatime;

                // Fatigued rooms end on time alone: RoomComplete turns true after 0.5 s, and the
                // hero is sent to X 2000 only once the timer passes 1.3 s, so that walk-off
                // happens only if updates keep coming after completion.
                if (HeroIsFatigued)
                {
                    tutorialboxForFatigueMessage.UpdateTutorialBox(Deltatime);

                    if (ScreenTimer > 1.3f)
                    {
                         // The check keeps the target from being rewritten every frame once set.
                         if (localplayer.heroes[SelectedLocalPlayerID].TargetWorldPosition.X != 2000)
                         {
                             localplayer.heroes[SelectedLocalPlayerID].TargetWorldPosition.X = 2000;

                              
                         }

                    }

                    if (ScreenTimer > 0.5f) { RoomComplete = true; }
                }
                else
                {


                    //the chests give the loot sometimes, so we just listen for the loot.
                    bool DestroyedChestThisFrame = false;
                    for (int i = 0; i < treasurechests.Length; i++)
                    {
                        // Passing ChestHasBeenSelected tells each chest whether a pick has already
                        // been made.
                        DestroyedChestThisFrame = treasurechests[i].UpdateTreasureChest(MultiTouchTapArray, ChestHasBeenSelected, Deltatime, localplayer, SelectedLocalPlayerID);
                        if (DestroyedChestThisFrame)
                        {if (!ChestHasBeenSelected) {
                            // This flag also stops deal-no-deal updates and drawing from here on.
                            treasurechesthasbeendestroyed = true;
                            CoolDownTimerAfterSelection = 1;
                            ChestHasBeenSelected = true;
                            SelectedChestForOpening = i;
                        }
                        
                        }
                        if (treasurechests[i].GiveRewardToPlayerThisFrame)
                        {
                            if (treasurechests[i].containsCoins)
                            {
                                MoneyInChectNotItem = true;
                            }

                            ChestIsGivingReward = true;

                            MoneyInChest_OrItemID = treasurechests[i].CoinValue_OR_ItemID;
                            // The reward origin sits 64 units above the chest.
                            TouchedChestLocation = treasurechests[i].vLocation - new Vector2(0, 64);
                        }
                    }


                    // The prompt fades in at 1 per second after the first second, then fades out
                    // at 2 per second once a pick is made; from full alpha it is gone in 0.5 s.
                    if (ScreenTimer > 1f &&
                        !ChestHasBeenSelected) { RewardTextAlpha += Deltatime; }
                    else if (ChestHasBeenSelected) { RewardTextAlpha -= Deltatime * 2; }
                    RewardTextAlpha = MathHelper.Clamp(RewardTextAlpha, 0, 1);

                    if (ChestHasBeenSelected)
                    {

                        if (treasurechests[SelectedChestForOpening].OpenComplete)
                        {
                            // The 1 s cooldown only counts down while the chosen chest reports its
                            // opening as finished.
                            CoolDownTimerAfterSelection -= Deltatime;

                            //if you have selected a chest exit after a certain duration
                            if (CoolDownTimerAfterSelection <= 0)
                            {
                                //if there are active coin objects, dont exit yet..
                                bool CancelExiting = false;
                                // A single active coin holds the room open; it completes only on a
                                // frame when every coin is inactive.
                                foreach (Coins c in coins)
                                {
                                    if (c.bActive)
                                    {
                                        CancelExiting = true;
                                    }
                                }
                                if (!CancelExiting) { RoomComplete = true; }
                            }
                        }
                    }

                    if (DealNoDealEnabled)
                    {
                        if (!treasurechesthasbeendestroyed)
                        {
                            // Updated only before a chest is picked, so no smash can happen after
                            // selection.
                            DealNoDeal.UpdateDealNoDeal(treasurechests, MultiTouchTapArray, Deltatime, localplayer, GameFont);
                        }
                    }


                }
            }
        }

        public void DrawTreasureRoom(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch blendbatch, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Player localplayer, Texture2D TowerSheet)
        {
            if (Game1.RiskyTowerActive)
            {
                riskyTowerTreasureRoom.DrawRiskyTreasureRoom(pointspritebatch, TowerSheet, SpriteSheet, pointspritebatchtoplayer, GameFont, localplayer);
            }
            else
            {
                for (int i = 0; i < treasurechests.Length; i++)
                {
                    treasurechests[i].DrawTreasureChest(pointspritebatch, SpriteSheet);
                }

                // A fatigued hero sees the tired box in place of the rays, prompt and deal
                // buttons.
                if (HeroIsFatigued)
                {
                    tutorialboxForFatigueMessage.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
                }
                else
                {
                    for (int i = 0; i < treasurechests.Length; i++)
                    {
                        treasurechests[i].DrawSunRays(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
                    }





                    string SelectString = AllGameText.TreasureRoom_ChooseReward;
                    // A single chest gets the claim wording instead of the choose wording.
                    if (NumberOfChests == 1) { SelectString = AllGameText.TreasureRoom_ClaimReward; }

                    TextFunctions.DrawJustifiedText(SelectString, 7f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.89f), Color.Goldenrod, RewardTextAlpha, GameFont, pointspritebatchtoplayer, true, true, SelectString);
                    // A second pass over the same text tints it with the ray colour at 30% of the
                    // prompt alpha.
                    TextFunctions.DrawJustifiedText(SelectString, 7f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.89f), AwesomeRay.Ray.GetColour(), RewardTextAlpha * 0.3f, GameFont, pointspritebatchtoplayer, true, false, SelectString);

                    if (DealNoDealEnabled)
                    {
                        if (!treasurechesthasbeendestroyed)
                        {
                            DealNoDeal.DrawDealNoDeal(pointspritebatch, SpriteSheet, GameFont, HUDSheet, localplayer);
                        }
                    }
                }
            }
        }
    }
}

/*
 * Runs the reward screen shown after a monster hunt. The constructor picks the monster, works out
 * its XP bonus and rarity, records the spend and may autosave; after that, per-frame update and
 * draw calls drive the reveal until the player leaves. The box slot comes from the front of the
 * page's prediction queue, and that queue is advanced straight away. Update must run each frame
 * before Draw, because the reveal and the finish button are both drawn with the exit lerp value
 * that Update advances and returns.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using Ionic.Zlib;
using PrilaTro.MonsterHunter;

using PrilaTro.MonsterIsland.ClanManager;
using PrilaTro.MonsterIsland;
using PrilaTro.MonsterIsland.MonsterIslandUI;


namespace PrilaTro.MonsterHunter
{
    class MonsterHunter_NewMonsterReveal
    {
        /// <summary>
        /// ID of the monster being awarded, set once in the constructor. In weekly-monster mode it
        /// comes from the weekly list, otherwise from the box entry.
        /// </summary>
        public int MonsterToBeEarned;
        int cost;
        MonsterForReveal monsterforreveal;
        int XPBonus;

        /// <summary>
        /// Shared static flag, set to true whenever a reveal is constructed.
        /// </summary>
        internal static bool MonsterHunterRewardScreenIsActive = false;

        /// <summary>
        /// Position in the box's ArrayOfMonstersInsideBox, taken from the front of the prediction
        /// queue. It still feeds the XP calculation in weekly mode before that value is overridden.
        /// </summary>
        int IndexFromMonsterBoxToBeEarned;

        FinishButton finishbutton;

        float Timer;

        /// <summary>
        /// Set when the finish button is first pressed. It keeps the press from being handled twice
        /// and arms the screen change once the exit lerp passes 1000.
        /// </summary>
        public bool Exiting;

        /// <summary>
        /// Drives the exit transition. Its Value is returned from Update and passed to both draw
        /// calls.
        /// </summary>
        LerpHandler_Float exitlerper;

        public MonsterHunter_NewMonsterReveal(int Page, int _Cost, Player localplayer, int SelectedLocalPlayerID)
        {
            Exiting = false;
            Timer = 0f;
            exitlerper = new LerpHandler_Float();
            MonsterHunterRewardScreenIsActive = true;

            cost = _Cost;

            // The front of the queue is read before MoveTheFuture gets the box's entry count. This
            // happens in weekly mode too, so a weekly hunt also uses up a predicted slot.
            IndexFromMonsterBoxToBeEarned = Player.monsterhunterpredictions[Page].TheFuture[0];
            //------------works out what the next monster on the box
            Player.monsterhunterpredictions[Page].MoveTheFuture(MonsterBoxDataArrayHolder.boxcontntsarray[Page].ArrayOfMonstersInsideBox.Length);

            bool HasHuntedForWeeklyMonster = false;
            // In weekly-monster mode the award is MonstersAvailable indexed by the integer part of
            // LeaderboardShiftProgress. A progress above 4 is rerolled first. Example: 2.7 picks
            // index 2, while 5.3 is rerolled to a value from 0 to 4 and that value picks the
            // entry.
            if ((Game1.overlaymode == OverlayMode.WeeklyMonster))
            {
                int ProgressFloatToInt = (int)Player.LeaderboardShiftProgress;

                if (Player.LeaderboardShiftProgress > 4f)
                {
                    Player.LeaderboardShiftProgress = Game1.Rnd.Next(0, 5);
                    ProgressFloatToInt = (int)Player.LeaderboardShiftProgress;
                }

                MonsterToBeEarned = WeeklyMonsters.MonstersAvailableByID.MonstersAvailable[Math.Min(ProgressFloatToInt, 4)];
                // Progress is rerolled after use. Next(0, 5) yields 0 to 4, so the next weekly
                // hunt starts from a fresh index.
                Player.LeaderboardShiftProgress = Game1.Rnd.Next(0, 5);
                HasHuntedForWeeklyMonster = true;
            }
            else
            {
                MonsterToBeEarned = MonsterBoxDataArrayHolder.boxcontntsarray[Page].ArrayOfMonstersInsideBox[IndexFromMonsterBoxToBeEarned].MonsterID;
            }

            // Negative entries are raised to 0 before MonsterForReveal reads the array.
            if (localplayer.MonstersSeenOrCaptured[MonsterToBeEarned] < 0)  //No longer should ever be -2, but just in case
            {
                localplayer.MonstersSeenOrCaptured[MonsterToBeEarned] = 0;
            }

            // XP comes from the entry's rarity and the box's cost tier. Weekly hunts replace it
            // below with a random 500 to 699 and force rarity 3.
            XPBonus = GameBalancing_MonsterFromHunter.GetMonsterXP(MonsterBoxDataArrayHolder.boxcontntsarray[Page].ArrayOfMonstersInsideBox[IndexFromMonsterBoxToBeEarned].Rarity, MonsterBoxDataArrayHolder.boxcontntsarray[Page].CostTeir);
            int MonsterRarity = MonsterBoxDataArrayHolder.boxcontntsarray[Page].ArrayOfMonstersInsideBox[IndexFromMonsterBoxToBeEarned].Rarity;

            if (HasHuntedForWeeklyMonster)
            {
                XPBonus = Game1.Rnd.Next(500, 700);
                MonsterRarity = 3;
            }

            int DoesFollowCase = 0;

            // Built only after the XP and rarity are final, because both are handed over here.
            monsterforreveal = new MonsterForReveal(MonsterToBeEarned, XPBonus, localplayer, SelectedLocalPlayerID, MonsterRarity, ref DoesFollowCase);

            finishbutton = new FinishButton(localplayer);

            UncutDice.AttemptToUseUncutDice(cost);
            // One metrics record is written, with its type chosen by tier: tier 0 gives L0, tier 1
            // gives L1, and tier 2 or any weekly hunt gives L2. Example: a weekly hunt from a tier
            // 0 box is recorded as L2.
            if (MonsterBoxDataArrayHolder.boxcontntsarray[Page].CostTeir == 0 && !HasHuntedForWeeklyMonster)
            {


                //------------------------------------------------
                #region Summary of Monster catching
                PrilaTro.Metrics.economy_transactions.SetEconomyTransaction(PrilaTro.Metrics.economytransaction_type.HardCurrencyMonsterCatcherL0, LootType.UncutDice, cost, localplayer);

                #endregion
                //------------------------------------------------

            }

            else if (MonsterBoxDataArrayHolder.boxcontntsarray[Page].CostTeir == 1 && !HasHuntedForWeeklyMonster)
            {

                //------------------------------------------------
                #region Summary of Monster catching
                PrilaTro.Metrics.economy_transactions.SetEconomyTransaction(PrilaTro.Metrics.economytransaction_type.HardCurrencyMonsterCatcherL1, LootType.UncutDice, cost, localplayer);

                #endregion
                //------------------------------------------------
            }
            else
            {
                //------------------------------------------------
                #region Metrics - Summary of Monster catching
                PrilaTro.Metrics.economy_transactions.SetEconomyTransaction(PrilaTro.Metrics.economytransaction_type.HardCurrencyMonsterCatcherL2, LootType.UncutDice, cost, localplayer);

                #endregion
                //------------------------------------------------
            }

            // With autosave on, scores are saved once here and again when the finish press is
            // accepted.
            if (Game1.g_autoSave)
            {
               SaveLoad.SaveScores(localplayer, 0);
            }

        }


        /// <summary>
        /// Returns the exit lerp value. PressedGoBack is true only on the frame the finish press is
        /// first accepted.
        /// </summary>
        public float UpdateMonsterHunterNewMonsterReveal(float DeltaTime, Player localplayer, int SelectedLocalPlayerID, Vector2[] MultiTouchTapArray, out bool PressedGoBack)
        {
            PressedGoBack = false;

            monsterforreveal.UpdateMonsterReveal(DeltaTime, localplayer, SelectedLocalPlayerID);

            bool PressedFinishButton = false;
            // The finish button is polled only after the reveal reports its XP bars complete, so
            // earlier taps are ignored.
            if (monsterforreveal.AreXPBarsComplete(localplayer, SelectedLocalPlayerID))
            {
                PressedFinishButton = finishbutton.UpdateFinishedRevealButton(MultiTouchTapArray, DeltaTime, localplayer);

                if (PressedFinishButton && !Exiting)
                {
                    Exiting = true;
                    PressedGoBack = true;

                    if (Game1.g_autoSave)
                    {
                       SaveLoad.SaveScores(localplayer, 0);
                    }

                    // Starts the exit lerp with direction false, start 1024, default 0 and speed
                    // 3.
                    exitlerper.SetLerp(false, 1024, 0, 3f);
                }
            }

            exitlerper.UpdateLerpHandler(DeltaTime);

            // Once Exiting is set, this check runs every frame until the value passes 1000. Weekly
            // hunts then go to the map view and other hunts to the town view, and both clear
            // isCurrentlyHunting.
            if (Exiting && exitlerper.Value > 1000f)
            {
                if (Game1.overlaymode != OverlayMode.WeeklyMonster)
                {
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
                    MonsterHunterScreenManager.isCurrentlyHunting = false;
                }
                else
                {
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
                    MonsterHunterScreenManager.isCurrentlyHunting = false;
                }
            }

            return exitlerper.Value;
        }

        /// <summary>
        /// Draws the reveal first and the finish button on top, both with the exit value from the
        /// last Update.
        /// </summary>
        public void DrawMonsterHunterNewMonsterReveal(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {


            monsterforreveal.DrawNewMonsterForReveal(pointspritebatchtoplayer, SpriteSheet, GameFont, localplayer, SelectedLocalPlayerID, exitlerper.Value);
            finishbutton.DrawFinishedRevealButton(pointspritebatchtoplayer, SpriteSheet, GameFont, exitlerper.Value);
        }
    }
}

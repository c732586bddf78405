/*
 * Fills and animates the results-screen XP bars for the hero and each party pet. Set_XP_Bars
 * applies the XP bonus and a minimum XP rule, then creates each bar from the XP earned this round.
 * It clears the round's earnings and keeps a compact list of the PetMonsters indices in the party.
 * UpdateXPBars waits for the screen to stop moving and a one-second delay. It then ticks every bar
 * and marks them complete once none has XP left to add. DrawXPBars places the hero on frame 0 and
 * pet i on frame i + 1, with two text lines and any shop buff icons under each bar.
 */
using System.Text;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class ResultsScreen_XPBars
    {
        /// <summary>
        /// PetMonsters indices of the party members, in party order, with empty party slots
        /// removed.
        /// </summary>
        int[] MonsterIDArrayForSlots;
        float ScreenTimer;
        /// <summary>
        /// Read by the caller; stays false until a frame where no bar has XP left to add.
        /// </summary>
        public bool BarsAreComplete;
        public ResultsScreen_XPBars()
        {

        }

        public void Set_XP_Bars(Hero CurrentHero, GameObject[] FramePositions, Game1 Game1Instance)
        {
            ScreenTimer = 0;
            Vector2 TextOffset = new Vector2(0, -20);
            
            // The hero's XP for the round passes through the bonus check first (true marks it as
            // the hero), so the bar and the minimum below both see the boosted value.
            CurrentHero.battledata.NewXPEarnedThisRound = PrilaTro.PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.CheckXPBonus( CurrentHero.battledata.NewXPEarnedThisRound, true,Game1Instance, CurrentHero.battledata.ElementType);

            // On ActiveLevel 6, while UnlockedLevelsPerArea[1] is 0 and the hero is below level 4,
            // XP is raised to clear the level 3 target by 10. With a target of 100, progress of 30
            // and 20 earned, 50 falls short, so the earned XP becomes 100 - 30 + 10 = 80.
            if (Game1.ActiveLevel == 6 && Player.UnlockedLevelsPerArea[1] == 0 && CurrentHero.battledata.CurrentXPLevel < 4)
            {
                int MinTarget = XPBar.GetXPTargetForNextLevel(3);

                if (CurrentHero.battledata.NewXPEarnedThisRound + CurrentHero.battledata.CurrentXPProgressInToThisLevel < MinTarget)
                {
                    CurrentHero.battledata.NewXPEarnedThisRound = (MinTarget - CurrentHero.battledata.CurrentXPProgressInToThisLevel) + 10;
                }
            }

            int CurrentxpToSet = CurrentHero.battledata.CurrentXPProgressInToThisLevel;
            int addtToSet = CurrentHero.battledata.NewXPEarnedThisRound;

            // At the player level cap the bar is built with zero progress and zero to add, so it
            // shows no movement.
            if (CurrentHero.battledata.CurrentXPLevel == GameBalancing_LevelCap.playerLevelCap)
            {
                CurrentxpToSet = 0;
                addtToSet = 0;

            }

            CurrentHero.battledata.xpbar.CreateNewXPBar(CurrentxpToSet,
                 addtToSet   , TextOffset, CurrentHero.battledata.CurrentXPLevel, 1.5f);

            // Cleared after the bar has taken its value, so the next round starts from zero.
            CurrentHero.battledata.NewXPEarnedThisRound = 0;

            CurrentHero.battledata.NewHPEarnedThisRound = 0;


            // Slot 0 is the hero's frame, so pets start at 1; party members beyond the available
            // frames get no new bar.
            int Slot = 1;
            for (int i = 0; i < CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && Slot < FramePositions.Length)
                {
                    CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = PrilaTro.PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.CheckXPBonus(CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound,false , Game1Instance, CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.ElementType);


                    int CurrentxpToSet_Pet = CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPProgressInToThisLevel;
                    int newtoADd_Pet = CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound;

                    // A pet's level cap depends on its rank, unlike the hero's single cap.
                    int rank = CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.Rank_WorstZero_S5;

                    if (CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel == GameBalancing_LevelCap.GetLevelCap(rank))
                    {
                        CurrentxpToSet_Pet = 0;
                        newtoADd_Pet = 0;

                    }

                    CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.xpbar.CreateNewXPBar(
                        CurrentxpToSet_Pet,
                        newtoADd_Pet, TextOffset, CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel, 1.5f);
                    Slot++;

                    CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = 0;

                    CurrentHero.PetMonsters[CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewHPEarnedThisRound = 0;

                }
            }

            BarsAreComplete = false;

            // Two passes: count the filled party slots to size the array, then copy their indices.
            // A party of [-1, 4, -1, 2] gives MonsterIDArrayForSlots = [4, 2].
            int Count_IsActive = 0;

            for (int i = 0; i < CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    Count_IsActive++;
                }
            }


            MonsterIDArrayForSlots = new int[Count_IsActive];

            Count_IsActive = 0;

            for (int i = 0; i < CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    MonsterIDArrayForSlots[

                    Count_IsActive

                    ] = CurrentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i];
                    Count_IsActive++;
                }
            }

        }

        public void UpdateXPBars(Hero CurrentHero, float DeltaTime, Vector3 Offset)
        {
            ScreenTimer += DeltaTime;

            if (!BarsAreComplete)
            {
                // Bars stay frozen while the screen is offset or during the first second.
                if (Offset == Vector3.Zero)
                {
                    if (ScreenTimer > 1)
                    {
                        // Assumed complete each frame, then set back to false if the hero or any
                        // pet still has XP waiting to be added. The hero passes -1 where pets pass
                        // their rank.
                        BarsAreComplete = true;

                        CurrentHero.battledata.xpbar.UpdateXPBar(DeltaTime,CurrentHero.battledata , -1);

                        if (CurrentHero.battledata.xpbar.ValueForXpToGoUpBy > 0)
                        {
                            BarsAreComplete = false;
                        }

                        for (int i = 0; i < MonsterIDArrayForSlots.Length; i++)
                        {
                            CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata.xpbar.UpdateXPBar( DeltaTime,
                                CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata,
                                CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.Rank_WorstZero_S5);

                            if (CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata.xpbar.ValueForXpToGoUpBy > 0)
                            {
                                BarsAreComplete = false;
                            }

                        }



                    }
                }

            }
            else
            {
                // After completion the bars are still updated every frame.
                CurrentHero.battledata.xpbar.UpdateXPBar(DeltaTime, CurrentHero.battledata, -1);

                for (int i = 0; i < MonsterIDArrayForSlots.Length; i++)
                {
                    CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata.xpbar.UpdateXPBar( DeltaTime,
                        CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata,
                        CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.Rank_WorstZero_S5);


                }
            }

        }




        public void DrawXPBars(SpriteBatch pointspritebatch
            , Texture2D SpriteSheet, SpriteFont GameFont, Hero CurrentHero, GameObject[] Frames
            , Vector2 Offset )
        {
            // Text offsets scale with ScreenRatioUpwardsMultiplier.Y. The second line sits 20
            // units (before scaling) below the first, and the buff icons sit lower still.
            Vector2 TextOffset = new Vector2(-80,-280 * Game1.ScreenRatioUpwardsMultiplier.Y);


            Vector2 TextOffsetLowerLine = new Vector2(-80, -260 * Game1.ScreenRatioUpwardsMultiplier.Y);
            Vector2 BuffItemOffset = new Vector2(25, -170*Game1.ScreenRatioUpwardsMultiplier.Y);
            CurrentHero.battledata.xpbar.DrawXPBar(pointspritebatch, SpriteSheet, GameFont, Frames[0].vLocation + Offset,Frames[0].fAlpha );
            
           
            // Text alpha is the shared text alpha times the frame alpha, so the labels fade with
            // their frame. Only the first line uses PrimaryStringScaleMult.
            TextFunctions.DrawTextWithDropShadow("" +Portait_TextStringController.GetString(CurrentHero.battledata), 3 * Portait_TextStringController.PrimaryStringScaleMult, Frames[0].vLocation + TextOffset + Offset, Color.White,
                Portait_TextStringController.TextAlphaObject.fAlpha * Frames[0].fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

            TextFunctions.DrawTextWithDropShadow("" + Portait_TextStringController.GetSecondStringString(CurrentHero.battledata), 3, Frames[0].vLocation + TextOffsetLowerLine + Offset, Color.White,
                Portait_TextStringController.TextAlphaObject.fAlpha * Frames[0].fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

            // Buff icons are drawn only while a shop inventory status exists.
            if (ShopController.shopinventorystatus != null)
            {
                bool HasShield = false;

                // Party index 0 is the hero, so a 0 among ShieldIndexes marks the hero as
                // shielded.
                if (Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes != null)
                {
                    foreach (var item in Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes)
                    {
                        if (item == 0)
                        {
                            HasShield = true;
                        }
                    }
                }


                bool HasXPIncrease = false;


                if (PrilaTro.Player.ShopItems_XPFocusActive)
                {
                    // The XP focus icon shows only when focus items are active and aimed at index
                    // 0.
                    if (Shop_PurchasedItemsWaitingForTransfer.MonsterIndexForFocus == 0)
                    {
                        HasXPIncrease = true;
                    }
                }


                ShopController.shopinventorystatus.DrawItemsOnXPUp(Frames[0].vLocation + BuffItemOffset + Offset, pointspritebatch, SpriteSheet, Frames[0].fAlpha, HasXPIncrease, HasShield);

            }

            //PetMonsters

            for (int i = 0; i < MonsterIDArrayForSlots.Length; i++)
            {
                CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata.xpbar.DrawXPBar(pointspritebatch, SpriteSheet, GameFont, Frames[i + 1].vLocation + Offset, Frames[i + 1].fAlpha);

                TextFunctions.DrawTextWithDropShadow("" + Portait_TextStringController.GetString(CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata), 3 * Portait_TextStringController.PrimaryStringScaleMult, Frames[i + 1].vLocation + TextOffset + Offset, Color.White,
    Portait_TextStringController.TextAlphaObject.fAlpha * Frames[i + 1].fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                TextFunctions.DrawTextWithDropShadow("" + Portait_TextStringController.GetSecondStringString(CurrentHero.PetMonsters[MonsterIDArrayForSlots[i]].petmonster.battledata), 3, Frames[i + 1].vLocation + TextOffsetLowerLine + Offset, Color.White,
               Portait_TextStringController.TextAlphaObject.fAlpha * Frames[i + 1].fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);


                if (ShopController.shopinventorystatus != null)
                {
                    bool HasShield = false;

                    // Pet shield icons are looked up only outside PVP, with party index i + 1.
                    if (Game1.PVP_Active == false)
                    {
                        if (Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes != null)
                        {
                            foreach (var item in Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes)
                            {
                                if (item == i + 1)
                                {
                                    HasShield = true;
                                }
                            }
                        }
                    }

                    bool HasXPIncrease = false;


                    if (PrilaTro.Player.ShopItems_XPFocusActive)
                    {
                        // Pets match the focus index as i + 1 because index 0 is the hero.
                        if (Shop_PurchasedItemsWaitingForTransfer.MonsterIndexForFocus == i + 1)
                        {
                            HasXPIncrease = true;
                        }
                    }

                    ShopController.shopinventorystatus.DrawItemsOnXPUp(Frames[i + 1].vLocation + BuffItemOffset + Offset, pointspritebatch, SpriteSheet, Frames[i + 1].fAlpha, HasXPIncrease, HasShield);
                }

            }

        }

    }
}

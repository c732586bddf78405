/*
 * Draws an animated experience bar that fills with bonus XP and applies level-ups as it overflows.
 * CreateNewXPBar sets the bar up from the XP already earned in the current level, the bonus and
 * the level, and counts up front how many levels the bonus covers. After half-second pauses,
 * UpdateXPBar grows a flashing bonus segment over the existing fill. Each time the total passes
 * the level target, it either raises the level on the BattleData, spawns a level-up pop-up and
 * carries the remainder on, or pins the bar at full once the level cap is reached. When the whole
 * bonus has been shown, it commits the amount to the BattleData progress, and DrawXPBar then shows
 * the plain fill.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;



namespace PrilaTro
{
    [Serializable]
    public class XPBar : GameObject
    {
        public XPBar()
        {
            DrawOrigin = new Vector2(0.5f, 0.5f);
            LevelUpPopUp = new List<XPBar_LevelUpMessagePopUp>();
            GoldenRodFlashing = new GameObject();
        }


        /// <summary>
        /// XP already in the current level when the bar was created; set to 0 after each level-up
        /// so that later fills start from an empty bar.
        /// </summary>
        private float OriginalXP;

        /// <summary>
        /// Bonus still to show; the part used at each level-up is taken off it, and it is zeroed on
        /// commit. The XP logic in UpdateXPBar only runs while it is above zero.
        /// </summary>
        public float ValueForXpToGoUpBy;
        /// <summary>
        /// XP target of the level currently shown.
        /// </summary>
        private float ThisLevelFullBarValue;

        private float ThisLevel_BarContents;
        private float BarLength;
        private float BarHeight;
        private float FullnessLength;
        private int TimesLevelledUp;

        private float ScreenTimer;

        private float BarSpeed;

        /// <summary>
        /// Part of ValueForXpToGoUpBy animated so far; it climbs at BarSpeed per second.
        /// </summary>
        private float XPBonusApplied;

        /// <summary>
        /// Pixel length of the bonus segment: (OriginalXP + XPBonusApplied) divided by the level
        /// target, times BarLength.
        /// </summary>
        private float NewXPBonusBarLength;

        /// <summary>
        /// Set on a level-up so that, after the pause, the next pass restarts the bonus segment
        /// from zero.
        /// </summary>
        private bool ResetOnLoopFromLevelUp;

        private bool willLevelUp;

        private bool LevelCapReached;


        List<XPBar_LevelUpMessagePopUp> LevelUpPopUp;

        private GameObject GoldenRodFlashing;

        /// <summary>
        /// Number of levels the bonus crosses, worked out without waiting for the animation.
        /// </summary>
        private int NewMonsterLevel;

        /// <summary>
        /// Scratch values for the up-front level count in CreateNewXPBar.
        /// </summary>
        private float currXP;
        private int currLevel;
        private int nextLevelTarget;
        
        private static float LevelUpTargetScale = 4;
        
        public void resetXPToZero()
        {
            currXP = 0f;
        }

        /// <summary>
        /// The multiplier grows with level: LevelMultiplier plus Level divided by
        /// LevelMultiplierOverrTimeTarget, so each step needs more XP than the last.
        /// </summary>
        internal static float GetLevelToXPMultiplier(int Level)
        {
            float RetVal = GameBalanceStats.LevelMultiplier;
            RetVal += (Level / GameBalanceStats.LevelMultiplierOverrTimeTarget);            
            return RetVal;
        }


        public void CreateNewXPBar(float XPProgressThisLevelbeforeAddingBonus,
            float XPBonus,
            Vector2 Position_Centre, 
            int CurrentLevel
            ,float OverrideScale
            
            )
        {
            LevelCapReached = false;
            ResetOnLoopFromLevelUp = false;
            TimesLevelledUp = 0;
            willLevelUp = false;
            LevelUpPopUp = new List<XPBar_LevelUpMessagePopUp>();

            NewXPBonusBarLength = 0;
            XPBonusApplied = 0;
            NewMonsterLevel = 0;

            // The bar is 100 by 12 at scale 1, and OverrideScale multiplies both sizes.
            BarLength = 100f * OverrideScale;
            BarHeight = 12f * OverrideScale;

            vLocation = Position_Centre;

            int GetLevelRetVal = GetXP_ToLevel(GameBalanceStats.BaseLevelValue, GetLevelToXPMultiplier(CurrentLevel), XPProgressThisLevelbeforeAddingBonus, out ThisLevel_BarContents);
            OriginalXP = XPProgressThisLevelbeforeAddingBonus;


            // The starting fill is the earned fraction of the next-level target, clamped to 0..1;
            // for example, 30 of 120 fills a quarter of the bar.
            float RetVal = XPProgressThisLevelbeforeAddingBonus / GetXPTargetForNextLevel(CurrentLevel);
            RetVal = MathHelper.Clamp(RetVal, 0f, 1f);

            FullnessLength = BarLength * RetVal; 

            ThisLevelFullBarValue = GetXPTargetForNextLevel(CurrentLevel);

            ValueForXpToGoUpBy = XPBonus;
            ScreenTimer = 0;
            // With a positive bonus, BarSpeed equals the bonus, so the segment fills in about one
            // second of animation, not counting pauses.
            if (XPBonus > 0)
            {
                willLevelUp = true; 
                BarSpeed = (XPBonus / 1);
            }

            currXP = XPBonus;
            currLevel = CurrentLevel;
            nextLevelTarget = GetXPTargetForNextLevel(currLevel);

            // Counts the levels the bonus alone crosses. For example, with targets 100 then 150
            // and a bonus of 260, it takes off 100 and then 150 and leaves 10, with
            // NewMonsterLevel at 2. A total exactly equal to a target does not count.
            while (currXP > nextLevelTarget)
            {
                currXP -= nextLevelTarget;
                currLevel++;
                NewMonsterLevel++;
                nextLevelTarget = GetXPTargetForNextLevel(currLevel);

            }

        }
        
        /// <summary>
        /// With n = CurrentLevel + 1, the target is n times BaseLevelValue times the multiplier for
        /// n, truncated to int. For example, if BaseLevelValue were 100 and that multiplier 1.5,
        /// level 3 would need 4 x 100 x 1.5 = 600.
        /// </summary>
        internal static int GetXPTargetForNextLevel(int CurrentLevel_WillAddOneInFunction)
        {
            int RetVal = 0;
            CurrentLevel_WillAddOneInFunction++;

            RetVal = (int)(CurrentLevel_WillAddOneInFunction * GameBalanceStats.BaseLevelValue * GetLevelToXPMultiplier(CurrentLevel_WillAddOneInFunction));
            return RetVal;
        }

       
        /// <summary>
        /// Takes off step costs of 1, 2, 3... times base times multiplier while XP stays positive,
        /// and returns the count minus one along with the amount held before the last subtraction.
        /// For example, base 10, multiplier 1 and XP 25 give 15, then -5, so it returns 1 with 15
        /// left over; XP of 0 or less returns -1 with 0 left over.
        /// </summary>
        internal static int GetXP_ToLevel(float _BaseLevelValue, float _LevelMultiplier, float XPValueToCOnvert, out float LeftOverValue)
        {
            int retval = -1;
            LeftOverValue = 0;
            float CurrCheck = XPValueToCOnvert;


            while (CurrCheck >0)
            {
                LeftOverValue = CurrCheck;
                retval++;
                CurrCheck -= (retval+1) * _BaseLevelValue * _LevelMultiplier;

            }

            return retval;
        }

        public int GetNewMonsterLevel()
        {
            return NewMonsterLevel;
        }

        /// <summary>
        /// Same count as the loop in CreateNewXPBar, but it works on copies and only adds to
        /// NewMonsterLevel, leaving the bar's drawing state unchanged.
        /// </summary>
        public void SetNewMonsterLevel(float XPProgressThisLevelbeforeAddingBonus,
            float XPBonus,
            int CurrentLevel
            )
        {

            float TempBonus = XPBonus;
            int TempCurrLevel = CurrentLevel;

            int GetNextTarget = GetXPTargetForNextLevel(TempCurrLevel);
            while (TempBonus > GetNextTarget)
            {
                TempBonus -= GetNextTarget;
                TempCurrLevel++;
                NewMonsterLevel++;
                GetNextTarget = GetXPTargetForNextLevel(TempCurrLevel);

            }

        }



        /// <summary>
        /// Returns the number of levels gained during this call and writes level and progress
        /// changes straight into the BattleData. Colours and pop-ups update on every call.
        /// </summary>
        public int UpdateXPBar(float DeltaTime, BattleData thisbattledata,int Rank)
        {
            GoldenRodFlashing.ColourCycle(0.3f, 0.86f, 0.647f, 0.125f, 1f, 0.9f, 0.3f);
            GoldenRodFlashing.UpdateColours(DeltaTime);

            int RetVal = 0;

            UpdateColours(DeltaTime);

            if (ValueForXpToGoUpBy > 0)
            {
                ScreenTimer += DeltaTime;
               
                // A half-second pause comes at the start and after each level-up or finished
                // segment, because each of these resets ScreenTimer.
                if (ScreenTimer > 0.5f)
                {
                    //Check on level up 

                    if (FullnessLength > 0 && thisbattledata.CurrentXPProgressInToThisLevel == 0)
                    {
                        // Reached after a level-up has zeroed the stored progress: the old fill is
                        // cleared and, when the flag is set, the full-length bonus segment too, so
                        // the new level starts empty.
                        if (ResetOnLoopFromLevelUp)
                        {
                            ResetOnLoopFromLevelUp = false;
                            NewXPBonusBarLength = 0;
                        }

                        FullnessLength = 0f;
                    }



                    // Grows the applied amount, clamped to the bonus, then recomputes the segment
                    // length.
                    if (XPBonusApplied < ValueForXpToGoUpBy)
                    {
                        XPBonusApplied += BarSpeed * DeltaTime;

                        if (XPBonusApplied > ValueForXpToGoUpBy)
                        {
                            XPBonusApplied = ValueForXpToGoUpBy;
                        }

                        NewXPBonusBarLength = (OriginalXP + XPBonusApplied) / (ThisLevelFullBarValue) * BarLength;

                        // Loops while the shown total overflows the level target. For example,
                        // with OriginalXP 80, target 100 and bonus 50, once applied reaches 25 the
                        // 20 needed is used, leaving a bonus of 30 and applied at 5 on a new level
                        // that starts at 0.
                        while (OriginalXP + XPBonusApplied > ThisLevelFullBarValue)
                        {
                            ScreenTimer = 0;//overwrite after first loop

                            //Game has decided to be shit and not allow the fucking player level to go up, so we're going to check if it's past the players max xp
                            int LevelCap = GameBalancing_LevelCap.playerLevelCap;

                            // A rank above -1 picks a rank-specific cap; otherwise the general
                            // player cap applies.
                            if (Rank > -1)
                            {
                                LevelCap = GameBalancing_LevelCap.GetLevelCap(Rank);
                            }

                            
                            // Earlier pop-ups are sent to their fade-out so that they don't stack
                            // under the new one.
                            foreach (XPBar_LevelUpMessagePopUp levelup in LevelUpPopUp)
                            {
                                levelup.ForceComplete();
                            }

                            // At the cap, OriginalXP becomes the full target, which sets
                            // XPBonusApplied and then ValueForXpToGoUpBy to 0. The loop ends, the
                            // XP logic stops, and the bar stays full with the max label shown.
                            if (thisbattledata.CurrentXPLevel >= LevelCap)
                            {
                                OriginalXP = ThisLevelFullBarValue;
                                XPBonusApplied += ThisLevelFullBarValue - (OriginalXP + XPBonusApplied);
                                ValueForXpToGoUpBy = XPBonusApplied;
                                NewXPBonusBarLength = BarLength;
                                LevelCapReached = true;
                            }
                            else
                            {
                                XPBar_LevelUpMessagePopUp LevelUp = new XPBar_LevelUpMessagePopUp(vLocation);
                                LevelUpPopUp.Add(LevelUp);

                                ResetOnLoopFromLevelUp = true;
                                NewXPBonusBarLength = BarLength;

                                // The same used amount comes off both the bonus and the applied
                                // value, so the remainder carries into the new level.
                                ValueForXpToGoUpBy -= (ThisLevelFullBarValue - OriginalXP);
                                XPBonusApplied -= (ThisLevelFullBarValue - OriginalXP);                                                                                               

                                thisbattledata.CurrentXPLevel += 1;
                                RetVal++;
                                thisbattledata.LevelUp();
                                TimesLevelledUp++;
                            
                                thisbattledata.CurrentXPProgressInToThisLevel = 0;
                                GetXPTargetForNextLevel(thisbattledata.CurrentXPLevel); 
                            
                                ThisLevelFullBarValue =GetXPTargetForNextLevel(thisbattledata.CurrentXPLevel) ;
                                OriginalXP = 0;
                            }

                        }

                        // Once the whole bonus is shown, one more pause runs before the commit
                        // branch below.
                        if (XPBonusApplied == ValueForXpToGoUpBy)
                        {
                            ScreenTimer = 0;
                        }
                                               

                    }
                    else
                    {
                        // Commit: adds the bonus, truncated to int, to the stored progress and
                        // zeroes the bonus so the XP logic stops; the fill is then redrawn as
                        // progress over the new target.
                        thisbattledata.CurrentXPProgressInToThisLevel += (int)ValueForXpToGoUpBy;
                        
                        ValueForXpToGoUpBy = 0;
                        XPBonusApplied = 0;
                        NewXPBonusBarLength = 0;


                   
                        float Ratio = (float)thisbattledata.CurrentXPProgressInToThisLevel / (float)GetXPTargetForNextLevel(thisbattledata.CurrentXPLevel);
                        FullnessLength = BarLength * Ratio;

                    }

                 

                }


            }


            // Pop-ups keep animating after the bonus is done.
            foreach (XPBar_LevelUpMessagePopUp levelup in LevelUpPopUp)
            {
                levelup.Update_LevelUpMessage(DeltaTime);
            }
            
            return RetVal;
        }


        private void AddLevel()
        {
        }

        /// <summary>
        /// Drawn centred on vLocation plus the parent position: a white rectangle 2 larger than the
        /// black one drawn over it forms a frame, then the bonus segment and the fill follow.
        /// </summary>
        public void DrawXPBar(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 DrawPositionOfParent, float AlphaOverride)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + DrawPositionOfParent, new Vector2(BarLength + 2, BarHeight + 2),
                    0, true, Game1.WhitePixelRect, AlphaOverride, Color.White);

            Draw(pointspritebatch, SpriteSheet, vLocation + DrawPositionOfParent, new Vector2(BarLength, BarHeight),
                    0, true, Game1.WhitePixelRect, AlphaOverride, Color.Black);

            // Anchored at the bar's left edge with origin (0, 0.5), so both bars grow rightward;
            // the fill is drawn after the bonus segment and covers its start.
            Draw(pointspritebatch, SpriteSheet, DrawPositionOfParent + vLocation - new Vector2(BarLength * 0.5f, 0),
            new Vector2(NewXPBonusBarLength, BarHeight),
            0, true, Game1.WhitePixelRect, AlphaOverride, GoldenRodFlashing.GetColour(), new Vector2(0, 0.5f));



            Color XPBarIndicator = Color.Goldenrod;
            // The fill flashes when the level started from zero XP, as it does after a level-up.
            if (OriginalXP == 0)
            {
                XPBarIndicator = GoldenRodFlashing.GetColour();
            }

            Draw(pointspritebatch, SpriteSheet, DrawPositionOfParent + vLocation - new Vector2(BarLength * 0.5f,0),
                    new Vector2(FullnessLength, BarHeight),
                    0, true, Game1.WhitePixelRect,AlphaOverride,XPBarIndicator, new Vector2(0,0.5f));



            foreach (XPBar_LevelUpMessagePopUp xpp in LevelUpPopUp)
            {
                xpp.DrawLevelUpMessagePopUp(pointspritebatch, GameFont, DrawPositionOfParent);
            }



            // The max label sits at the bar's right end, 10 units above its centre line.
            if (LevelCapReached)
            {
                TextFunctions.DrawTextWithDropShadow(AllGameText.XPBar_Max, 3f,
                    vLocation + DrawPositionOfParent + new Vector2(BarLength * 0.5f, - 10),
                    Color.Black * CharacterSelect.FastFlashingLessExtreme.fRed, AlphaOverride, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, true);

            }
        }




    }
}

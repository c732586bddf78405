/*
 * Runs the PVP lock objectives: four Critical panels each hold a randomly rolled objective, and
 * PVP_Critical_Manager keeps them in a shared static array, passes attack and dice results to them
 * and counts breaks. A break first raises NewCriticalsAchieved_WaitingToBeSHown, and a rolled one
 * can take it back through ResetOnRollAOne until the next attack or recycle clears the per-turn
 * state. Broken or shuffled panels slide by the lerp offset, and when the offset reaches
 * OffSCreenLoc, UpdateCritical rolls a new objective that differs from the other open panels and
 * slides the panel back. The static AllObjectivesComplete flag, set by DeactivateAllCriticals,
 * stops objective checks and makes the panels show the reached message instead.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.PVP_Mode;

namespace PrilaTro.PVP_Criticals
{
    #region Singular Critical Object
    /// <summary>
    /// One lock panel: a frame plus two text lines, the break label and the objective below it,
    /// both moved vertically by lerper.Value. The objective is described by criticaltype and
    /// ObjectiveValue, and ObjectiveAchieved marks it broken until a new objective is set or a
    /// rolled one reverts it.
    /// </summary>
    class Critical : GameObject
    {
        #region Statics
        /// <summary>
        /// Static, so one flag covers all four panels; SetUpCriticals clears it at the start of
        /// each battle.
        /// </summary>
        internal static bool AllObjectivesComplete; //PVP flag for all obejctives done and dusted by other player so the locks have been stowed away.
        /// <summary>
        /// Seconds the panel's text flashes after each partial hit on a multi-roll objective.
        /// </summary>
        private static float DuplicateObjectiveTimeDefault = 0.5f;
        /// <summary>
        /// Vertical draw offset, in pixels, that counts as fully moved away; UpdateCritical
        /// compares lerper.Value to it exactly, and the shuffle button uses the same value.
        /// </summary>
        internal static float OffSCreenLoc = 100;
        #endregion
        #region Vars
        /// <summary>
        /// Set by Shuffle so that reaching OffSCreenLoc replaces the objective even though it was
        /// never broken.
        /// </summary>
        private bool WasShuffled;
        /// <summary>
        /// Partial hits on a multi-roll objective made since the last attack or recycle;
        /// ResetOnRollAOne adds them back to NumberOfObjectiveDuplicates.
        /// </summary>
        private int DuplicatesToRevertIfRollingOne;
        /// <summary>
        /// True when a dice check broke this panel since the last attack, recycle or reset;
        /// ResetOnRollAOne uses it to decide what to reopen.
        /// </summary>
        private bool BrokenThisTurn;
        /// <summary>
        /// Stops recycle and KillCriticalBecauseCOmpleteObjectives from restarting a departure that
        /// is already running; SetObjective clears it.
        /// </summary>
        private bool LerpingOffScreen;

        /// <summary>
        /// Set by SetObjective once all objectives are complete; DrawCritical then replaces both
        /// text lines.
        /// </summary>
        private bool NoMoreObjectives_DisplayNummMessage;

        private GameObject Frame;
        /// <summary>
        /// Slot 0 to 3, which fixes the panel's x position, the class code SetObjective passes, and
        /// its self-exclusion in the duplicate search.
        /// </summary>
        public int index;
        public CriticalType criticaltype;
        /// <summary>
        /// Meaning depends on criticaltype: a die face, a damage threshold, an exact damage, or a
        /// fixed marker (1 for miss-a-turn, 4 for doubles).
        /// </summary>
        public int ObjectiveValue;

        /// <summary>
        /// Counts down in UpdateCritical; while it is positive DrawCritical flashes both text
        /// lines.
        /// </summary>
        private float DuplicateObjectiveTimer;
        /// <summary>
        /// Matching rolls still needed for Gen_RollThisManyOfThisValue.
        /// </summary>
        private int NumberOfObjectiveDuplicates;
        private string ObjectiveString;
        public bool ObjectiveAchieved;

        /// <summary>
        /// Drives the vertical offset of the frame and text; it only advances while bActive.
        /// </summary>
        private LerpHandler_Float lerper;
        #endregion
        #region Constructors
        /// <summary>
        /// During SetUpCriticals the shared array is only partly filled: this slot and the ones
        /// after it are still null and are skipped by the duplicate search in SetObjective.
        /// </summary>
        public Critical(int _CriticalIndex, Critical[] criticals)
        {
            WasShuffled = false;
            ObjectiveAchieved = false;
            ObjectiveString = string.Empty;
            int howmanycriticals = 4;
            index = _CriticalIndex;

            float CentrePointOfImages = 45; //normally this is 50, but for unknown reason, the frame graphic is about a pixel off!
            // Splits the width left after a 45-pixel margin on each side into five equal gaps, so
            // the four panels sit on the four inner gap boundaries at x = 45 + gap × (index + 1),
            // none at either edge.
            float SpanOfScreen = Game1.ReferenceScreenRes.X - (CentrePointOfImages * 2);
            SpanOfScreen /= (howmanycriticals + 1);
            vLocation = new Vector2(CentrePointOfImages + (SpanOfScreen * (_CriticalIndex + 1)), 515);

            Frame = new GameObject();
            Frame.DrawRect = new Rectangle(0, 790, 88, 40);
            Frame.scale = 2;
            Frame.SetDrawOriginToCentre();
            // Anchors the frame at its bottom edge, so the frame's y of 569 is where its bottom
            // sits, while both text lines are placed from the panel's own vLocation at y 515.
            Frame.DrawOrigin.Y = Frame.DrawRect.Height;
            Frame.vLocation = vLocation;
            Frame.vLocation.Y = 569;

            // Runs before lerper exists, so SetObjective skips its lerp restart here and the lerp
            // is started on the next lines instead.
            SetObjective(criticals);
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, OffSCreenLoc, 2);

            NoMoreObjectives_DisplayNummMessage = false;
            // Panels start inactive: they neither draw nor animate until the manager's staggered
            // activation sets bActive.
            bActive = false;
        }
        #endregion
        #region Setting
        /// <summary>
        /// Tests the three damage-based objectives against the attack just made and marks the panel
        /// broken on a match; it returns true only on the call that newly breaks it. An attack also
        /// ends the window in which a rolled one can undo dice breaks, so the per-turn counters are
        /// cleared first.
        /// </summary>
        public bool CheckObjectiveMetOnATtack(int CurrentAttackValue, int CurrentPoisonAttackValue, int CurrentHealthBonusValue)
        {
            bool MetObjective = false;
            if (!AllObjectivesComplete) //if AllObjectivesComplete has been set to true, the locks are shuffling off to buffalo, no point in checking them any more.
            {
                if (DuplicatesToRevertIfRollingOne > 0)
                {
                    DuplicatesToRevertIfRollingOne = 0; //rolled one, we dont care.
                }
                BrokenThisTurn = false;
                if (!ObjectiveAchieved)
                {
                    if (criticaltype == CriticalType.Gen_AttackWithExactlyThisDamage)
                    {
                        if (CurrentAttackValue == ObjectiveValue)
                        {
                            MetObjective = true;
                        }
                    }
                    else if (criticaltype == CriticalType.Gen_AttackWithLessThanThis)
                    {
                        // Less-than objectives only count with no poison damage: an attack of 5
                        // against a target of 7 breaks the lock, but not if poison damage of 2
                        // comes with it.
                        if (CurrentAttackValue < ObjectiveValue && CurrentPoisonAttackValue == 0)
                        {
                            MetObjective = true;
                        }
                    }
                    else if (criticaltype == CriticalType.Gen_AttackWithMoreThanThis)
                    {
                        if (CurrentAttackValue > ObjectiveValue)
                        {
                            MetObjective = true;
                        }
                    }

                    if (MetObjective)
                    {
                        ObjectiveAchieved = true;
                    }
                }
            }
            return MetObjective;
        }

        /// <summary>
        /// Starts moving the panel away and flags it, so UpdateCritical replaces the objective when
        /// the offset reaches OffSCreenLoc even though it was not broken.
        /// </summary>
        public void Shuffle(int Index)
        {
            lerper.SetLerp(false, OffSCreenLoc, 0, 3);
            LerpingOffScreen = true;
            WasShuffled = true;
        }

        /// <summary>
        /// Clears the per-turn tracking, so earlier breaks can no longer be undone, and starts
        /// moving a broken panel away once. It returns true only when it started a departure, which
        /// lets RecycleCriticals(false) send away one panel per call.
        /// </summary>
        public bool recycle()
        {
            DuplicatesToRevertIfRollingOne = 0;
            BrokenThisTurn = false;
            bool WasTriggered = false;
            if (ObjectiveAchieved && !LerpingOffScreen)
            {
                lerper.SetLerp(false, OffSCreenLoc, 0, 3);
                LerpingOffScreen = true;
                WasTriggered = true;
            }
            return WasTriggered;
        }
        /// <summary>
        /// Sets the static flag for every panel; unbroken panels start leaving here, while broken
        /// ones are left for recycle.
        /// </summary>
        public void KillCriticalBecauseCOmpleteObjectives()
        {
            AllObjectivesComplete = true;
            if (!ObjectiveAchieved && !LerpingOffScreen)
            {
                lerper.SetLerp(false, OffSCreenLoc, 0, 2);
                LerpingOffScreen = true;
            }
        }

        /// <summary>
        /// Breaks a doubles, triples or quads objective when the matching dice bonus was rolled;
        /// the result is also recorded in BrokenThisTurn so that a following one can revert it.
        /// </summary>
        public bool CheckDoubles(DicePointsType dicebonustype)
        {
            bool Objective = false;
            if (!AllObjectivesComplete && !ObjectiveAchieved)
            {
                if (criticaltype == CriticalType.Gen_RollDouble)
                {
                    if (dicebonustype == DicePointsType.Double)
                    {
                        ObjectiveAchieved = true;
                        Objective = true;
                    }
                }
                if (criticaltype == CriticalType.Rare_RollTriple)
                {
                    if (dicebonustype == DicePointsType.Triple)
                    {
                        ObjectiveAchieved = true;
                        Objective = true;
                    }
                }
                if (criticaltype == CriticalType.Rare_RollQuad)
                {
                    if (dicebonustype == DicePointsType.Quadruple)
                    {
                        ObjectiveAchieved = true;
                        Objective = true;
                    }
                }
            }
            BrokenThisTurn |= Objective;
            return Objective;
        }
        /// <summary>
        /// Matches one die value against face objectives. For Gen_RollThisManyOfThisValue each
        /// match uses up one required roll and only the last one completes it: needing 3 fives, two
        /// fives leave 1 remaining, 2 revertible and the panel unbroken, and the third five breaks
        /// it.
        /// </summary>
        public bool CheckSpecificDiceRolls(int rollvalue)
        {
            bool Objective = false;
            if (!AllObjectivesComplete && !ObjectiveAchieved)
            {
                if (criticaltype == CriticalType.Gen_RollAnyDIceWithThisValue || criticaltype == CriticalType.Gen_RollThisManyOfThisValue)
                {
                    if (rollvalue == ObjectiveValue)
                    {
                        Objective = true;
                        ObjectiveAchieved = true;
                        if (criticaltype == CriticalType.Gen_RollThisManyOfThisValue)
                        {
                            NumberOfObjectiveDuplicates--;
                            DuplicatesToRevertIfRollingOne++;
                            // While rolls are still needed the match is withdrawn, the flash timer
                            // restarts and the text shows the new remaining count.
                            if (NumberOfObjectiveDuplicates > 0)
                            {
                                Objective = false;
                                DuplicateObjectiveTimer = DuplicateObjectiveTimeDefault;
                                ObjectiveAchieved = false;
                                SetMultiString();
                            }
                        }
                    }
                }
            }
            BrokenThisTurn |= Objective;
            return Objective;
        }
        /// <summary>
        /// Breaks a miss-a-turn objective whenever the manager reports a rolled one; it leaves
        /// BrokenThisTurn unset, so ResetOnRollAOne does not reopen it.
        /// </summary>
        public bool CheckObjectiveMetOnRollAOne() //this function checks if roll a 1 object IS complete. / Not to see if it is complete becasue we rolled a 1.
        {
            bool Objective = false;
            if (!ObjectiveAchieved)
            {
                if (!Objective)
                {
                    if (criticaltype == CriticalType.Gen_RollOneAndMissTurn)
                    {
                        ObjectiveAchieved = true;
                        Objective = true;
                    }
                }
            }
            return Objective;
        }
        /// <summary>
        /// Undoes what dice checks earned since the last attack once a one is rolled. Partial
        /// multi-roll progress goes back into the remaining count, and face, doubles, triples and
        /// quads breaks from this turn are reopened, which also lowers the pending count that
        /// ObjectiveHit raised. Example: needing 3 fives, three fives break the panel with 3
        /// revertible; a one then restores 3 remaining and reopens it.
        /// </summary>
        public void ResetOnRollAOne()
        {
            bool RefreshObjective = false;
            if (DuplicatesToRevertIfRollingOne > 0)
            {
                NumberOfObjectiveDuplicates += DuplicatesToRevertIfRollingOne;
                DuplicatesToRevertIfRollingOne = 0;
                RefreshObjective = true;
                SetMultiString();
            }
            if (criticaltype == CriticalType.Gen_RollAnyDIceWithThisValue && BrokenThisTurn)
            {
                RefreshObjective = true;
            }
            if (criticaltype == CriticalType.Gen_RollDouble)
            {
                if (ObjectiveAchieved && BrokenThisTurn)
                {
                    RefreshObjective = true;
                }
            }
            else if (criticaltype == CriticalType.Rare_RollTriple)
            {
                if (ObjectiveAchieved && BrokenThisTurn)
                {
                    RefreshObjective = true;
                }
            }
            else if (criticaltype == CriticalType.Rare_RollQuad)
            {
                if (ObjectiveAchieved && BrokenThisTurn)
                {
                    RefreshObjective = true;
                }
            }
            // Only a panel still marked broken reopens, so the pending count drops at most once
            // per panel per call.
            if (RefreshObjective && ObjectiveAchieved)
            {
                //restet this guy
                ObjectiveAchieved = false;
                PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown--;
            }
            BrokenThisTurn = false;
        }


        #region Create Objective
        /// <summary>
        /// Rolls a new objective for this slot, or, once all objectives are complete, switches the
        /// panel to the reached message; it then clears the broken and departing state and slides
        /// the panel back.
        /// </summary>
        void SetObjective(Critical[] criticals)
        {
            WasShuffled = false;
            DuplicatesToRevertIfRollingOne = 0;
            if (AllObjectivesComplete)
            {
                NoMoreObjectives_DisplayNummMessage = true;
            }
            else
            {
                bool recursion = true;
                // Rerolls until no other unbroken panel has the same type and value. Miss-a-turn
                // and doubles have fixed values, so a second open copy of either is always
                // rejected.
                while (recursion)
                {
                    // Slot 0 passes class 0 and slot 1 passes class 0 or 1. Slot 2 maps a roll of
                    // 0 to 9 to class 0 (one in ten), 1 (two in ten) or 2, and slot 3 always
                    // passes class 2.
                    if (index == 0)
                    {
                        SetObjectiveByClass(0);
                    }
                    else if (index == 1)
                    {
                        SetObjectiveByClass(Game1.Rnd.Next(0, 2));
                    }
                    else if (index == 2)
                    {
                        int rng = Game1.Rnd.Next(0, 10);
                        if (rng == 0)
                        {
                            //rare
                        }
                        else if (rng <= 2)
                        {
                            rng = 1; //premium
                        }
                        else
                        {
                            rng = 2; //std
                        }
                        SetObjectiveByClass(rng);
                    }
                    else
                    {
                        SetObjectiveByClass(2);
                    }

                    bool SameExists = false;
                    for (int i = 0; i < criticals.Length; i++)
                    {
                        if (criticals[i] != null)
                        {
                            if (criticals[i].index != index)
                            {
                                if (!criticals[i].ObjectiveAchieved)
                                {
                                    if (criticals[i].criticaltype == criticaltype)
                                    {
                                        if (criticals[i].ObjectiveValue == ObjectiveValue)
                                        {
                                            SameExists = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (!SameExists)
                    {
                        recursion = false;
                    }
                }
            }
            // Null only while the constructor is running.
            if (lerper != null)
            {
                LerpingOffScreen = false;
                ObjectiveAchieved = false;
                lerper.SetLerp(true, 0, OffSCreenLoc, 2);
            }


        }
        /// <summary>
        /// Once all objectives are complete only the text changes, to the reached message;
        /// otherwise SetBasicObjective rolls the objective.
        /// </summary>
        public void SetObjectiveByClass(int ObjectiveType)
        {
            if (AllObjectivesComplete)
            {
                ObjectiveString = AllGameText.LeaderBoard_Reached;
            }
            else
            {
                SetBasicObjective();
            }
        }

        /// <summary>
        /// Rebuilds the multi-roll text from the remaining count and the die face; other types keep
        /// their text.
        /// </summary>
        private void SetMultiString()
        {
            if (criticaltype == CriticalType.Gen_RollThisManyOfThisValue)
            {
                ObjectiveString = AllGameText.Critical_Roll + NumberOfObjectiveDuplicates + AllGameText.Critical_X + ObjectiveValue + AllGameText.Critical_S;
            }
        }

        /// <summary>
        /// Draws a type from 0 to 6, then keeps or moves a low first draw: 1 is kept half the time,
        /// 2 one time in ten, 3 one in four, 4 one in three and 5 half the time; otherwise a new
        /// draw is taken from the types above it. A first 0 is kept one time in three and otherwise
        /// redrawn from all seven, and a first 6 always stays, so type 6, exact damage, gains
        /// weight.
        /// </summary>
        private void SetBasicObjective()
        {
            int howmanytypesofcritical = 7;
            // Reset on every roll; only the multi-roll type replaces it.
            NumberOfObjectiveDuplicates = 1;
            int Rng = Game1.Rnd.Next(0, howmanytypesofcritical);
            if (Rng == 0)
            {
                Rng = Game1.Rnd.Next(0, 3);
                if (Rng != 0)
                {
                    Rng = Game1.Rnd.Next(0, howmanytypesofcritical); 
                }
            }
            else if (Rng == 1)
            {
                Rng = Game1.Rnd.Next(0, 2);
                if (Rng == 0)
                {
                    Rng = 1;
                }
                else
                {
                    Rng = Game1.Rnd.Next(2, howmanytypesofcritical);
                }
            }
            else if (Rng == 2)
            {
                Rng = Game1.Rnd.Next(0, 10);
                if (Rng == 0)
                {
                    Rng = 2;
                }
                else
                {
                    Rng = Game1.Rnd.Next(3, howmanytypesofcritical);
                }
            }
            else if (Rng == 3)
            {
                Rng = Game1.Rnd.Next(0, 4);
                if (Rng == 0)
                {
                    Rng = 3;
                }
                else
                {
                    Rng = Game1.Rnd.Next(4, howmanytypesofcritical);
                }
            }
            else if (Rng == 4)
            {
                Rng = Game1.Rnd.Next(0, 3);
                if (Rng == 0)
                {
                    Rng = 4;
                }
                else
                {
                    Rng = Game1.Rnd.Next(5, howmanytypesofcritical);
                }
            }
            else if (Rng == 5)
            {
                Rng = Game1.Rnd.Next(0, 2);
                if (Rng == 0)
                {
                    Rng = 5;
                }
                else
                {
                    Rng = Game1.Rnd.Next(6, howmanytypesofcritical);
                }
            }
            if (Rng == 0) 
            {
                criticaltype = CriticalType.Gen_RollAnyDIceWithThisValue;
                // Random.Next excludes its upper bound, so this face is 2 to 6.
                ObjectiveValue = Game1.Rnd.Next(2, 7);
                ObjectiveString = AllGameText.Critical_RollA + ObjectiveValue;
            }
            else if (Rng == 1)
            {
                criticaltype = CriticalType.Gen_AttackWithMoreThanThis;
                // Thresholds run from 20 to 69.
                ObjectiveValue = Game1.Rnd.Next(20, 70);
                ObjectiveString = AllGameText.Critical_AttackMoreThan + ObjectiveValue;
            }
            else if (Rng == 2)
            {
                criticaltype = CriticalType.Gen_RollOneAndMissTurn;
                ObjectiveValue = 1;
                ObjectiveString = AllGameText.Critical_FailATurn;
            }
            else if (Rng == 3)
            {
                criticaltype = CriticalType.Gen_RollThisManyOfThisValue;
                ObjectiveValue = Game1.Rnd.Next(2, 7);
                // Between 2 and 7 matching rolls of a face from 2 to 6.
                NumberOfObjectiveDuplicates = Game1.Rnd.Next(2, 8);
                SetMultiString();
            }

            else if (Rng == 4)
            {
                criticaltype = CriticalType.Gen_AttackWithLessThanThis;
                // Thresholds run from 3 to 10.
                ObjectiveValue = Game1.Rnd.Next(3, 11);                
                ObjectiveString = AllGameText.Critical_AttackLessThan + ObjectiveValue;
            }
            else if (Rng == 5)
            {
                criticaltype = CriticalType.Gen_RollDouble;
                ObjectiveValue = 4;
                ObjectiveString = AllGameText.Critical_RollADouble; ;
            }
            else
            {
                criticaltype = CriticalType.Gen_AttackWithExactlyThisDamage;
                // Exact damage targets run from 10 to 49.
                ObjectiveValue = Game1.Rnd.Next(10, 50);
                ObjectiveString = AllGameText.Critical_Exactly + ObjectiveValue;
            }
        }

        #endregion
        #endregion
        #region Update
        /// <summary>
        /// Advances one panel per frame and returns whether any tap hit its objective text area. A
        /// panel whose offset has reached OffSCreenLoc gets a new objective if it was broken or
        /// shuffled, or if all objectives are complete.
        /// </summary>
        public bool UpdateCritical(Vector2[] MultiTouchTapArray, float DeltaTime, Critical[] criticals)
        {
            bool CriticalLock = false;
            if (DuplicateObjectiveTimer > 0)
            {
                DuplicateObjectiveTimer -= DeltaTime;
            }
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (!CriticalLock)
                {
                    // Entries with an X of zero or less are skipped; the hit test uses the same
                    // +30 offset at which the objective text is drawn, and the first hit ends the
                    // search.
                    if (MultiTouchTapArray[i].X > 0)
                    {
                        CriticalLock = MathStuff.CheckPointCollision(true, vLocation + new Vector2(0, 30), 1, 250, 100, MultiTouchTapArray[i]);
                    }
                }
            }
            if (lerper.Value == OffSCreenLoc && (ObjectiveAchieved || WasShuffled))
            {
                SetObjective(criticals);
            }
            else if (lerper.Value == OffSCreenLoc)
            {
                if (!ObjectiveAchieved)
                {
                    if (AllObjectivesComplete)
                    {
                        SetObjective(criticals);
                    }
                }
            }
            // Inactive panels keep their lerp frozen, so the staggered activation starts each
            // slide separately.
            if (bActive)
            {
                lerper.UpdateLerpHandler(DeltaTime);
            }
            return CriticalLock;
        }
        #endregion
        #region Draw
        /// <summary>
        /// Draws nothing until activated. After a partial multi-roll hit both lines flash while
        /// DuplicateObjectiveTimer runs, and a broken panel flashes only its label and shows the
        /// broken text. The reached message overrides colour, flashing and both strings.
        /// </summary>
        public void DrawCritical(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont)
        {
            if (bActive)
            {
                Vector2 LerpV = new Vector2(0, lerper.Value);
                Frame.Draw(pointspritebatch, HUDSheet, Frame.vLocation + LerpV, new Vector2(Frame.scale, Frame.scale), 0, true, Frame.DrawRect, Frame.fAlpha, Frame.GetColour());
                string BreakString = AllGameText.Critical_LockBreak;
                Color ObjectiveColour = Color.White;
                float ColourMod = 1;
                float ColourMod2 = 1;
                if (DuplicateObjectiveTimer > 0)
                {
                    ColourMod = CharacterSelect.FastFlashingForSelect.fRed;
                    ColourMod2 = ColourMod;
                }
                if (ObjectiveAchieved)
                {
                    // Color's float constructor clamps each channel to 0..1, so this gives full
                    // red and green with a little blue.
                    ObjectiveColour = new Color(2f, 5f, 0.2f);
                    ColourMod = CharacterSelect.FastFlashingForSelect.fRed;
                    BreakString = AllGameText.Critical_Broken;
                }
                Color RewardColour = Color.White;
                if (NoMoreObjectives_DisplayNummMessage)
                {
                    BreakString = AllGameText.CaptureDiceManager_Target;
                    ObjectiveString= AllGameText.LeaderBoard_Reached;
                    RewardColour = new Color(0.1f, 0.5f, 0.1f);
                    ObjectiveColour = RewardColour;
                    ColourMod = 1;
                }


                TextFunctions.DrawJustifiedText(BreakString, 3, vLocation + LerpV, ObjectiveColour, this.fAlpha*ColourMod, GameFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText(ObjectiveString, 2.5f, vLocation + new Vector2(0, 30) + LerpV, RewardColour, this.fAlpha * ColourMod2, GameFont, pointspritebatch, true, true);

            }
        }
        #endregion
    }
    #endregion
    #region Manager
    /// <summary>
    /// Keeps the four panels and the counts in static fields. NewCriticalsAchieved_WaitingToBeSHown
    /// holds breaks still pending, and attack checks stop once pending plus CritcalsEarned reaches
    /// CriticalTarget.
    /// </summary>
    class PVP_Critical_Manager
    {
        internal static int CriticalTarget;
        internal static int NewCriticalsAchieved_WaitingToBeSHown; //criticals that you have surposssed but you havent been shown yet
        internal static int CritcalsEarned; //criticals that you have succeeded, shown victory icon, and completed the action.

        internal static bool MonsterCaptuedForCritical;

        internal static Critical[] criticals;
        internal static PVP_Criticals_ShuffleButton shufflebutton;
        /// <summary>
        /// False until the dungeon intro ends; until then pending shuffles and panel activation
        /// wait.
        /// </summary>
        bool CritsicalsAreNoLOngerLockedOffScreen;
        /// <summary>
        /// Seconds gathered since the last panel activation.
        /// </summary>
        float CriticalBirthTimer;
        /// <summary>
        /// Number of panels activated so far, 0 to 4.
        /// </summary>
        int CriticalBirthCount;

        #region statics
        internal static bool WaitingToPerformShuffle;
        #endregion
        public PVP_Critical_Manager() { }
        /// <summary>
        /// Resets every static count and flag for a new battle and builds the panels in order,
        /// passing the same array so that each later panel avoids the objectives of the ones built
        /// before it.
        /// </summary>
        public void SetUpCriticals()
        {
            CritsicalsAreNoLOngerLockedOffScreen = false;
            CriticalBirthCount = 0;
            CriticalBirthTimer = 0;
            WaitingToPerformShuffle = false;
            NewCriticalsAchieved_WaitingToBeSHown = 0;
            CritcalsEarned = 0;
            CriticalTarget = 6;
            if (PVPBattleRecord_Manager.ThisIsARevengeBattle)
            {
                // Revenge battles need more locks: with RevengeCounter at 2 the target is 6 + 3 =
                // 9, and it never exceeds 15.
                CriticalTarget += PVPBattleRecord_Manager.RevengeCounter + 1;
                CriticalTarget = Math.Min(CriticalTarget, 15);
            }
            // Each battle's locks take objectives again: the last battle's full raid stowed them.
            Critical.AllObjectivesComplete = false;
            criticals = new Critical[4];
            for (int i = 0; i < criticals.Length; i++)
            {
                criticals[i] = new Critical(i, criticals);
            }
            shufflebutton = new PVP_Criticals_ShuffleButton();
        }
        public void BeginCiticals_CycleAllonToSCreenAFterDungeonIntroSetUp()
        {
            CritsicalsAreNoLOngerLockedOffScreen = true;
            shufflebutton.ActivateButton();
        }

        /// <summary>
        /// Each frame this runs a pending shuffle, activates one more panel each time more than
        /// 0.05 s has gathered, updates all panels and handles the shuffle button. With 0.02 s
        /// frames a panel activates every third frame, so all four are active after 12 frames.
        /// </summary>
        public void UpdateCriticals(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            if (CritsicalsAreNoLOngerLockedOffScreen)
            {
                if (WaitingToPerformShuffle)
                {
                    SHuffleCriticalsAfterPurchase();
                    WaitingToPerformShuffle = false;
                }
                if (CriticalBirthCount < criticals.Length)
                {
                    CriticalBirthTimer += DeltaTime;
                    if (CriticalBirthTimer > 0.05f)
                    {
                        criticals[CriticalBirthCount].bActive = true;
                        CriticalBirthCount++;
                        CriticalBirthTimer = 0;
                    }
                }
            }


            bool CriticalLock = false;
            for (int i = 0; i < criticals.Length; i++)
            {
                CriticalLock = criticals[i].UpdateCritical(MultiTouchTapArray, DeltaTime, criticals);
            }

            bool ShufflePressed = shufflebutton.UpdateShuffleButton(MultiTouchTapArray, DeltaTime);
            // A press only stores the current round state and switches to the shuffle purchase
            // setup; the shuffle itself runs on a later update once WaitingToPerformShuffle is
            // true.
            if (ShufflePressed && !Critical.AllObjectivesComplete)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                SHufflePurchasePopUpButton.originalgameroundstate = Game1.gameroundstate;
                Game1.gameroundstate = GameRoundState.ActivateShuffle_PurchaseSetUp;

            }
            // Called every frame while all objectives are complete; the button's own check keeps
            // its slide from restarting.
            if (Critical.AllObjectivesComplete)
            {
                shufflebutton.DeactivateButton();
            }
        }
        /// <summary>
        /// Each panel is checked only while earned plus pending is below the target: with a target
        /// of 6, 4 earned and 1 pending, one attack can add at most one more break.
        /// </summary>
        public void CheckCritical(int CurrentAttackValue, int CurrentPoisonAttackValue, int CurrentHealthBonusValue)
        {
            for (int i = 0; i < criticals.Length; i++)
            {
                if (CritcalsEarned + NewCriticalsAchieved_WaitingToBeSHown < CriticalTarget)
                {
                    if (criticals[i].CheckObjectiveMetOnATtack(CurrentAttackValue, CurrentPoisonAttackValue, CurrentHealthBonusValue))
                    {
                        ObjectiveHit(i);
                    }
                }
            }
        }
        public void CheckSpecificDiceRolls(int RollResult) 
        {
            for (int i = 0; i < criticals.Length; i++)
            {
                if (criticals[i].CheckSpecificDiceRolls(RollResult))
                {
                    ObjectiveHit(i);
                }
            }
        }

        /// <summary>
        /// Only the first miss-a-turn panel found breaks on each roll. The reset pass must run
        /// after it, so dice breaks from this turn are undone while the miss-a-turn break, which
        /// never sets BrokenThisTurn, stays.
        /// </summary>
        public bool CheckRollOne()
        {
            bool ObjectiveAchieved = false;
            for (int i = 0; i < criticals.Length; i++)
            {
                if (!ObjectiveAchieved)
                {
                    if (criticals[i].CheckObjectiveMetOnRollAOne())
                    {
                        ObjectiveAchieved = true; ;
                        ObjectiveHit(i);
                    }
                }
            }
            for (int i = 0; i < criticals.Length; i++)
            {
                criticals[i].ResetOnRollAOne();
            }
            return ObjectiveAchieved;
        }
        /// <summary>
        /// Offers the dice bonus to every panel and returns true if any broke.
        /// </summary>
        public bool CheckDoubles(DicePointsType dicebonustype) 
        {
            bool ObjectiveAchieved = false;
            for (int i = 0; i < criticals.Length; i++)
            {
                if (criticals[i].CheckDoubles(dicebonustype))
                {
                    ObjectiveAchieved = true;
                    ObjectiveHit(i);
                }
            }
            return ObjectiveAchieved;
        }

        /// <summary>
        /// Only raises the pending count; ResetOnRollAOne can lower it again.
        /// </summary>
        public void ObjectiveHit(int IndexOfHitObjctive)
        {
            NewCriticalsAchieved_WaitingToBeSHown++;
        }

        /// <summary>
        /// Every panel gets the flag before all are recycled, so unbroken panels leave through
        /// KillCriticalBecauseCOmpleteObjectives and broken ones through recycle. UpdateCritical
        /// then brings both back showing the reached message.
        /// </summary>
        public void DeactivateAllCriticals()
        {
            for (int i = 0; i < criticals.Length; i++)
            {
                criticals[i].KillCriticalBecauseCOmpleteObjectives();
            }
            Critical.AllObjectivesComplete = true; //stop other objectives from being checked on the now-defunct critical.
            RecycleCriticals(true);
        }

        /// <summary>
        /// Counts the use, then moves away only unbroken panels; broken ones keep their state until
        /// recycled.
        /// </summary>
        public void SHuffleCriticalsAfterPurchase()
        {
            AttackPowerCalculator.metrics_shufflesused++;
            for (int i = 0; i < criticals.Length; i++)
            {
                if (!criticals[i].ObjectiveAchieved)
                {
                    criticals[i].Shuffle(i);
                }
            }
        }

        /// <summary>
        /// With RecycleAll every broken panel starts leaving. Otherwise the loop stops calling
        /// recycle after the first panel that started a departure, so the panels after it keep
        /// their per-turn state.
        /// </summary>
        public void RecycleCriticals(bool RecycleAll)
        {
            if (RecycleAll)
            {
                for (int i = 0; i < criticals.Length; i++)
                {
                    criticals[i].recycle();
                }
            }
            else
            {
                bool WasTriggered = false;
                for (int i = 0; i < criticals.Length; i++)
                {
                    if (!WasTriggered)
                    {
                        WasTriggered = criticals[i].recycle();
                    }
                }
            }
        }
        public void DrawCriticals(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            for (int i = 0; i < criticals.Length; i++)
            {
                criticals[i].DrawCritical(pointspritebatch, HUDSheet, GameFont);
            }
            shufflebutton.DrawShuffleButton(pointspritebatch, HUDSheet);

            // Shows the locks still to break, counted from earned breaks only: a target of 6 with
            // 4 earned shows 2, and 6 or more earned shows 0 in green.
            int DisplayNum = CriticalTarget - CritcalsEarned;
            Color c = Color.White;
            if (DisplayNum <= 0)
            {
                DisplayNum = 0;
                c = new Color(0.2f, 0.6f, 0.2f);
            }

            TextFunctions.DrawJustifiedText(AllGameText.PVPCritManager_Locks, 3, new Vector2(955, 510), c, 1f, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(string.Empty + DisplayNum, 4, new Vector2(955, 550), c, 1, GameFont, pointspritebatch, true, true);

        }

    }
    #endregion
}

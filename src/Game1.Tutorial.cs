/*
 * Runs the tutorial steps each frame, keeps track of which unit's turn it is, and builds, updates
 * and draws the battle HUD. While a tutorial mode is active, UpdateTutorial lets the mode-specific
 * branches choose two things: whether a tap dismisses the step, and whether the frame's input is
 * emptied before gameplay sees it. DeactivateTutorial then either chains to the next mode through
 * SetUpTutorial or drops back to None. The turn helpers work on the HasTakenTurn and
 * IsTakingTurnNow flags of a hero and of the pets found through
 * PetMonstersAssignToParty_IndexFromPetMonsters, where -1 marks an empty party slot.
 * CreateAttackButton has to run before initializeHUD and before CreateRollAllButton, because both
 * place their objects relative to the buttons it creates.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Perform Tutorial Updates.
        /// </summary>
        public void UpdateTutorial()
        {
            // With no tutorial active, the method does nothing at all, and the frame's input is
            // not emptied here either.
            if (tutorialmode != ActiveTutorialMode.None)
            {

                // Both flags start true. By default a tap that lands after the paragraph is
                // complete dismisses the step, and the frame's input is then consumed so the
                // gameplay underneath does not also react. The mode branches below override one or
                // both flags.
                bool ClearInputAfterTutorialUpdate = true;
                bool HandleInputAfterTutorialUpdate = true;

                // The timer counts down by frame time. The shared dismiss below needs it to fall
                // under -0.05, so a step cannot be tapped away the moment it appears.
                TutorialTimer -= DeltaTime;

                UpdateTutorialArrow_andParagraph();

                // These helpers get the flags by ref, so each one can veto dismissing or clearing
                // for its own modes before the in-game branches below run.
                UpdateFirstTutorial(ref HandleInputAfterTutorialUpdate, ref ClearInputAfterTutorialUpdate);

                UpdateMonsterCaptureTutorial(ref HandleInputAfterTutorialUpdate, ref ClearInputAfterTutorialUpdate);

                // This helper is handed the DrawTutorialBox field itself by ref, so it can hide
                // the box that DrawTutorial would otherwise draw.
                UpdateCaptureDiceTutorial(ref ClearInputAfterTutorialUpdate, ref DrawTutorialBox);


                //in game tutorials
                if (tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer)
                {
                    // Only the taps are passed to the box here. Both flags keep their defaults, so
                    // the shared tap-to-dismiss still applies to this mode.
                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                }
                else if (tutorialmode == ActiveTutorialMode.EnemyRollsAOne)
                {
                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                    // For this mode a tap never ends the step through the shared check, although
                    // input is still emptied afterwards.
                    HandleInputAfterTutorialUpdate = false;
                }
                else if (tutorialmode == ActiveTutorialMode.EnemyRollsAOneHold)
                {
                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                }
                else if (tutorialmode == ActiveTutorialMode.PlayerRollsDouble)
                {

                    // The attack button and enemy selection stay off while this step shows. The
                    // PlayerRollsDouble branch of DeactivateTutorial turns the attack button back
                    // on, and enemy selection returns only when the EarnHealth step ends.
                    AllowAttackButton = false;

                    AllowEnemySelection = false;

                    // While any die is still rolling, the taps are neither used to dismiss nor
                    // cleared, so they reach the dice and the player can stop them.
                    for (int iii = 0; iii < Gamedice.Length; iii++)
                    {
                        if (Gamedice[iii].rolling)
                        {
                            HandleInputAfterTutorialUpdate = false;
                            ClearInputAfterTutorialUpdate = false;
                        }
                    }

                    bool Rolling = false;

                    // Second pass over the dice. For each stopped die it fades out the arrow whose
                    // X matches that die. The fTargetAlpha check keeps the fade from being
                    // restarted every frame.
                    for (int iii = 0; iii < Gamedice.Length; iii++)
                    {
                        if (!Gamedice[iii].rolling)
                        {
                            foreach (TutorialArrow arrow in tutorialarrows)
                            {
                                if (arrow.vLocation.X == Gamedice[iii].vLocation.X && arrow.fTargetAlpha != 0)
                                {
                                    arrow.SetAlpha(true, 0.1f, 1f, 0f);
                                }
                            }
                        }
                        else
                        {
                            Rolling = true;
                        }
                    }

                    // Once no die is rolling, the step advances to EarnHealth. An empty Gamedice
                    // array also leaves Rolling false, so the step would end on its first update.
                    if (!Rolling)
                    {
                        DeactivateTutorial();
                    }

                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                }
                else if (tutorialmode == ActiveTutorialMode.EarnHealth)
                {
                    //Ensure attack button isn't actived when it's not due to be
                    localplayer.playerinput.ConfirmAttack = false;
                    // These repeat the defaults on purpose, so a tap after the paragraph completes
                    // dismisses the step and never reaches gameplay as an attack.
                    HandleInputAfterTutorialUpdate = true;
                    ClearInputAfterTutorialUpdate = true;
                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                }
                else if (tutorialmode == ActiveTutorialMode.PlayerCommitsToRollDoubleAttack)
                {
                    // Input passes through untouched so the player can commit the roll. Taps never
                    // dismiss this step; it ends itself once the round reaches PlayerAttackSetUp.
                    HandleInputAfterTutorialUpdate = false;
                    ClearInputAfterTutorialUpdate = false;
                    if (gameroundstate == GameRoundState.PlayerAttackSetUp)
                    {
                        DeactivateTutorial();
                    }

                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
                }
                else if (tutorialmode == ActiveTutorialMode.PoisonDice01 || tutorialmode == ActiveTutorialMode.PoisonDice02 || tutorialmode == ActiveTutorialMode.PoisonDice03 || tutorialmode == ActiveTutorialMode.PoisonDice04 || tutorialmode == ActiveTutorialMode.HealthDice_TakeDamage)
                {
                    // Input is cleared for all poison and health-damage steps, so the tap that
                    // dismisses one step is not also handled by gameplay.
                    ClearInputAfterTutorialUpdate = true;

                    tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);

                    // Only the first touch slot is checked, and an X above 0 counts as a tap. This
                    // dismissal does not wait for TutorialTimer the way the shared check does.
                    if (MultiTouchTapArray[0].X > 0 && tutorialbox.paragraph.ParagraphIsComplete)
                    {
                        DeactivateTutorial();
                    }
                }
                else if (tutorialmode == ActiveTutorialMode.healthForcePlayerToAttack)
                {
                    // Input passes through untouched. The step ends on the first frame the round
                    // state is anything other than PlayerDiceRolling.
                    HandleInputAfterTutorialUpdate = false;
                    ClearInputAfterTutorialUpdate = false;
                    if (gameroundstate != GameRoundState.PlayerDiceRolling)
                    {
                        DeactivateTutorial();
                    }
                }



                //tap to move on shared.
                if (HandleInputAfterTutorialUpdate && tutorialbox != null && TutorialTimer < -0.05 && tutorialbox.paragraph.ParagraphIsComplete)
                {
                    // Any touch slot whose X is above 0 counts as a tap. Because
                    // HandleInputAfterTutorialUpdate is checked first, the modes that set it false
                    // can only end through their own branch.
                    for (int tii = 0; tii < MultiTouchTapArray.Length; tii++)
                    {
                        if (MultiTouchTapArray[tii].X > 0)
                        {
                            DeactivateTutorial();

                        }
                    }
                }

                //empty MultiTouchAndTapInput Delegates
                if (ClearInputAfterTutorialUpdate)
                {
                    // Clearing here consumes this frame's taps, so the gameplay update that
                    // follows does not act on them.
                    EmptyInput_EachFrame();
                }
            }
        }


        /// <summary>
        /// Ends the current step or moves on to the next one. Branches that chain to a new mode set
        /// DeactivateTutorialall to false; otherwise the reset at the end would overwrite the new
        /// mode with None.
        /// </summary>
        private void DeactivateTutorial()
        {
            bool DeactivateTutorialall = true;
            // This call comes before any branch changes tutorialmode.
            PrilaTro.Metrics.tutorialstep.SetTutorial(localplayer);


            // The monster-capture and poison helpers can clear the flag for their own modes, in
            // the same way the chaining branches below do.
            DeactivateMonsterCaptureTutorial(ref DeactivateTutorialall);

            DeactivatePoisonTutorial(ref DeactivateTutorialall);

            // Hides the hero HUD bar and the monster health bars when no step was active.
            if (tutorialmode == ActiveTutorialMode.None)
            {
                Hero.DrawHudBarForHero = false;
                Monster.DrawHealthBarsForMonsters = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Welcome_TheseAreTheEnemies)
            {

                // Zeroing the target lets UpdateLerps slide the dice HUD in from OffScreenOffset,
                // where initializeHUD left it.
                Hero.DrawHudBarForHero = true;
                DiceHudTargetOffset = Vector2.Zero;
                Monster.DrawHealthBarsForMonsters = true;
            }
            else if (tutorialmode == ActiveTutorialMode.StopTheDice)
            {
                //Trigger next arrow tutorial.
                tutorialmode = ActiveTutorialMode.SelectTheEnemy;
                // SetUpTutorial runs after tutorialmode has been changed, so it prepares
                // SelectTheEnemy and not the step being left. tutorialIndex is advanced alongside.
                SetUpTutorial();
                tutorialIndex++;
                DeactivateTutorialall = false;
            }
            else if (tutorialmode == ActiveTutorialMode.SelectTheEnemy)
            {
                //Trigger next arrow tutorial.
                tutorialmode = ActiveTutorialMode.PerformTheFirstAttack;
                SetUpTutorial();
                tutorialIndex++;
                DeactivateTutorialall = false;
            }
            else if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack)
            {
                // The three-step opening sequence (StopTheDice, then SelectTheEnemy, then
                // PerformTheFirstAttack) ends here. The hero's health bar and every monster's
                // health bar get the same SetAlpha call.
                tutorialmode = ActiveTutorialMode.None;
                Hero.DrawHudBarForHero = true;
                localplayer.heroes[SelectedLocalPlayerID].battledata.characterhealthbar.SetAlpha(false, 1f, 0f, 1f);
                Monster.DrawHealthBarsForMonsters = true;
                for (int iii = 0; iii < monsters.Length; iii++)
                {
                    monsters[iii].battledata.characterhealthbar.SetAlpha(false, 1f, 0f, 1f);
                }
            }
            else if (tutorialmode == ActiveTutorialMode.EnemyFirstAttackOnPlayer)
            {
                // Lets enemies attack and hands over to CheckTutorial(3). The flag is cleared so
                // this method does not reset the mode to None afterwards.
                DeactivateTutorialall = false;
                AllowEnemiesToAttack = true;
                CheckTutorial(3);

            }
            else if (tutorialmode == ActiveTutorialMode.EnemyRollAsManyDice)
            {
                tutorialIndex++;
            }

            else if (tutorialmode == ActiveTutorialMode.EnemyRollsAOneHold)
            {
                // The death skull's scale is set when the one-roll hold step ends.
                deathskull.scale = 165f;
            }
            else if (tutorialmode == ActiveTutorialMode.PlayerRollsDouble)
            {
                // The attack button comes back on but enemy selection stays off while the chain
                // moves on to EarnHealth.
                AllowAttackButton = true;
                AllowEnemySelection = false;
                DeactivateTutorialall = false;
                tutorialmode = ActiveTutorialMode.EarnHealth;
                SetUpTutorial();
            }
            else if (tutorialmode == ActiveTutorialMode.EarnHealth)
            {
                // EarnHealth moves on to PlayerCommitsToRollDoubleAttack, with dice taps and enemy
                // selection allowed again.
                AllowDiceTaps = true;
                AllowEnemySelection = true;
                DeactivateTutorialall = false;
                tutorialmode = ActiveTutorialMode.PlayerCommitsToRollDoubleAttack;
                SetUpTutorial();
            }
            else if (tutorialmode == ActiveTutorialMode.PlayerCommitsToRollDoubleAttack)
            {
                // Dice taps are allowed again, and the mode then falls through to None.
                AllowDiceTaps = true;
            }

            else if (tutorialmode == ActiveTutorialMode.HealthDice_RollTheDice)
            {
                // With dice taps off, the player moves on to healthForcePlayerToAttack, a step
                // that ends once the round leaves PlayerDiceRolling.
                AllowDiceTaps = false;
                tutorialmode = ActiveTutorialMode.healthForcePlayerToAttack;
                SetUpTutorial();
                DeactivateTutorialall = false;
            }
            else if (tutorialmode == ActiveTutorialMode.HealthDice_HealthGet)
            {
                // Dice taps stay off while the chain moves on to HealthDice_SafeDice.
                AllowDiceTaps = false;
                tutorialmode = ActiveTutorialMode.HealthDice_SafeDice;
                SetUpTutorial();
                DeactivateTutorialall = false;
            }
            else if (tutorialmode == ActiveTutorialMode.HealthDice_SafeDice)
            {
                // Enemies may attack and dice can be tapped again after the last health-dice step,
                // which then resets to None.
                AllowEnemiesToAttack = true;
                AllowDiceTaps = true;
            }


            // Every mode not handled above, and every branch that keeps the flag true, ends with
            // no tutorial active.
            if (DeactivateTutorialall)
            {
                tutorialmode = ActiveTutorialMode.None;
            }
        }

        /// <summary>
        /// Draws the tutorial box and arrows. ForeDrawArrow forces the arrows on even while the
        /// paragraph is still being shown, and the CaptureDiceGameDemo01 mode draws nothing.
        /// </summary>
        public void DrawTutorial(bool ForeDrawArrow)
        {

            //---------Draw Tutorial ---------
            if (tutorialmode != ActiveTutorialMode.None && tutorialmode != ActiveTutorialMode.CaptureDiceGameDemo01)
            {
                bool DrawArrowPermission = false;

                // The box is drawn only when one exists and the DrawTutorialBox flag, which the
                // capture-dice helper can switch off, is set.
                if (tutorialbox != null && DrawTutorialBox)
                {
                    tutorialbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet);
                }
                if (DrawTutorialArrow)
                {
                    // Arrows normally wait until the paragraph has fully appeared.
                    if (DrawTutorialArrow && tutorialbox.paragraph.ParagraphIsComplete)
                    {
                        DrawArrowPermission = true;
                    }
                }

                if (DrawArrowPermission || ForeDrawArrow)
                {
                    foreach (TutorialArrow arrow in tutorialarrows)
                    {
                        arrow.DrawTutorialArrow(pointspritebatchtoplayer, SpriteSheet);
                    }
                }
            }
        }











        /// <summary>
        /// Clears both turn flags on the hero. The first loop clears them only for pet slots with
        /// an ID above -1 or a non-null pet. The second loop clears them for every pet slot.
        /// </summary>
        internal void resetPlayerOrOponentForRound(Hero TheHeroToReset)
        {
            TheHeroToReset.battledata.HasTakenTurn = false;
            TheHeroToReset.battledata.IsTakingTurnNow = false;
            for (int i = 0; i < TheHeroToReset.PetMonsters.Length; i++)
            {
                if (TheHeroToReset.PetMonsters[i].MonsterID > -1 || TheHeroToReset.PetMonsters[i].petmonster != null)
                {

                    TheHeroToReset.PetMonsters[i].petmonster.battledata.HasTakenTurn = false;
                    TheHeroToReset.PetMonsters[i].petmonster.battledata.IsTakingTurnNow = false;
                }
            }

            for (int i = 0; i < TheHeroToReset.PetMonsters.Length; i++)
            {
                TheHeroToReset.PetMonsters[i].petmonster.battledata.HasTakenTurn = false;
                TheHeroToReset.PetMonsters[i].petmonster.battledata.IsTakingTurnNow = false;
            }
        }

        /// <summary>
        /// Returns true when the hero has already acted or is acting now, and every assigned,
        /// living pet has acted or is acting now. For example, a hero with HasTakenTurn set, pet A
        /// acting now and pet B at 0 health returns true. Unassigned slots (-1) and dead pets are
        /// ignored.
        /// </summary>
        internal bool HasThisHeroAndAllTheirMonstersAttacked_ExcludeCurrentlyAttacking(Hero thisHero)
        {
            bool TheyHaveBeenchecked = true;
            if (!thisHero.battledata.HasTakenTurn)
            {
                if (!thisHero.battledata.IsTakingTurnNow)
                {
                    TheyHaveBeenchecked = false;
                }

            }
            // Each entry in the party array is an index into PetMonsters, and -1 marks an empty
            // party slot.
            for (int i = 0; i < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    if (!thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasTakenTurn)
                    {
                        if (!thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow && thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                        {
                            TheyHaveBeenchecked = false;
                        }
                    }
                }
            }

            return TheyHaveBeenchecked;
        }

        /// <summary>
        /// A stricter form of the check above: only HasTakenTurn counts, so a unit still acting
        /// makes the result false. Pets at 0 health are excused, but the hero is not.
        /// </summary>
        internal bool HasThisHeroAndAllTheirMonstersAttacked(Hero thisHero)
        {
            bool allturns = true;

            if (!thisHero.battledata.HasTakenTurn)
            {
                allturns = false;
            }

            for (int i = 0; i < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {

                if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    if (!thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasTakenTurn && thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                    {
                        allturns = false;
                    }
                }
            }

            return allturns;
        }

        /// <summary>
        /// The hero flags are written to the local player's selected hero, while the loop below
        /// works on thisHero's pets. Each assigned pet that has not acted is marked as both acting
        /// and done.
        /// </summary>
        internal void ForceResetOnFirstRoundForTurnTaken(Hero thisHero)
        {
            localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow = true;
            localplayer.heroes[SelectedLocalPlayerID].battledata.HasTakenTurn = true;

            for (int i = 0; i < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    if (!thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasTakenTurn)
                    {
                        thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow = true;
                        thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasTakenTurn = true;
                    }
                }
            }
        }

        /// <summary>
        /// Closes the turn of whichever unit is acting. If thisHero is acting but not done, the
        /// local player's selected hero is marked done.
        /// </summary>
        internal void SetTurnTakenAfterTurActive(Hero thisHero)
        {
            if (!thisHero.battledata.HasTakenTurn && thisHero.battledata.IsTakingTurnNow)
            {
                localplayer.heroes[SelectedLocalPlayerID].battledata.HasTakenTurn = true;
                localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow = false;
            }
            else
            {
                // Otherwise the first assigned pet that is acting but not yet done is marked done.
                // AMonsterHasHadTheirTurn makes sure only one pet is closed per call.
                bool AMonsterHasHadTheirTurn = false;

                for (int i = 0; i < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        if (!thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasTakenTurn)
                        {
                            if (!AMonsterHasHadTheirTurn)
                            {
                                if (thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow)
                                {
                                    AMonsterHasHadTheirTurn = true;
                                    thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasTakenTurn = true;
                                    thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the next turn. The hero goes first if it has not acted; otherwise the first
        /// assigned pet that has not acted and has health above 0 is marked as acting.
        /// </summary>
        internal void SetTurnActiveToTrueForCurrentlyActiveUnitOrHero(Hero thisHero)
        {
            if (!thisHero.battledata.HasTakenTurn)
            {
                localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow = true;
            }
            else
            {
                bool TurnIsActive = false;

                for (int i = 0; i < thisHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                    {
                        if (!thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.HasTakenTurn)
                        {
                            // TurnIsActive limits this to a single pet, so later pets that are
                            // still waiting keep IsTakingTurnNow as it was.
                            if (!TurnIsActive)
                            {
                                if (thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
                                {
                                    TurnIsActive = true;
                                    thisHero.PetMonsters[thisHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow = true;
                                }


                            }
                        }
                    }
                }
            }
        }




        #region Game HUD Specific


        /// <summary>
        /// Builds the HUD objects for a battle and works out which item panels need drawing. Sword
        /// must already exist, since ConfirmAttackHighlight copies its location.
        /// </summary>
        public void initializeHUD()
        {
            EnemyTurnOffSet = Vector2.Zero;

            DiceRolling = true;

            // DiceRollingHUD has to be created here, before setupDiceRollingHUD uses it further
            // down.
            DiceRollingHUD = new DiceRolling_HUD();

            //standard stuff for dice rolling
            EnemyTakingTurnObject = new GameObject();
            EnemyTakingTurnObject.DrawRect = new Rectangle(376, 105, 88, 88);
            EnemyTakingTurnObject.SetAllColours(1f, .4f, .4f);

            //attack stuff
            AttackHUD = new GameObject();
            AttackHUD.DrawtoRectangle = true;
            AttackHUD.DrawRect = new Rectangle(0, 398, 1024, 184);
            // The origin is set to the rectangle's full size and the location to
            // ReferenceScreenRes, so the bottom-right corner of the attack panel sits at the
            // bottom-right of the reference screen.
            AttackHUD.DrawOrigin = new Vector2(AttackHUD.DrawRect.Width, AttackHUD.DrawRect.Height);
            AttackHUD.vLocation = ReferenceScreenRes;
            AttackHUD.scale = 1f;

            setupDiceRollingHUD(false);

            // Any held item with an ID above 0 turns item drawing on, and the item's Split value
            // in ItemArray decides whether the split marker is drawn. Pets can turn item drawing
            // on but never the split flag.
            DrawItemsForPlayer = false;
            DrawSplitForPlayer = false;
            //determine if items are drawn
            for (int ic = 0; ic < localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items.Length; ic++)
            {
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[ic].ItemID > 0)
                {
                    DrawItemsForPlayer = true;
                    if (ItemArray.itemsArray[localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[ic].ItemID].Split > 0)
                    {
                        DrawSplitForPlayer = true;
                    }
                }
            }

            //for pet monsters.
            for (int ip = 0; ip < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; ip++)
            {
                if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip] > -1)
                    for (int ic = 0; ic < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.battledata.itemsheld.items.Length; ic++)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ip]].petmonster.battledata.itemsheld.items[ic].ItemID > 0)
                        {
                            DrawItemsForPlayer = true;
                        }
                    }
            }

            DrawItemsForMoneters = false;

            // Monsters whose itemsheld is null are skipped. In PVP the enemy item panel is always
            // drawn.
            for (int im = 0; im < monsters.Length; im++)
            {
                if (monsters[im].battledata.itemsheld != null)
                {
                    for (int ic = 0; ic < monsters[im].battledata.itemsheld.items.Length; ic++)
                    {
                        if (monsters[im].battledata.itemsheld.items[ic].ItemID > 0)
                        {
                            DrawItemsForMoneters = true;
                        }
                    }
                }
            }

            if (PVP_Active)
            {
                DrawItemsForMoneters = true;
            }


            //attackbutton
            ConfirmAttackHighlight = new GameObject();
            ConfirmAttackHighlight.DrawRect = new Rectangle(513, 129, 64, 64);
            ConfirmAttackHighlight.SetDrawOriginToCentre();
            // The highlight is centred on the sword button, so CreateAttackButton must have run
            // first.
            ConfirmAttackHighlight.vLocation = Sword.vLocation;
            ConfirmAttackHighlight.scale = 2.2f;
            ConfirmAttackHighlight.SetColours(false, 0, 0, .5f, 0, 0, .5f, 0);
            ConfirmAttackHighlight.SetAlpha(false, 0, .4f, .4f);

            //reroll
            ReRollButton = new GameObject();
            ReRollButton.DrawtoRectangle = true;
            ReRollButton.DrawRect = new Rectangle(4, 689, 80, 80);
            ReRollButton.DrawOrigin = new Vector2(850, 170);
            ReRollButton.vLocation = ReferenceScreenRes;
            ReRollButton.scale = .7f;

            //sections (over lays)
            GreenFlashing = new GameObject();

            //location of the HUDs
            AttackHudOffset = OffScreenOffset;
            AttackHudTargetOffset = AttackHudOffset;
            DiceHudOffset = OffScreenOffset;
            DiceHudTargetOffset = OffScreenOffset;

            //Banners
            turnbanner = new TurnBanners(GameFont);

            //Points
            dicepoints = new List<DicePoints>();
            // A fixed pool of 20 DicePoints is created once and reused. DrawDicePoints draws the
            // whole pool every frame.
            for (int i = 0; i < 20; i++)
            {
                DicePoints newdiceoncreenpoints = new DicePoints();
                dicepoints.Add(newdiceoncreenpoints);

            }
        }

        /// <summary>
        /// Draws a centred progress bar in three layers: a white frame at alpha 0.5, a black inset
        /// 2px inside it at alpha 0.3, and a goldenrod fill at full alpha.
        /// </summary>
        internal static void DrawObjectiveProgressBar(Vector2 Location, int Width, float scale, float PercentComplete, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            // Example: Width 200 at scale 1 gives a bar 175 wide and 35 high, with its top-left at
            // Location minus (87.5, 17.5). The fill is then 171 × PercentComplete, so 0.5 gives
            // 85.5px.
            float ScaledWidth = Width * scale;
            ScaledWidth -= 25;
            float ScaledHeight = 25 + 10;
            Vector2 vLocation = new Vector2(Location.X - ScaledWidth * 0.5f, Location.Y - ScaledHeight * 0.5f);
            ObjectiveBar.Draw(pointspritebatch, SpriteSheet, vLocation, new Vector2(ScaledWidth, ScaledHeight), 0, true, ObjectiveBar.DrawRect, 0.5f, Color.White);
            ObjectiveBar.Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(2f, 2f), new Vector2(ScaledWidth - 4, ScaledHeight - 4), 0, true, ObjectiveBar.DrawRect, 0.3f, Color.Black);
            // PercentComplete is used as given, so the caller passes a fraction from 0 to 1.
            ObjectiveBar.Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(2f, 2f), new Vector2((ScaledWidth - 4) * PercentComplete, ScaledHeight - 4), 0, true, ObjectiveBar.DrawRect, 1, Color.Goldenrod);
        }


        /// <summary>
        /// Places the attack sword at 83% across and 88% down the reference screen, plus a (1, 8)
        /// nudge. Its highlight sits 16 units higher at scale 2.
        /// </summary>
        public void CreateAttackButton()
        {
            Sword = new GameObject();
            Sword.DrawtoRectangle = true;
            Sword.DrawRect = new Rectangle(227, 118, 15, 15);
            Sword.SetDrawOriginToCentre();
            Sword.vLocation = new Vector2(1 + ReferenceScreenRes.X * 0.83f, 8 + ReferenceScreenRes.Y * 0.88f);
            Sword.scale = 4.1f;

            SwordOverLay = new GameObject();

            AttackButtonHighLight = new GameObject();
            AttackButtonHighLight.DrawRect = new Rectangle(0, 688, 68, 68);
            AttackButtonHighLight.SetDrawOriginToCentre();
            AttackButtonHighLight.vLocation = Sword.vLocation;
            AttackButtonHighLight.vLocation.Y -= 16;
            AttackButtonHighLight.scale = 2f;
            AttackButtonHighLight.SetColours(false, 0, 0, .5f, 0, 0, .5f, 0);
            AttackButtonHighLight.SetAlpha(false, 0, 1f, 1f);

        }
        /// <summary>
        /// Places the roll-all button relative to the attack highlight, which means it depends on
        /// CreateAttackButton having run first.
        /// </summary>
        public void CreateRollAllButton()
        {
            RollAllButton = new GameObject();
            RollAllButton.DrawRect = new Rectangle(0, 688, 68, 68);
            RollAllButton.SetDrawOriginToCentre();
            RollAllButton.vLocation = AttackButtonHighLight.vLocation + new Vector2(122, -34);
            RollAllButton.SetColours(false, 0, 0, .5f, 0, 0, .5f, 0);
            RollAllButton.SetAlpha(false, 0, 1f, 1f);
        }



        /// <summary>
        /// The menu variant moves the HUD up from its current position, so each call with true
        /// moves it up again.
        /// </summary>
        public void setupDiceRollingHUD(bool SetUpForMenu)
        {
            DiceRollingHUD.SetDiceRollingHUDClr(true, false);
            if (SetUpForMenu)
            {
                DiceRollingHUD.vLocation.Y -= HeroCustomizationDiceHudOffset;
                DiceRollingHUD.SetDiceRollingHUDClr(true, true);
            }
        }

        /// <summary>
        /// Play the bonus sound for a double.
        /// </summary>
        public void SetBonusHUDString(DicePointsType dicebonustype)
        {
            // Only the Double bonus type plays the InGameDouble sound; every other type plays
            // nothing.
            bool PlaySoundForToliet = false;
            if (dicebonustype == DicePointsType.Double)
            {
                PlaySoundForToliet = true;
            }
            else if (dicebonustype == DicePointsType.Double)
            {
                PlaySoundForToliet = true;
            }
            else if (dicebonustype == DicePointsType.Double)
            {
                PlaySoundForToliet = true;
            }

            if (PlaySoundForToliet)
            {
                PlaySpecificSoundEffect(SoundEffectType.InGameDouble);
            }
        }



        /// <summary>
        /// Per-frame HUD update: button colours and taps, enemy selection, sword colour cycling,
        /// offset lerps, turn banners, the possible monster-catcher offer, and the HUD frame.
        /// </summary>
        public void UpdateHUD(SpriteFont GameFont)
        {

            UpdateHUDButtonColours();

            //detach Dice Rolling HUD conditions
            if (DiceHudOffset.Y < OffScreenOffset.Y - 15)
            {
                DiceRolling = true;
            }

            //detach Attack HUD conditions
            if (AttackHudOffset.Y < OffScreenOffset.Y - 15)
            {
                DiceRolling = false;
            }

            // Button taps are handled only during the player's turn, and enemy selection is
            // skipped in treasure rooms.
            if (PlayerTakingTurn)
            {
                UpdateHUDButtonTaps(true, true);
            }

            if (!TreasureRoomActiveNow)
            {
                SetIsEnemySelected();
            }

            Sword.UpdateColours(DeltaTime);
            SwordOverLay.ColourCycle(0.2f, 1f, 1, 1, 0, 0, 0);
            SwordOverLay.UpdateColours(DeltaTime);

            UpdateLerps();

            // The monster-catcher offer is considered only when UpdateTurnBanners returns true and
            // no popup, boss, treasure, story or SoldeTix screen is active.
            if (turnbanner.UpdateTurnBanners(DeltaTime, MultiTouchTapArray, GameFont) && !InGamePremiumPurchase.PremiumPopUpActive && !BossActiveNow && !TreasureRoomActiveNow && !StoryRoomActiveNow && !SoldeTixActive)
            {
                bool activateiapbutton = false;

                int NumberOfMosnters = 0;

                for (int i=0; i < monsters.Length; i++)
                {
                    if (!monsters[i].Dead)
                    {
                        NumberOfMosnters++;
                    }
                }
                
                // With at most one living monster, no offer is made during PlayerAttack or
                // PlayerRoundOverUpdateUntilReady. For example, three monsters with one alive in
                // PlayerDiceRolling, catcher inactive, gets the offer. With more monsters alive,
                // only an already active catcher blocks it.
                if (NumberOfMosnters <= 1)
                {
                    if (gameroundstate == GameRoundState.PlayerAttack || gameroundstate == GameRoundState.PlayerRoundOverUpdateUntilReady)
                    {
                        activateiapbutton = false;
                    }
                    else if (!Player.ShopItems_MonsterCatcherActive)
                    {
                        activateiapbutton = true;
                    }
                }
                else
                {
                    if (!Player.ShopItems_MonsterCatcherActive)
                    {
                        activateiapbutton = true;
                    }
                }

                // An open IAP viewer or a catcher round already activated always vetoes the offer.
                if (IAP_OverLayController.IAPViewerActive || MonsterCatcherRoundHasBeenActivated)
                {
                    activateiapbutton = false;
                }

                if (activateiapbutton)
                {
                    // The current round state is saved before switching, so the purchase flow can
                    // restore it.
                    InGamePremiumPurchase.previousgamestate = gameroundstate;
                    gameroundstate = GameRoundState.ActivateInGamePremiumPurchaseSetUp;
                    InGamePremiumPurchase.EnableBuyMonsterCatcher();
                }
            }
            HUDFrame.UpdateHudFrame(DeltaTime);
        }

        /// <summary>
        /// Each HUD offset is eased toward its target only while the two differ, and each uses its
        /// own lerp timer.
        /// </summary>
        public void UpdateLerps()
        {
            if (DiceHudTargetOffset != DiceHudOffset)
            { MathStuff.LerpVector(DeltaTime, 0.3f, 0.3f, ref DiceHUDLerpTimer, DiceHudTargetOffset, ref DiceHudOffset); }
            if (AttackHudOffset != AttackHudTargetOffset)
            { MathStuff.LerpVector(DeltaTime, 0.3f, 0.3f, ref AttackHuDLerpTimer, AttackHudTargetOffset, ref AttackHudOffset); }
        }

        public void DrawDicePoints()
        {
            foreach (DicePoints dicepoint in dicepoints)
            {
                dicepoint.DrawDicePoints(pointspritebatchtoplayer, GameFont, SpriteSheet);
            }
        }

        public void DrawHud()
        {

            // Turn banners are hidden during the phoenix, premium and story popups, in treasure
            // rooms, and while the player is dying from poison. The HUD frame, page 1 and the dice
            // points are always drawn.
            if (!TreasureRoomActiveNow && !PheonixUpPopUpButton.PhoenixPopUpActive && !StoryRoomActiveNow && gameroundstate != GameRoundState.PlayerDeadFromPoisonSetUp && gameroundstate != GameRoundState.PlayerDeadFromPoison && !InGamePremiumPurchase.PremiumPopUpActive && !InGamePremiumPurchase.PremiumPopUpActive)
            {
                turnbanner.DrawTurnBanners(pointspritebatchtoplayer, HUDSheet, GameFont, SpriteSheet, TreasureRoomActiveNow);
            }

            HUDFrame.Draw(pointspritebatch, HUDSheet, HUDFrame.vLocation, new Vector2(HUDFrame.scale, HUDFrame.scale), 0, true, HUDFrame.DrawRect, HUDFrame.fAlpha, HUDFrame.GetColour());

            DrawHUD_Page1();
            DrawDicePoints();

        }

        /// <summary>
        /// The parameter hides the field of the same name. During the player's turn it draws the
        /// items of the selected hero if that hero is acting, and otherwise those of each assigned
        /// pet that is acting.
        /// </summary>
        private void DrawItemsForGameHUD(Vector2 EnemyTurnOffSet)
        {
            if (PlayerTakingTurn)
            {
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow)
                {
                    if (DrawItemsForPlayer)
                    {
                        localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.DrawItems(pointspritebatchtoplayer, SpriteSheet, EnemyTurnOffSet + DiceHudOffset);
                    }
                }
                else
                {
                    if (DrawItemsForPlayer)
                    {
                        for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                        {
                            if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                            {
                                if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow)
                                {
                                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.itemsheld.DrawItems(pointspritebatchtoplayer, SpriteSheet, EnemyTurnOffSet + DiceHudOffset);
                                }
                            }
                        }
                    }

                }
            }
            else
            {
                // On the enemy turn it draws the items of every monster flagged Attacking, gated
                // by DrawItemsForMoneters from initializeHUD.
                if (DrawItemsForMoneters)
                {

                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (monsters[i].Attacking)
                        {
                            monsters[i].battledata.itemsheld.DrawItems(pointspritebatchtoplayer, SpriteSheet, EnemyTurnOffSet + DiceHudOffset);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the attack-points text, or a "tap the dice" prompt, at 76% of the screen height.
        /// The prompt is white on the player's turn, and red is the colour chosen on the enemy
        /// turn.
        /// </summary>
        private void DrawHUD_Page1_DiceArea(Vector2 EnemyTurnOffSet)
        {

            float ReferenceLocationOfClickOrRollPoints = 0.76f;

            Color TapColour = Color.Red;
            if (PlayerTakingTurn)
            {
                TapColour = Color.White;
            }

            if (!PlayerTakingTurn)
            {
                // On the enemy turn the current attack points are always drawn with the true flag.
                if ((CurrentAttackValue < 1 && CurrentPoisonAttackValue < 1 && CurrentHealthBonusValue < 1))
                {
                    DrawCurrentAttackPoints(ReferenceLocationOfClickOrRollPoints, true);
                }
                else
                {
                    DrawCurrentAttackPoints(ReferenceLocationOfClickOrRollPoints, true);
                }
            }
            else
            {
                // These tutorial modes leave this area empty on the player's turn.
                if (tutorialmode == ActiveTutorialMode.StopTheDice || tutorialmode == ActiveTutorialMode.CaptureTheMonsters03 || tutorialmode == ActiveTutorialMode.CaptureTheMonsters04 || tutorialmode == ActiveTutorialMode.CaptureMonsters2)
                {

                }
                else
                {
                    if (!RollComplete)
                    {
                        // Before the roll completes, nothing is drawn while the round is in any AI
                        // state.
                        if (gameroundstate != GameRoundState.AIAttacking && gameroundstate != GameRoundState.AIAttackingSetUp
                            &&
                           gameroundstate != GameRoundState.AIDiceRolling
                           &&
                           gameroundstate != GameRoundState.AITurnSetUp)
                        {
                            bool DrawWithGDropShadow = true;

                            // The prompt shows only when attack, health-bonus and poison values
                            // are all below 1. It is fully opaque when the attack value is exactly
                            // 0 and at half alpha otherwise, so an attack value of -1 gives 0.5.
                            if (CurrentAttackValue < 1 && CurrentHealthBonusValue < 1 && CurrentPoisonAttackValue < 1)
                            {
                                float PercenAlpha = 0.5f;
                                if (CurrentAttackValue == 0)
                                {
                                    PercenAlpha = 1;
                                }

                                TextFunctions.DrawTextWithDropShadow(AllGameText.GameHUD_TapTheDice, 4 * ScreenRationReductionMultiplier.Y, EnemyTurnOffSet + DiceHudOffset + new Vector2(ReferenceScreenRes.X * .04f, ReferenceScreenRes.Y * ReferenceLocationOfClickOrRollPoints), TapColour, PercenAlpha, GameFont, pointspritebatch, ReferenceScreenRes, DrawWithGDropShadow, false);
                            }
                            else
                            {

                                DrawCurrentAttackPoints(ReferenceLocationOfClickOrRollPoints, false);
                            }
                        }
                    }
                    else
                    {
                        //Draw the remaining values
                        if (CurrentAttackValue > 0 || CurrentHealthBonusValue > 0 || CurrentPoisonAttackValue > 0)
                        {
                            DrawCurrentAttackPoints(ReferenceLocationOfClickOrRollPoints, false);
                        }
                    }
                }
            }
        }


        #endregion
    }
}

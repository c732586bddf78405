/*
 * Drives the fuse screen's confirm button and a reusable fusion visual effect. FuseButtons creates
 * its button on the first valid monster selection. Each later valid selection calls
 * LerpOffForNewButton and flags a rebuild. UpdateDNAButton then waits for the button to reach its
 * target location and rebuilds it through ActivateButton. ActivateButton picks boost-rank or
 * absorb-DNA wording, or a disabled error state, from the selected pet's rank, its level cap and
 * whether the held monster matches the selection. FuseEffect is reused through
 * StartNewFusionEffect, waits out an optional delay, and deactivates once its alpha reaches zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro
{
    class FuseButtons
    {
        CharacterSelect_OKButton_NonStatic button;

        /// <summary>
        /// -10 means nothing is selected yet. When the button is rebuilt, this is compared with the
        /// held monster's ID to decide IsSameMonsterType.
        /// </summary>
        int MonsterIDThatWasSelected;

        /// <summary>
        /// Set by a valid selection and cleared by ActivateButton. While it is true,
        /// UpdateDNAButton watches for the button to reach its target location.
        /// </summary>
        bool LerpingOffScreen;


      

        public FuseButtons()
        {
            MonsterIDThatWasSelected = -10;
        }


        /// <summary>
        /// Replaces any existing button with a fresh one at (824, 460). The pet is read through
        /// CharacterSelect.SelectedPetMonsterControllerID, so that ID must already point at the pet
        /// being fused.
        /// </summary>
        public void ActivateButton(bool IsSameMonsterType, Player localplayer, int SelectedlocalplayerID)
        {
            LerpingOffScreen = false;


            button = new CharacterSelect_OKButton_NonStatic();
            button.ActivateNewButton(localplayer, new Vector2(824,460));


            // Rank 4 counts as the maximum here, and the level cap depends on the rank. So a
            // rank-2 pet at its rank-2 cap can still boost rank with a same-type monster, but
            // cannot absorb DNA.
            int MaxRank = 4;
            int CurrentRank = localplayer.heroes[SelectedlocalplayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.Rank_WorstZero_S5;
            int CurrentLevel = localplayer.heroes[SelectedlocalplayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel;

            // A level above the cap, or a rank above 4, matches no branch and leaves the new
            // button's default text and enabled state.
            if (CurrentLevel == GameBalancing_LevelCap.GetLevelCap(CurrentRank))
            {
                if (CurrentRank == MaxRank)
                {
                    button.OKButton.enabled = false;
                    button.OKButton.GoldenFlashingText = true;
                    button.OKButton.SetToError();
                    button.OKButton.SetButtonText(true, "Monster Is", "Fully Maxed");
                }
                else if (CurrentRank < MaxRank)
                {
                    if (IsSameMonsterType)
                    {
                        button.OKButton.SetButtonText(true, AllGameText.FuseButton_Boost, AllGameText.FuseButton_Rank);
                    }
                    else
                    {
                        button.OKButton.SetButtonText(true, "Level", "Is At Max" );
                        button.OKButton.enabled = false;
                        button.OKButton.GoldenFlashingText = true;
                        button.OKButton.SetToError();
                    }
                }
            }
            else if (CurrentLevel < GameBalancing_LevelCap.GetLevelCap(CurrentRank))
            {
                // Below the level cap at maximum rank, only absorbing a different type is allowed;
                // a same-type fuse is disabled.
                if (CurrentRank == MaxRank)
                {
                    if (IsSameMonsterType)
                    {
                        button.OKButton.SetButtonText(true, "Rank", "Is At Max");
                        button.OKButton.enabled = false;
                        button.OKButton.GoldenFlashingText = true;
                        button.OKButton.SetToError();
                    }
                    else
                    {
                        button.OKButton.SetButtonText(true, AllGameText.FuseButton_Absorb, AllGameText.FuseButton_DNA);
                    }
                }
                else if (CurrentRank < MaxRank)
                {
                    if (IsSameMonsterType)
                    {
                        button.OKButton.SetButtonText(true, AllGameText.FuseButton_Boost, AllGameText.FuseButton_Rank);
                    }
                    else
                    {
                        button.OKButton.SetButtonText(true, AllGameText.FuseButton_Absorb, AllGameText.FuseButton_DNA);
                    }
                }
            }


            // Applied after every branch, so every state gets the multiplier of 3, the 1.2x scale
            // and the 40-wide draw rectangle.
            button.OKButton.LerpSpeedMultiplier = 3;
            button.OKButton.scale *= 1.2f;
            button.OKButton.DrawRect.Width = 40;

        }
        /// <summary>
        /// Returns true on a frame where the button reports a press, and plays the confirm sound
        /// then. Before the first valid selection, button is null and no press can be reported.
        /// </summary>
        public bool UpdateDNAButton(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, int IDOfHeldMonster, int SelectedlocalplayerID)
        {

            bool myreturn = false;
            if (button != null)
            {
                myreturn = button.UpdateOKButton(MultiTouchTapArray, DeltaTime);
            }

            if (LerpingOffScreen)
            {
                // Exact vector equality: the rebuild waits until vLocation equals
                // ActiveTargetLocation. ActivateButton then clears LerpingOffScreen, so the
                // rebuild happens once per selection.
                if (button.OKButton.vLocation == button.OKButton.ActiveTargetLocation)
                {
                    ActivateButton(IDOfHeldMonster == MonsterIDThatWasSelected, localplayer, SelectedlocalplayerID);
                }
            }

            if (myreturn)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
            }



            return myreturn;
        }


        public void NewMonsterSelected(int _MonsterIDThatWasSelected, Player localplayer, int SelectedlocalplayerID)
        {
            // The first valid selection creates the button. Before that, button is null, so a
            // first call with ID -1 or below has nothing to slide off.
            if (button == null && _MonsterIDThatWasSelected > -1)
            {
                ActivateButton(false, localplayer, SelectedlocalplayerID);
            }


            // IDs of -1 or below mean deselection: the button slides off and LerpingOffScreen is
            // not set here.
            if (_MonsterIDThatWasSelected <= -1)
            {
                if (button != null)
                {
                    button.LerpOffForNewButton(true);
                    button.OKButton.LerpSpeedMultiplier = 3;
                }
            }
            else
            {
                // button is non-null here, because the block above creates it for any valid ID.
                button.LerpOffForNewButton(false);
                button.OKButton.LerpSpeedMultiplier = 3;

                LerpingOffScreen = true;
            }


            // Stored last, so the pending rebuild compares the held monster with this newest
            // selection.
            MonsterIDThatWasSelected = _MonsterIDThatWasSelected;
        }


        /// <summary>
        /// Slides the button off with multiplier 1 and does not flag a rebuild.
        /// </summary>
        public void LerpOffSCreen()
        {
            if (button != null)
            {
                button.LerpOffForNewButton(true);
                button.OKButton.LerpSpeedMultiplier = 1;
            }
        }

        public void DrawDNAButton(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
        {
            if (button != null)
            {
                button.DrawOKButton(pointspritebatch, SpriteSheet, GameFont,Offset);
            }

        }
    }

    /// <summary>
    /// Grows and fades after an optional delay. Its scale follows lerper once the delay has run
    /// out.
    /// </summary>
    class FuseEffect : GameObject
    {
        SmartObject DNAMonster;
        bool RankUp;
        public float Delay;

        LerpHandler_Float lerper;

        public FuseEffect()
        {
            bActive = false;

        }


        /// <summary>
        /// Returns true only when this instance was idle and has now started. A busy instance
        /// ignores the call, so callers can try each one in turn.
        /// </summary>
        public bool StartNewFusionEffect(bool _RankUp, float DelayForSpawn)
        {
            bool StartNewObject = false;

            if (!this.bActive)
            {
                this.bActive = true;
                StartNewObject = true;
                RankUp = _RankUp;
                this.LaunchEffect(DelayForSpawn);
            }

            return StartNewObject;
        }


        public void UpdateFusionEffect(float DeltaTime)
        {
            if (this.bActive)
            {

                // Delay keeps falling below zero after it expires; only its sign is checked.
                this.Delay -= DeltaTime;

                if (this.Delay <= 0)
                {

                    this.UpdateColours(DeltaTime);
                    {
                        this.lerper.UpdateLerpHandler(DeltaTime);
                        this.scale = this.lerper.Value;

                    }

                    // Exact zero test: deactivation depends on UpdateColours bringing fAlpha
                    // exactly to 0.
                    if (this.fAlpha == 0)
                    {
                        bActive = false;
                    }
                }
            }



        }

        private void LaunchEffect(float DelayForSpawn)
        {
            this.Delay = DelayForSpawn;

            // The two variants differ only in the numbers passed: 0.2 and 3 for a rank-up, 0.4 and
            // 2 otherwise.
            if (RankUp)
            {
                this.SetAlpha(false, 0.2f, 1f, 0f);

                this.lerper = new LerpHandler_Float();
                this.lerper.SetLerp(true, 3f, 1f, 2f);
            }
            else
            {
                this.SetAlpha(false, 0.4f, 1f, 0f);
                this.lerper = new LerpHandler_Float();
                this.lerper.SetLerp(true, 2, 1f, 2f);
            }
        }
    }
}

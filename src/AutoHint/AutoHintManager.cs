/*
 * Drives the hint button shown on level select and owns the HintChecker that builds the hint list.
 * The button slides in only when the checker reports a major upgrade. It is pushed off-screen
 * whenever the select screen leaves level select. A tap on it, accepted only once it has nearly
 * arrived, switches the overlay to AutoHintSetUp. For that overlay it also passes the page index
 * and drawing calls through to the checker. SetUpAutoHintManager must run before any other method.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.AutoHint {
    internal class AutoHintManager   {
        private AutoHint_Button autohintbtn;
        public HintChecker hintchecker;
        /// <summary>
        /// Off-screen X offset; the button rests here when hidden and slides between here and 0.
        /// </summary>
        private static float offscreenlocation = -200f;
        private LerpHandler_Float lerper;
        private bool Exiting_ToShowPowerHint;
        public int NumberOfEntries;
        public int NumberOfMajorEntries;
        public AutoHintManager() {
        }
        public void SetUpAutoHintManager(Player localplayer, SpriteFont GameFont, bool IncludeAllCharacters) {
            this.NumberOfMajorEntries = 0;
            this.NumberOfEntries = 0;        
            this.autohintbtn = new AutoHint_Button();
            this.hintchecker = new HintChecker();
            this.hintchecker.SetUpNewHintList(localplayer, IncludeAllCharacters);
            this.Exiting_ToShowPowerHint = false;
            this.autohintbtn.SetUpAutoHintButton(localplayer);
            this.autohintbtn.scale = 4f;
            this.autohintbtn.vLocation = new Vector2(115, 455);
            if (this.hintchecker.HasSOmetingMajorToUpgrade) {
                this.lerper = new LerpHandler_Float();
                // Slides the button in from -200 to 0.
                this.lerper.SetLerp(true, 0f, AutoHintManager.offscreenlocation, 1f);
                this.NumberOfMajorEntries = this.hintchecker.NumberofMajorEntries;
            } else {
                this.lerper = new LerpHandler_Float();
                // Start and target are both -200, so the button stays hidden, and bActive false
                // keeps its update from animating or taking taps.
                this.lerper.SetLerp(true, AutoHintManager.offscreenlocation, AutoHintManager.offscreenlocation, 2f);
                this.autohintbtn.bActive = false;
            }
        }
        public void Cancel() {
        }
        public void UpdateAutoHintManager(float DeltaTime, Vector2[] MultiTouchTapArray) {
            if(CharacterSelect.characterSelectScreenMode != CharacterSlectScreenMode.LevelSelect ) {
                // Comparing the target first means the off-screen lerp is set once, not restarted
                // every frame.
                if(this.lerper.TargetValue != AutoHintManager.offscreenlocation) {
                    this.lerper.SetLerp(false, AutoHintManager.offscreenlocation, AutoHintManager.offscreenlocation, 2f);
                }
            }
            this.lerper.UpdateLerpHandler(DeltaTime);
            bool ReadyToExitToShowPowerHint = this.autohintbtn.UpdateAUtoHintButton(DeltaTime, MultiTouchTapArray, new Vector2(this.lerper.Value, 0f));
            // A tap counts only while the button is heading in and within 50 of 0, e.g. an offset
            // of -40 is accepted but -60 is not.
            if(ReadyToExitToShowPowerHint && !this.Exiting_ToShowPowerHint && this.lerper.TargetValue == 0f && System.Math.Abs(this.lerper.Value) < 50f) {
                Game1.overlaymode = OverlayMode.AutoHintSetUp;
                // Sending the button back off-screen also makes the target no longer 0, so a
                // second tap cannot trigger this again.
                this.lerper.SetLerp(false, AutoHintManager.offscreenlocation, 0f, 4f);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
            }

        }
        public void DrawAutoHintManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet) {          
            this.autohintbtn.DrawAutoHintButton(pointspritebatch, SpriteSheet, new Vector2(this.lerper.Value, 0f));
        }
        public void SetUpEntryView() {
            this.hintchecker.SetUpForOverlayView();
        }
        /// <summary>
        /// Returns the page index as changed by the checker, so the caller must store it.
        /// </summary>
        public int UpdateHintEntry(float DeltaTime, int Index, Vector2[] MultiTouchTapArray) {
            Index = this.hintchecker.UpdateEntry(DeltaTime, Index, MultiTouchTapArray);
            return Index;
        }
        public void DrawAutoHintEntry(int Index, Vector2 Offset, SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D SpriteSheet) {
            this.hintchecker.DrawEntry(Index, GameFont, pointspritebatch, SpriteSheet, Offset);
        }
    }
}

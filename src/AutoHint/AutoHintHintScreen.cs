/*
 * Runs the hint overlay: an OK button, an animated hint button, a text box with a randomly chosen
 * line, and the hint entry pages held by an AutoHintManager. SetUpAutoHintScreen must run first,
 * since it creates every object the other methods use. Each update reads the OK button and the
 * back button. The first press that lands in an AutoHint overlay mode starts an exit that slides
 * each part away with its own lerp. Draw applies those lerp values as offsets, and the current
 * page index makes a round trip through the manager every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.AutoHint {
    internal class AutoHintHintScreen {
        private AutoHintManager hintmanager;
        private CharacterSelect_OKButton_NonStatic okbutton;
        private AutoHint_Button autohintbutton;
        private bool Exiting;
        private LerpHandler_Float lerper;
        private AutoHint_TextManager hintdialogue;
        /// <summary>
        /// Start offset for the hint button: it slides in from X -300 to 0 and goes back there on
        /// exit.
        /// </summary>
        private static float OffScreenLocation = -300f;
        /// <summary>
        /// Which page of hint entries is shown; it is passed down and returned changed by the
        /// manager's update.
        /// </summary>
        private int HintPage;
        private LerpHandler_Float ExitLerperDown;
        private LerpHandler_Float ExitLerperUpwards;
        public AutoHintHintScreen() {
        }
        public void SetUpAutoHintScreen(Player localplayer, SpriteFont GameFont) {
            HintPage = 0;
            this.hintmanager = new AutoHintManager();
            // The town-view flag decides whether the hint list includes all characters.
            this.hintmanager.SetUpAutoHintManager(localplayer, GameFont, WorldMap.ViewingOverWorldTown);
            this.okbutton = new CharacterSelect_OKButton_NonStatic();
            this.okbutton.ActivateNewButton(localplayer);
            this.autohintbutton = new AutoHint_Button();
            this.autohintbutton.SetUpAutoHintButton(localplayer);
            this.autohintbutton.scale = Game1.PixelScale;
            this.autohintbutton.vLocation = new Vector2(200f, 300f);
            this.autohintbutton.DoNotDrawFrame = true;
            this.lerper = new LerpHandler_Float();
            // In every SetLerp call shown here, the second value is the target and the third is
            // the start. This one slides from -300 to 0.
            this.lerper.SetLerp(true, 0f, AutoHintHintScreen.OffScreenLocation, 2f);
            this.hintdialogue = new AutoHint_TextManager();
            this.hintdialogue.SetupText(GameFont);
            // Must follow SetUpAutoHintManager, which creates the hint checker this prepares.
            this.hintmanager.SetUpEntryView();
            this.ExitLerperDown = new LerpHandler_Float();
            this.ExitLerperUpwards = new LerpHandler_Float();
        }
        public void UpdateAutoHintScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer) {
            bool flag = false;
            flag = this.okbutton.UpdateOKButton(MultiTouchTapArray, DeltaTime);
            if(localplayer.playerinput.BackbuttonPressed) {
                // A back press replaces the OK result with whatever canPressBackButton returns, so
                // the OK button's answer is dropped on that frame.
                flag = TestButton.canPressBackButton(this.okbutton);
            }
            // In either AutoHint or AutoHintSetUp mode this branch runs only when a press
            // was made.
            if (flag && (Game1.overlaymode == OverlayMode.AutoHint || Game1.overlaymode == OverlayMode.AutoHintSetUp)) {
                // The back press is cleared only when it is acted on here, so it is not seen again
                // on later frames.
                localplayer.playerinput.BackbuttonPressed = false;
                // Exiting guards the exit set-up, so extra presses during the slide-out restart
                // nothing.
                if (!this.Exiting) {
                    this.Exiting = true;
                    Game1.OverlayExiting = true;
                    this.lerper.SetLerp(false, AutoHintHintScreen.OffScreenLocation, 0f, 3f);
                    this.okbutton.LerpOffForNewButton(true);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    this.ExitLerperDown = new LerpHandler_Float();
                    // Entries slide 500 down and the text slides 800 sideways, each starting from
                    // 0.
                    this.ExitLerperDown.SetLerp(false, 500f, 0f, 4f);
                    this.ExitLerperUpwards.SetLerp(false, 800f,0f, 3f);
                    CharacterSelect.ForceCeckNewZangief = true;
                }
            }
            this.lerper.UpdateLerpHandler(DeltaTime);
            this.ExitLerperDown.UpdateLerpHandler(DeltaTime);
            this.ExitLerperUpwards.UpdateLerpHandler(DeltaTime);
            this.autohintbutton.UpdateAUtoHintButton(DeltaTime, MultiTouchTapArray, Vector2.Zero);
            this.hintdialogue.UpdateAutointText(DeltaTime);
            // The page index comes back from the hint checker, which may change it in response to
            // taps.
            this.HintPage = this.hintmanager.UpdateHintEntry(DeltaTime, this.HintPage, MultiTouchTapArray);
        }
        public void DrawAutoHintScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet) {
            this.okbutton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
            this.autohintbutton.DrawAutoHintButton(pointspritebatch, SpriteSheet, new Vector2(this.lerper.Value, 0f));
            // The "Upwards" lerp moves the text along X, not Y.
            this.hintdialogue.DrawAutoHintText(pointspritebatch, GameFont, HUDSheet, new Vector2(this.ExitLerperUpwards.Value, 0f));
            this.hintmanager.DrawAutoHintEntry(this.HintPage, new Vector2(0f, this.ExitLerperDown.Value), GameFont, pointspritebatch, SpriteSheet);
        }
    }
}

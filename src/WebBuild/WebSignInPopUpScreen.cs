/*
 * Runs a full-screen prompt that offers Sign In or Guest over a scrolling background, with a
 * character sliding in. Each update advances the lerps, the background, the text box and both
 * buttons. Clicks count only when the button lerp is at zero, the screen has been open for more
 * than one second and no exit has started. Guest starts a screen fade and sets the next game state
 * to MenuSetUp. Sign In asks the Unity XNAEntry object to show a login prompt, and from the third
 * press on it swaps the text for a troubleshooting message. A detected sign-in triggers the same
 * fade and state change once.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.WebBuild
{
    class WebSignInPopUpScreen
    {
        public PrilaTro.ShopInterirors.ShopTextBox shopinfobox;
        FramedButton SignOnButton;
        FramedButton CancelButton;

        /// <summary>
        /// Its value offsets both buttons vertically when drawn, and it must equal zero for clicks
        /// to count.
        /// </summary>
        LerpHandler_Float lerper;
        LerpHandler_Float KongLerper;
        /// <summary>
        /// Seconds since the screen opened; clicks are ignored until this passes one second.
        /// </summary>
        float ScreenTimer;
        bool Exiting;
        ScrollingBackground scrolllingBG;
        GameObject KongAnt;
        /// <summary>
        /// Kept because the update has no font parameter but must rebuild the text box with a new
        /// message.
        /// </summary>
        Microsoft.Xna.Framework.Graphics.SpriteFont ref_GameFont;
        /// <summary>
        /// Counts Sign In presses. On the third press and on every press after it, the text box is
        /// rebuilt with the fallback message.
        /// </summary>
        int numTimesSignInButtonClicked;

        public WebSignInPopUpScreen(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Player localplayer)
        {
            scrolllingBG = new ScrollingBackground(Game1.Rnd);
            Exiting = false;
            ScreenTimer = 0;
            lerper = new LerpHandler_Float();
            KongLerper = new LerpHandler_Float();
            // Its value is added to the character's X position in the draw call.
            KongLerper.SetLerp(true, 0, -1024, 3);
            ref_GameFont = GameFont;

            shopinfobox = new PrilaTro.ShopInterirors.ShopTextBox(GameFont, "To get the best from this game, you will need a Sollenex account! Or if you insist, you may play as a guest...", false);

            SignOnButton = new FramedButton(ButtonResult.GoBack, new Vector2(612, 650), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, false, true, false, false, localplayer);
            SignOnButton.SetToAlternateButtonSize(2);
            SignOnButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            SignOnButton.SetButtonText(false, "Sign In", " ");
            SignOnButton.SetButtonType(true);
            SignOnButton.SetToGreen();
            SignOnButton.GoldenFlashingText = true;

            CancelButton = new FramedButton(ButtonResult.GoBack, new Vector2(412, 650), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, false, true, false, false, localplayer);
            CancelButton.SetToAlternateButtonSize(2);
            CancelButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            CancelButton.SetButtonText(false, "Guest", " ");
            CancelButton.SetButtonType(true);
            CancelButton.SetToError();
            CancelButton.enabled = true;
            CancelButton.GoldenFlashingText = false;
            CancelButton.GoldenFlashingText = true;

            KongAnt = new GameObject();
            KongAnt.DrawRect = CharacterRectangles.KongAnts;
            KongAnt.scale = 8;
            KongAnt.vLocation = new Vector2(512, 500);
            KongAnt.SetDrawOriginToCentre();
            // A centred X origin with Y set to the full height puts the origin at the bottom
            // centre, so vLocation marks where the sprite's base sits.
            KongAnt.DrawOrigin.Y = KongAnt.DrawRect.Height;

            scrolllingBG.SetAlpha(false, 0, 0.3f, 0.3f);
        }
        public void UpdateWebSignInPopUpScreen(float DeltaTime, Vector2[] MultiTouchTapArray,
        Player localplayer, Game1 Game1Instance)
        {
            KongLerper.UpdateLerpHandler(DeltaTime);
            scrolllingBG.UpdateScrollingBackGround(DeltaTime);


            ScreenTimer += DeltaTime;

            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

            lerper.UpdateLerpHandler(DeltaTime);
            // Both buttons update on every frame, before the gate below, so their own state keeps
            // advancing even while clicks are ignored.
            bool CancelClick = CancelButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            bool SingInClick = SignOnButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            // This gate blocks clicks during the first second, while the button lerp is off zero,
            // and after an exit has begun.
            if (lerper.Value == 0 && !Exiting && ScreenTimer > 1f)
            {
                if (CancelClick)
                {

                    Game1Instance.screenfade.BeginFade(true);
                     Exiting = true;
                     Game1.nextgamestate = GameState.MenuSetUp;
                }
                else if (SingInClick)
                {
                    numTimesSignInButtonClicked++;

                    if (numTimesSignInButtonClicked > 2)
                    {
                        shopinfobox =
   new PrilaTro.ShopInterirors.ShopTextBox(ref_GameFont, "It appears that something went wrong with the sign-in! ~~Try signing in from the Sign-in tab to the right or at the top of this web page.", false);
                   
                    }
                    // Looks up the Unity scene object by name on each press and asks its XNAEntry
                    // component to show the login prompt. The check below picks up the finished
                    // sign-in.
                    UnityEngine.GameObject.Find("XNAEntry").GetComponent<XNAEntry>().PromptLogin();
                }
            }
            // This check sits outside the click gate, so a sign-in that completes at any time
            // leaves the screen, even during the first second. The Exiting flag keeps the fade and
            // the state change from repeating.
            if (SignInController.mInstance.mIsSignInToSollenex)
            {
                if (!Exiting)
                {
                    Game1Instance.screenfade.BeginFade(true);
                    Exiting = true;
                    Game1.nextgamestate = GameState.MenuSetUp;
                }
            }
        }
        public void DrawWebSignInPopUpScreen(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet)
        {
            // Parts are drawn back to front: background, character, text box, then the buttons on
            // top.
            scrolllingBG.DrawScrollingBackGround(pointspritebatchtoplayer, SpriteSheet);

            KongAnt.Draw(pointspritebatchtoplayer, SpriteSheet, KongAnt.vLocation + new Vector2(KongLerper.Value, 0), KongAnt.scale, 0, true);
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, 0), HUDSheet);
            CancelButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(0, lerper.Value));
            SignOnButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(0, lerper.Value));
        }
    }
}

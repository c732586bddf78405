/*
 * Wraps one framed go-back button at (830, 550), labelled with the info text. It passes update and
 * draw calls through and reports taps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro
{
    class LocationsButton
    {

        FramedButton Back_OKButton;

        /// <summary>
        /// The button is built once here, so update and draw only ever see this single instance.
        /// </summary>
        public LocationsButton(Player localplayer)
        {

            Back_OKButton = new FramedButton(ButtonResult.GoBack, new Vector2(830, 550), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, false, localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, AllGameText.Button_Info, string.Empty);


            Back_OKButton.SetButtonType(false);
            Back_OKButton.SetButtonType(true);


        }

        public void LerpOff()
        {
            this.Back_OKButton.LerpOffScreen();
        }



        /// <summary>
        /// Returns true only on frames where the wrapped button reports a tap.
        /// </summary>
        public bool UpdateLocationsButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool returnvalue = false;

            if (Back_OKButton != null)
            {
                returnvalue = Back_OKButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            }




            return returnvalue;
        }


        public void DrawLocationsButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (Back_OKButton != null)
            {
                // The same sprite batch and sprite sheet fill both of DrawButton's batch and
                // texture slots.
                Back_OKButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset);
            }

        }
    }
}

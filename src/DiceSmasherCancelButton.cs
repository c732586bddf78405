using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The cancel (back) button of the dice smasher screens, also used by the error and sign-in
    /// screens: it slides on from the side to the bottom left and reports a tap once it is in place.
    /// </summary>
    public class DiceSmasherCancelButton
    {
        internal FramedButton BackButton;

        public void SetUpBackButton(Player localplayer)
        {
            BackButton = new FramedButton(ButtonResult.GoBack, new Vector2(100, 690), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, true, localplayer);
            BackButton.SetToAlternateButtonSize(2);
            BackButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            BackButton.SetButtonText(false, AllGameText.Menu_Back, string.Empty);
            BackButton.SetButtonType(true);
        }

        /// <summary>
        /// True on the frame the button is tapped; false until SetUpBackButton has built it.
        /// </summary>
        public bool UpdateBackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool pressed = false;
            if (BackButton != null)
            {
                pressed = BackButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            }
            return pressed;
        }

        public void LerpOffScreen()
        {
            if (BackButton != null)
            {
                BackButton.LerpOffScreen();
            }
        }

        public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (BackButton != null)
            {
                BackButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero);
            }
        }
    }
}

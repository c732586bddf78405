using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;
using PrilaTro;

namespace PrilaTro.StickerCollectionScreen
{
    /// <summary>
    /// Back button for the sticker album. It is held off screen while a sticker reveal plays.
    /// </summary>
    internal class BackButton
    {

        private BackOKButton backbutton;
        private LerpHandler_Float lerper;

        public BackButton(Player localplayer)
        {
            backbutton = new BackOKButton(localplayer);
            backbutton.Back_OKButton.SetButtonType(true);
            lerper = new LerpHandler_Float();
        }

        public bool Updaterev_BackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool buttonResult = false;


            if (!rev_NewStickersController.StickerRevalActive)
            {

                buttonResult = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);


                lerper.UpdateLerpHandler(DeltaTime);


                // Taps are ignored once the button has slid more than 20 units left, so a
                // half-hidden button cannot be pressed.
                if (lerper.Value < -20)
                    buttonResult = false;


            }
            else
            {
                // During the reveal the button is held at -1024, off the left edge, with a target
                // of 0, so it slides back on once the reveal ends.
                lerper.SetLerp(true, 0, -1024, 3);

            }



            return buttonResult;
        }

        public void LerpOff()
        {
            lerper.SetLerp(true, -1024, 0, 3);
        }
        public void LerpOn()
        {
            lerper.SetLerp(false, 0, 0, 3);
        }






        public void Drawrev_BackButton(SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
        {
            backbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(lerper.Value, 0));
        }

    }
}

/*
 * Wraps a FramedButton at (924,50), labelled with the info text, that slides horizontally through
 * a float lerp. It starts at an offset of 512 with a target of 0, so it slides in. While trade-up
 * is active, its target becomes 512 and its taps are dropped. Drawing uses the same lerp offset,
 * so the hit position and the drawn position match.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro;
using PrilaTro.StickerCollectionScreen.TradeUp;

namespace PrilaTro.StickerCollectionScreen

{
    class InfoButton
    {

        FramedButton ThisInfoButton;
        Vector2 Position;
        LerpHandler_Float lerper;

        public InfoButton(Player localplayer)
        {









            ThisInfoButton = new FramedButton(ButtonResult.GoBack, new Vector2(924, 50), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 512, 3);
            ThisInfoButton.SetButtonText(false, AllGameText.Button_Info, " ");
            ThisInfoButton.SetToAlternateButtonSize(2);



            ThisInfoButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            ThisInfoButton.SetButtonType(false);
            ThisInfoButton.SetButtonType(true);
        }


        public bool UpdateButton(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool buttonResult = false;

            lerper.UpdateLerpHandler(DeltaTime);

            // The button is updated before the trade-up check, so it keeps tracking its offset
            // even when its result is thrown away.
            buttonResult = ThisInfoButton.UpdateButton(MultiTouchTapArray, DeltaTime, new Vector2(lerper.Value, 0));

            if (TradeUpController.TradeUpIsActive)
            {
                buttonResult = false;
                // Re-targeting happens only when the target changes, so the slide is not restarted
                // every frame.
                if (lerper.TargetValue == 0)
                    lerper.SetLerp(false, 512, 0, 3);

            }
            else
            {
                if (lerper.TargetValue != 0)
                    lerper.SetLerp(false, 0, 0, 3);

            }



            return buttonResult;
        }
        public void DrawButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {


            ThisInfoButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(lerper.Value, 0));

        }


    }
}

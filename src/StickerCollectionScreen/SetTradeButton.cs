using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen
{
    /// <summary>
    /// Button under the sticker sets that trades the selected set in. For a set in the last tier
    /// it shows the set's info instead, since nothing ranks above it.
    /// </summary>
    class SetTradeButton
    {
        FramedButton TradeButton;
        LerpHandler_Float lerper;
        public bool LastTierButton;

        /// <summary>
        /// With SlideOn the button starts 512 units below its place and slides up into view.
        /// </summary>
        public SetTradeButton(Player localplayer, bool SlideOn)
        {
            LastTierButton = false;
            TradeButton = new FramedButton(ButtonResult.PurchaseScreeb_Confirm, new Vector2(512, 700), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            TradeButton.SetButtonText(false, AllGameText.ConfirmTradeButton, " ");
            TradeButton.SetToAlternateButtonSize(2);
            TradeButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            TradeButton.SetButtonType(true);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(SlideOn, 0, 512, 3);
        }

        public void SetForLastTeir()
        {
            LastTierButton = true;
            TradeButton.SetButtonText(false, AllGameText.Button_Info, " ");
        }

        public void LerpOff()
        {
            lerper.SetLerp(false, 512, 0, 3);
        }

        /// <summary>
        /// True on the frame the button is pressed. A button sliding off, or still more than 20
        /// units from its place, takes no taps, and none are taken while trade-up is open.
        /// </summary>
        public bool UpdateSingle(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            bool Pressed = TradeButton.UpdateButton(MultiTouchTapArray, DeltaTime, new Vector2(0, lerper.Value));
            if (lerper.TargetValue != 0 || lerper.Value > 20 || TradeUp.TradeUpController.TradeUpIsActive)
            {
                Pressed = false;
            }
            return Pressed;
        }

        public void DrawTradeInButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            TradeButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(0, lerper.Value));
        }
    }
}

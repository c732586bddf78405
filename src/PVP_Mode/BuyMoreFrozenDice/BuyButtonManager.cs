/*
 * Shows at most one of two bottom-centre buttons: a green freeze-dice button or an in-app purchase
 * button. Each button slides vertically on its own float lerper, whose value is used as a y
 * offset. Both activate methods first send both lerpers away toward 512 and then bring the chosen
 * one back toward 0. Each frame the owner calls UpdateBuyButtonManager, which advances both
 * lerpers and reports a tap on whichever button is nearly in place. It also calls
 * DrawBuyButtonManager, which skips any button pushed 400 or more below its spot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_Mode.BuyMoreFrozenDice
{
    class BuyButtonManager
    {

        OKButton buyFrozenDicebutton;
        OKButton buybutton;

        LerpHandler_Float lerperForBuyFrozenDice;
        LerpHandler_Float lerperforIAPButton;

        public BuyButtonManager(Player localplayer)
        {
            lerperForBuyFrozenDice = new LerpHandler_Float();
            // Both lerpers start with 512 at each end, so both buttons begin fully below their
            // spot, past the 400 draw cut-off and the 20 input limit.
            lerperForBuyFrozenDice.SetLerp(true, 512, 512, 3);

            lerperforIAPButton = new LerpHandler_Float();
            lerperforIAPButton.SetLerp(true, 512, 512, 3);


            buybutton = new OKButton();
            // Both buttons share one centre position (half the reference width, y 700); only their
            // lerper offsets keep them from showing on top of each other.
            buybutton.SetUpBackButton(localplayer, true, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 700), false);
            buybutton.BackButton.SetButtonText(false, TransitionalText.CanGoPOnHuntButtonNoMoney, string.Empty);
            buybutton.BackButton.scale *= 0.75f;
            buybutton.BackButton.DrawRect.Width = 65;


            buyFrozenDicebutton = new OKButton();
            buyFrozenDicebutton.SetUpBackButton(localplayer, true,  new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 700), false);
            buyFrozenDicebutton.BackButton.SetButtonText(false, TransitionalText.BuyFrozenDice, string.Empty);
            buyFrozenDicebutton.BackButton.scale *= 0.75f;
            buyFrozenDicebutton.BackButton.DrawRect.Width = 85;
            buyFrozenDicebutton.BackButton.SetToGreen();
        }
        /// <summary>
        /// LerpOffAll restarts both lerpers first, so the button that is not chosen is always sent
        /// away before the chosen one slides back toward 0.
        /// </summary>
        public void ActivateBuyFrozenDiceButton()
        {
            LerpOffAll();
            lerperForBuyFrozenDice.SetLerp(false, 0, 512, 3);
        }

        public void ActivateIAPBuutton()
        {
            LerpOffAll();
            lerperforIAPButton.SetLerp(false, 0, 512, 3);
        }

        /// <summary>
        /// The first out value reports the IAP button and the second the freeze button, so callers
        /// must bind them in that order.
        /// </summary>
        public void UpdateBuyButtonManager(Vector2[] MultiTouchTapArray, float DeltaTime, out bool BuyIAPPressed, out bool ConfirmreezeDice, Vector2 Offset)
        {
            BuyIAPPressed = false;
            ConfirmreezeDice = false;

            lerperForBuyFrozenDice.UpdateLerpHandler(DeltaTime);
            lerperforIAPButton.UpdateLerpHandler(DeltaTime);
            // Taps are accepted only when the caller's offset is exactly zero, so a page that is
            // still sliding or pushed down takes no input.
            if (Offset == Vector2.Zero)
            {
                // The freeze button is checked first, so if both lerpers were under 20 only that
                // button would see the tap.
                if (lerperForBuyFrozenDice.Value < 20)
                {
                    ConfirmreezeDice = buyFrozenDicebutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);
                }
                else if (lerperforIAPButton.Value < 20)
                {
                    BuyIAPPressed = buybutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);
                }
            }
        }

        public void LerpOffAll()
        {
            lerperForBuyFrozenDice.SetLerp(false, 512, 0,  3);
            lerperforIAPButton.SetLerp(false,  512, 0,  3);
        }

        public void DrawBuyButtonManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (lerperForBuyFrozenDice.Value < 400)
            {
                buyFrozenDicebutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont, Offset + new Vector2(0, lerperForBuyFrozenDice.Value));
            }
            if (lerperforIAPButton.Value < 400)
            {
                buybutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont, Offset + new Vector2(0, lerperforIAPButton.Value));
            }
        }
    }
}

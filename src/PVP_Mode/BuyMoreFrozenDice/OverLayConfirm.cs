/*
 * Shows a dimmed confirm-or-cancel prompt for freezing dice. Its two text lines slide in from 512
 * above. Once the player picks a button, the text slides back up, the dimming fades and the
 * buttons slide 512 down. UpdateOverLayConfirm reports the choice through its out values only
 * after that exit has finished, so the caller can remove the overlay with nothing left on screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_Mode.BuyMoreFrozenDice
{
    class OverLayConfirm
    {

        AlphaManager alphamanager;
        Shop_Purchase_CancelButtons conformcancel;
        LerpHandler_Float lerpforexit;
        LerpHandler_Float TextLerper;
        /// <summary>
        /// Remembers the accepted choice during the exit animation; it stays None until a button is
        /// accepted.
        /// </summary>
        ButtonResult buttonthatplayerpressed;

        public OverLayConfirm(Player localplayer)
        {
            TextLerper = new LerpHandler_Float();
            TextLerper.SetLerp(true, 0, -512, 3);
            lerpforexit = new LerpHandler_Float();
            alphamanager = new AlphaManager();

            conformcancel = new Shop_Purchase_CancelButtons();
            conformcancel.setUpNewPurchaseCancel(true, false, localplayer, 680f);
            buttonthatplayerpressed = ButtonResult.None;

        }


        public void UpdateOverLayConfirm(out bool Cancel, out bool Confirm, float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            TextLerper.UpdateLerpHandler(DeltaTime);
            lerpforexit.UpdateLerpHandler(DeltaTime);
            Cancel = false;
            Confirm = false;
            alphamanager.UpdateAlphaManager(DeltaTime);
            ButtonResult clickres;
            conformcancel.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out clickres, localplayer, new Vector2(0, lerpforexit.Value));
            // Clicks count only once the text has fully arrived at 0; any result other than
            // Confirm is treated as cancel.
            if (clickres != ButtonResult.None && TextLerper.Value > -1)
            {
                if (clickres == ButtonResult.PurchaseScreeb_Confirm)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                }
                else
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                }
                buttonthatplayerpressed = clickres;
                TextLerper.SetLerp(false, -512, 0, 3);
                alphamanager.BeginExit();
                lerpforexit.SetLerp(false, 512, 0, 3);
            }
            // The choice is reported once the text is more than 500 above its place and the fade
            // is practically zero; from then on it is reported on every call.
            if (buttonthatplayerpressed != ButtonResult.None && TextLerper.Value < -500 && alphamanager.fAlpha < 0.0001f)
            {
                if (buttonthatplayerpressed == ButtonResult.PurchaseScreeb_Confirm)
                {
                    Confirm = true;
                }
                else
                {
                    Cancel = true;
                }
            }

        }

        public void DrawOverlayConfirm(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, int DiceToFreeze, int Cost)
        {
            alphamanager.DrawAlphaManager(SpriteSheet, pointspritebatch, 1.5f);
            // The dice count and cost are inserted between fixed text pieces, on rows 50 apart
            // that move together with TextLerper.
            TextFunctions.DrawJustifiedText(TransitionalText.ConfirmPurchaseForFreezingDice1 + DiceToFreeze + TransitionalText.ConfirmPurchaseForFreezingDice2, 4, new Vector2(512, 200 + TextLerper.Value), Color.White, 1, GameFont, pointspritebatch, false, true);
            TextFunctions.DrawJustifiedText(TransitionalText.ConfirmPurchaseForFreezingDice3 + Cost + TransitionalText.ConfirmPurchaseForFreezingDice4, 4, new Vector2(512, 250 + TextLerper.Value), Color.White, 1, GameFont, pointspritebatch, false, true);
            conformcancel.DrawShop_Purchase_CancelButtons(pointspritebatch, GameFont, SpriteSheet, new Vector2(0, lerpforexit.Value));
        }
    }
}

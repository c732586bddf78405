/*
 * Shows a purchase/cancel button pair that either asks the caller to open the frozen-dice buy
 * screen or slides itself off and reports completion. Shop_Purchase_CancelButtons.blockBackButton
 * is a shared static flag. It is set true at construction and at the start of every update, and
 * set false again before the update returns. A hardware back press discards any button click in
 * the same frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_Mode
{
    class FreezeMoreButtons
    {
        Shop_Purchase_CancelButtons purchasecancelbtns;
        Vector2 Offset;
        bool Exiting;
        LerpHandler_Float lerper;

        public FreezeMoreButtons(Player localplayer)
        {
            Shop_Purchase_CancelButtons.blockBackButton = true;
            purchasecancelbtns = new Shop_Purchase_CancelButtons();
            purchasecancelbtns.setUpNewPurchaseCancel(true, false, localplayer, 680f);
            purchasecancelbtns.SetForBuyFrozenDiceScreen(localplayer);
            // Fixed 30-pixel downward offset, reset on every update.
            Offset = new Vector2(0, 30);
            Exiting = false;
            lerper = new LerpHandler_Float();
        }

        public bool UpdateFreezeMoreButtons(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont, out bool TransitionToBuyScreen, bool ShowingBuyScreen )
        {
            Shop_Purchase_CancelButtons.blockBackButton = true;
            bool Completed = false;
            TransitionToBuyScreen = false ;
            Offset = new Vector2(0, 30);
            ButtonResult clickres;
             purchasecancelbtns.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out clickres, localplayer, Offset);
            // A back press cancels this frame's button result rather than triggering Cancel.
            if (localplayer.playerinput.BackbuttonPressed)
            {
                if (purchasecancelbtns != null)
                {
                    clickres = ButtonResult.None;
                }
            }
            // Clicks are ignored while the caller reports that the buy screen is showing.
            if (clickres != ButtonResult.None && (ShowingBuyScreen == false))
            {
                if (clickres == ButtonResult.PurchaseScreeb_Confirm)
                {
                    Shop_Purchase_CancelButtons.blockBackButton = false;        
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    // Only the out flag is raised here; switching screens is left to the caller.
                    TransitionToBuyScreen = true;
                }
                if (clickres == ButtonResult.PurchaseScreen_Cancel )
                {
                    Shop_Purchase_CancelButtons.blockBackButton = false;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    ExitScreen();
                }
            }
            lerper.UpdateLerpHandler(DeltaTime);
            // Completion is reported once the exit slide passes 400, and stays true on every later
            // call.
            if (Exiting && lerper.Value > 400)
            {
                Completed = true;
            }
            Shop_Purchase_CancelButtons.blockBackButton = false;
            return Completed;
        }

        private void ExitScreen()
        {
            // The guard keeps repeated cancels from restarting the exit slide, which moves the
            // buttons from 0 toward 512 below at speed 2.
            if (Exiting == false)
            {
                Exiting = true;
                lerper.SetLerp(false, 512, 0, 2);
            }
        }

        public void DrawFreezeMoreButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 VerticalPageOffset)
        {
            purchasecancelbtns.DrawShop_Purchase_CancelButtons(pointspritebatch, GameFont, SpriteSheet, VerticalPageOffset + Offset + new Vector2(0, lerper.Value));
        }

    }
}

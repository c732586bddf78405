/*
 * Builds, restyles, polls and draws a two-button confirm/cancel overlay, with the confirm button
 * at index 0 and the cancel button at index 1. Either setUpNewPurchaseCancel or SetForTipsScreen
 * must run first, because they are the only methods that create the array and every other method
 * indexes it directly. The screen-specific setters either build on SetForTipsScreen or reshape a
 * pair that already exists. Each frame the caller runs the update method, which turns a tap or a
 * back-button press into the ButtonResult of the button that fired. Two static flags are shared by
 * every instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
 
 
 

namespace PrilaTro
{
    class Shop_Purchase_CancelButtons
    {
        /// <summary>
        /// Stays null until a setup method runs; after that it always holds two entries, and the
        /// update and draw loops rely on both of them being non-null.
        /// </summary>
        FramedButton[] fbuttons;
        /// <summary>
        /// Static, so every instance shares it; setUpNewPurchaseCancel sets it true, and nothing in
        /// this class sets it back to false.
        /// </summary>
        public static bool isPurchasingOverlay = false;
        /// <summary>
        /// When true, the update loop ignores the back button, while taps on the buttons still
        /// work.
        /// </summary>
        public static bool blockBackButton = false;//heckin custom scene stuff

        /// <summary>
        /// Picks which index the back button fires: false means index 1 (cancel) and true means
        /// index 0 (confirm).
        /// </summary>
        bool reverseYesNo = false;
        public Shop_Purchase_CancelButtons()
        {
 
        }

 

        /// <summary>
        /// Replaces any existing pair with new buttons: confirm at x 600 and cancel at x 424, both
        /// at y ButtHeight (680 by default) and both 50 wide.
        /// </summary>
        public void setUpNewPurchaseCancel(bool HasEnoughMoney_Yo_MyCashIsAllFly_AndIGotTheMoMoneyYall, bool BuyingPheonix, Player localplayer, float ButtHeight = 680)
        {
            isPurchasingOverlay = true;

            fbuttons = new FramedButton[2];

            fbuttons[0] = new FramedButton(ButtonResult.PurchaseScreeb_Confirm, new Vector2(600, ButtHeight), false, 0, 1, true, 0, false, false, false, false, localplayer);
            fbuttons[0].GoldenFlashingText = true;
            fbuttons[0].scale = 3;
            fbuttons[0].DrawRect.Width = 50;
            fbuttons[0].SetButtonType(false);
            // Green tint, which the not-enough-money branch below replaces with white.
            fbuttons[0].SetAllColours(0.4f, 0.8f, 0.4f);
            if (BuyingPheonix)
            {
                fbuttons[0].SetButtonText(false, AllGameText.Shop_Confirm_NoneUse, string.Empty);
            }
            else
            {
                fbuttons[0].SetButtonText(false, AllGameText.Shop_Confirm_NoneUse, string.Empty);
            }


            fbuttons[1] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(424, ButtHeight), false, 0, 1, true, 0, false, false, false, false, localplayer);
            fbuttons[1].scale = 3;
            fbuttons[1].DrawRect.Width = 50;
            fbuttons[1].SetButtonType(false);
            fbuttons[1].SetToError();
            fbuttons[1].SetButtonText(false, AllGameText.Shop_CancelPurchase, string.Empty);



            // This runs after the normal styling, so it overwrites the confirm label and tint. The
            // button stays enabled and still returns PurchaseScreeb_Confirm, so the caller must
            // check funds again.
            if (!HasEnoughMoney_Yo_MyCashIsAllFly_AndIGotTheMoMoneyYall)
            {
                fbuttons[0].SetButtonText(false, AllGameText.Shop_MoneyNoEnough, string.Empty);
                fbuttons[0].SetButtonType(false);
                fbuttons[0].SetAllColours(1f, 1f, 1f);
            }

            // The back-button path only fires a button whose enabled flag is true.
            fbuttons[0].enabled = true;
            fbuttons[1].enabled = true;
        }

        /// <summary>
        /// Needs a pair that already exists, because SetToOneBuyButton reuses fbuttons[0].
        /// </summary>
        public void SetForTowerCompleteScreen(Player localplayer)
        {
            SetToOneBuyButton(localplayer);
            fbuttons[0].SetButtonText(false, AllGameText.PurchaseCancel_Continue, string.Empty);
        }


        /// <summary>
        /// Cancel is restyled green with a continue label, so both choices look positive; the back
        /// button still fires index 1 unless the order has been reversed.
        /// </summary>
        public void SetForBuyFrozenDiceScreen(Player localplayer)
        {
            SetForTipsScreen(localplayer);

            fbuttons[0].SetButtonText(false, TransitionalText.FreezeMoreButton, " ");
            fbuttons[1].SetToGreen();
            fbuttons[1].enabled = true;
            fbuttons[1].SetButtonText(false, AllGameText.PurchaseCancel_Continue, " ");
        }

        public void SetForRiskyTowerContinueScreen(Player localplayer)
        {
            SetForTipsScreen(localplayer);

            fbuttons[0].SetButtonText(false, AllGameText.PurchaseCancel_UseNext, " ");
            fbuttons[1].SetToError();
            fbuttons[1].enabled = true;
            fbuttons[1].SetButtonText(false, AllGameText.PurchaseCancel_QuitTower, " ");
        }

        /// <summary>
        /// Creates a wider pair (120 wide instead of 50), with confirm at x 720 and cancel at x 304
        /// at a fixed y of 680. It neither sets isPurchasingOverlay nor changes the enabled flags.
        /// </summary>
        public void SetForTipsScreen(Player localplayer)
        {
            float ButtHeight = 680;

            fbuttons[0] = new FramedButton(ButtonResult.PurchaseScreeb_Confirm, new Vector2(720, ButtHeight), false, 0, 1, true, 0, false, false, false, false, localplayer);
            fbuttons[0].scale = 3;
            fbuttons[0].DrawRect.Width = 120;

            fbuttons[0].SetButtonText(false, AllGameText.ShopGoThere, " ");
            

            fbuttons[1] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(304, ButtHeight), false, 0, 1, true, 0, false, false, false, false, localplayer);
            fbuttons[1].scale = 3;
            fbuttons[1].DrawRect.Width = 120;

            fbuttons[1].SetButtonText(false, AllGameText.ShopContinueToBattle, " ");
        }

        /// <summary>
        /// Changes only labels, type and colours. The ButtonResults stay as they were, so index 0
        /// still reports PurchaseScreeb_Confirm and index 1 still reports PurchaseScreen_Cancel.
        /// </summary>
        public void SwapButtonsToConfirmCancel()
        {
            fbuttons[0].SetButtonText(false, AllGameText.OK, string.Empty);
            fbuttons[0].SetButtonType(true);
            fbuttons[0].SetAllColours(1f, 1f, 1f);
            fbuttons[0].GoldenFlashingText = false;
            fbuttons[0].FlashingText = false;

            fbuttons[1].SetButtonText(false, AllGameText.Menu_Cancel, string.Empty);
            fbuttons[1].SetButtonType(true);
            fbuttons[1].SetAllColours(1f, 1f, 1f);
            fbuttons[1].GoldenFlashingText = false;
            fbuttons[1].FlashingText = false;


        }

        public void SetTioTradeUp()
        {
            fbuttons[0].SetButtonText(false, AllGameText.ConfirmTradeButton, string.Empty);
            fbuttons[0].SetButtonType(true);
            fbuttons[0].SetAllColours(1f, 1f, 1f);
            // SetToGreen is called after the white SetAllColours, so its styling is the one left
            // in place.
            fbuttons[0].SetToGreen();


            fbuttons[0].GoldenFlashingText = false;
            fbuttons[0].FlashingText = false;

            fbuttons[1].SetButtonText(false, AllGameText.Menu_Cancel, string.Empty);
            fbuttons[1].SetButtonType(true);
            fbuttons[1].SetAllColours(1f, 1f, 1f);
            fbuttons[1].GoldenFlashingText = false;
            fbuttons[1].FlashingText = false;
        }
        /// <summary>
        /// Index 1 is replaced with a button placed at (-100000, -100000), far off screen, so it
        /// cannot be seen or tapped. The array keeps two non-null entries, so the update and draw
        /// loops run unchanged.
        /// </summary>
        public void SetToOneBuyButton(Player localplayer, bool OverrideToOK=false )
        {
            fbuttons[1] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(-100000, -100000), false, 0, 1, true, 0, false, false, false, false, localplayer);

            // All four position fields are set to 512, so the button sits at x 512 whichever of
            // them the button moves or draws from.
            fbuttons[0].TargetLocation.X = 512;
            fbuttons[0].ActiveTargetLocation.X = 512;
            fbuttons[0].OriginalLocation.X = 512;
            fbuttons[0].vLocation.X = 512;



            if (OverrideToOK)
            {
                fbuttons[0].SetButtonText(false,AllGameText.OK, string.Empty);
                fbuttons[0].SetButtonType(true);
                fbuttons[0].SetAllColours(1, 1, 1);
                // With the override, the lone button reports PurchaseScreen_Cancel instead of
                // confirm.
                fbuttons[0].buttonresult = ButtonResult.PurchaseScreen_Cancel;
            }

        }

        public void ReverseYesNoButtons()
        {
            // This toggles the flag, so calling it twice restores the default order.
            reverseYesNo = !reverseYesNo;
        }

        /// <summary>
        /// Buttons are polled in index order, and once one fires, the buttons after it are not
        /// updated that frame. Example with reverseYesNo false, back pressed and no tap: at i 0
        /// UpdateButton returns false; at i 1 the back condition holds, so the method returns true
        /// with btnr set to PurchaseScreen_Cancel.
        /// </summary>
        public bool UpdateShop_Purchase_CancelButtons(Vector2[] MultiTouchTapArray,float DeltaTime ,out ButtonResult btnr, Player localplayer, Vector2 Offset)      
        {
            btnr = ButtonResult.None;
            bool foundone = false;

            for (int i = 0; i < fbuttons.Length; i++)
            {
                if (!foundone)
                {
                    foundone = fbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime, Offset);

                    int NeedIndex = 1;
                    if (reverseYesNo)
                    {
                        NeedIndex = 0;
                    }
                    else
                    {
                        NeedIndex = 1;
                    }

                    // The back press counts only on the target index, and only when that button is
                    // enabled and its Y is no more than 100 below its active target Y.
                    if (localplayer.playerinput.BackbuttonPressed && i == NeedIndex && fbuttons[NeedIndex] != null
                        && fbuttons[NeedIndex].enabled &&
                     fbuttons[NeedIndex].vLocation.Y - fbuttons[NeedIndex].ActiveTargetLocation.Y <= 100 && !blockBackButton)
                    {
                        foundone = true;
                    }
                    

                    if (foundone)
                    {
                        // Any hit clears the back flag, whether it came from a tap or from the
                        // back button, so later readers this frame do not act on the same press.
                        localplayer.playerinput.BackbuttonPressed = false;
                        btnr = fbuttons[i].buttonresult;
                    }
                }
            }





            return foundone;
        }
        public void DrawShop_Purchase_CancelButtons(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)            
        {
            for (int i = 0; i < fbuttons.Length; i++)
            {
                // The same sprite sheet and sprite batch are passed for both pairs of texture and
                // batch parameters.
                fbuttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset);
            }
        }
    }
}

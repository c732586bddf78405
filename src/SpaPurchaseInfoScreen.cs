/*
 * A screen for spending an uncut die to refill stamina. It combines a Shop_Purchase_CancelButtons
 * pair, a mini status bar and a float lerp that slides the buttons horizontally. Activation builds
 * the purchase pair, and ActivateConfirmPurchaseState rebuilds it as OK/Cancel and raises the
 * waiting flag that changes the prompt. Update passes input to the buttons only while the lerp
 * value is 0 and the screen is not exiting. Draw shifts the buttons left by the lerp value. The
 * stamina tutorial reduces the screen to a single free confirm button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class SpaPurchaseInfoScreen
    {
        Shop_Purchase_CancelButtons purchasecancelbutton;
        /// <summary>
        /// A value of 0 means the buttons are in place; Deactivate starts moving it away from 0,
        /// which blocks input.
        /// </summary>
        LerpHandler_Float lerper;
        bool Exiting;
        MenuStatusBar_MiniStatusBar ministatusbar;
        float ScreenTimer = 0;
        bool HoldUpdate = false;

        /// <summary>
        /// While true, Draw shows the confirm wording instead of the plain purchase prompt.
        /// </summary>
        public bool WaitingOnCancelConfirmPurchaseState = false;

        public SpaPurchaseInfoScreen(Player localplayer)
        {
            ministatusbar = new MenuStatusBar_MiniStatusBar();
            ministatusbar.SetUpNewMiniStatusBar(true, false,true);
            ActivatePurchaseInfoScreenFromConstructor(localplayer);
        }


        public void ActivatePurchaseInfoScreenFromConstructor(Player localplayer)
        {
            WaitingOnCancelConfirmPurchaseState = false;

            Exiting = false;            
            purchasecancelbutton = new Shop_Purchase_CancelButtons();
            // The confirm button shows the normal purchase text only if at least one uncut die is
            // owned; otherwise it shows the not-enough-money styling.
            purchasecancelbutton.setUpNewPurchaseCancel(Player.UncutDiceCount>0, false,localplayer,680);

            lerper = new LerpHandler_Float();
            // In the tutorial, the pair is rebuilt as if the player could pay, then collapsed to
            // one centred confirm button, so the first build's money check is discarded.
            if (StaminaSpaController.StaminaTutrialActive)
            {
                //clicking ok with free energy
                purchasecancelbutton.setUpNewPurchaseCancel(true, false, localplayer, 680);
                purchasecancelbutton.SetToOneBuyButton(localplayer);
            }

            // The constructor creates the bar before calling this method, so on first construction
            // the else branch runs and the bar's reset lerp starts.
            if (ministatusbar == null)
            {
                ministatusbar = new MenuStatusBar_MiniStatusBar();
                ministatusbar.SetUpNewMiniStatusBar(true, false, true);
            }
            else
            {
                ministatusbar.SpecificLerpForResetStaminaScreen();
            }

        }

        public void ActivateConfirmPurchaseState( Player localplayer)
        {
            ScreenTimer = 0;
            WaitingOnCancelConfirmPurchaseState = true;
            purchasecancelbutton = new Shop_Purchase_CancelButtons();
            // Passing true skips the not-enough-money styling, because SwapButtonsToConfirmCancel
            // restyles both buttons anyway; their ButtonResults are unchanged.
            purchasecancelbutton.setUpNewPurchaseCancel(true, false, localplayer,680);
            purchasecancelbutton.SwapButtonsToConfirmCancel();
        }

        public void Deactivate()
        {
            // Once the value leaves 0, Update stops passing input to the buttons, and Draw shifts
            // the buttons left by the value.
            lerper.SetLerp(false, 1024, 0, 3);
            ministatusbar.LerpOffScreen();
        }

        public bool UpdateSpaPurchase(float DeltaTime ,Vector2[] MultiTouchTapArray, out ButtonResult btnr, Player localplayer)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            btnr = ButtonResult.None;
            bool BackInMe = false;

            HoldUpdate = false;

            if (StaminaSpaController.StaminaTutrialActive && HoldUpdate)
            {
                HoldUpdate = true;

                ScreenTimer += DeltaTime;
                if (ScreenTimer >= 6)
                {
                    HoldUpdate = false;
                }

                if (MultiTouchTapArray[0].X > 0)
                {
                    HoldUpdate = false;
                }
            }

            // Buttons receive input only when the screen is fully in place.
            if (!Exiting  && lerper.Value == 0 &&  !HoldUpdate)
            {
                BackInMe = purchasecancelbutton.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime,out btnr, localplayer,Vector2.Zero);
            }
            // The status bar keeps updating even while input is blocked.
            ministatusbar.UpdateMenuStatusBar(DeltaTime);
            return BackInMe;
        }

        public void DrawSpaPurchase(SpriteBatch pointspritebatchtyoplayer, SpriteFont GameFont, Texture2D SpriteSheet, Player localplayer, Texture2D HUDSheet, Vector2 Offset)
        {
            // The prompt text and the status bar are drawn only when this offset is non-zero,
            // while the buttons below are always drawn.
            if (StaminaSpaController.HorizontalTraingOffsetForSpa != 0)
            {
                if (StaminaSpaController.StaminaTutrialActive)
                {
                    if (!HoldUpdate)
                    {
                        TextFunctions.DrawJustifiedText(AllGameText.Shop_refillStaminafree, 4, new Vector2(512, 600) + Offset, Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtyoplayer, true, true);
                    }
                }
                else
                {

                // The prompt is light red when no uncut dice are owned and white otherwise.
                Color TextColour = new Color(1,0.3f,0.3f);
                float DrawAlpha = 1;
                if (Player.UncutDiceCount > 0)
                {
                    TextColour = Color.White;
                }
                if (WaitingOnCancelConfirmPurchaseState)
                    {
                    // The left operand is already a string, so + 1 appends the digit 1 to the text
                    // instead of adding.
                    TextFunctions.DrawJustifiedText(AllGameText.Shop_ConfirmOneWord+" "+AllGameText.Shop_refillStamina + 1 + " " + AllGameText.UncutDice, 4, new Vector2(512, 600) + Offset, Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtyoplayer, true, true);
                }
                else
                    {
                    TextFunctions.DrawJustifiedText(AllGameText.Shop_refillStamina + 1 + " " + AllGameText.UncutDice, 4, new Vector2(512, 600) + Offset, TextColour, DrawAlpha, GameFont, pointspritebatchtyoplayer, true, true);
                    }
                ministatusbar.DrawMiniStatusBar(pointspritebatchtyoplayer, HUDSheet, SpriteSheet, GameFont, localplayer);
                }
              
            }
            // The negated lerp value moves the buttons left as the value grows, for example 300
            // pixels left when it is 300.
            purchasecancelbutton.DrawShop_Purchase_CancelButtons(pointspritebatchtyoplayer, GameFont, SpriteSheet, new Vector2(-lerper.Value, 0));
        }
    }
}

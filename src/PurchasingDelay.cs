/*
 * Shows a status line near the top-left corner while a purchase is pending, then shows its
 * outcome. StartPurchaseMessage turns it on and resets the timer, frame and state.
 * UpdatePurchaseMessage, called each frame, cycles through four waiting messages every 0.3
 * seconds. StopPurchaseMessage records success or failure, after which the result text stays up
 * for about two seconds before the object turns itself off. DrawPurchseMessage draws the text for
 * the current state and frame, faded by the inherited alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class PurchasingDelay:GameObject
    {
        /// <summary>
        /// Counts up the waiting-frame interval, and after a result is set it counts the time the
        /// result stays on screen.
        /// </summary>
        float FrameTimer;
        float DefaultFrameTime = 0.3f;
        int Frame = 0;

        int Restore_Wait_Sucess_Fail =0;//0=wait, 1 =Suc, 2=Fail

        bool RestoreActive = false;
        public PurchasingDelay()
        {

        }

        /// <summary>
        /// Resets the same timer, frame and state as StartPurchaseMessage and sets the same alpha,
        /// but turns on RestoreActive rather than bActive.
        /// </summary>
        public void StartRestoreMessage()
        {
            RestoreActive = true;
            FrameTimer = 0;
            Frame = 0;
            Restore_Wait_Sucess_Fail = 0;
            SetAlpha(false, 0.3f, 1f,0.2f);
        }

        /// <summary>
        /// Writes to the same state field as StopPurchaseMessage, so whatever is on screen switches
        /// to the matching result text.
        /// </summary>
        public void StopRestoreMessage(bool Success)
        {
            if (Success)
            {
                Restore_Wait_Sucess_Fail = 1;
            }
            else
            {
                Restore_Wait_Sucess_Fail = 2;
            }
        }



        public void StartPurchaseMessage()
        {
            bActive = true;
            FrameTimer = 0;
            Frame = 0;
            Restore_Wait_Sucess_Fail = 0;
            SetAlpha(false, 0.3f, 1f, 0.2f);
        }

        /// <summary>
        /// The timer is not reset here, so the two-second result display counts from the time
        /// already left over from the current waiting frame.
        /// </summary>
        public void StopPurchaseMessage(bool Success)
        {
            if (Success)
            {
                Restore_Wait_Sucess_Fail = 1;
            }
            else
            {
                Restore_Wait_Sucess_Fail = 2;
            }
        }


        public void UpdatePurchaseMessage(float DeltaTime)
        {
            if (bActive)
            {
                UpdateColours(DeltaTime);
                FrameTimer += DeltaTime;

                if (Restore_Wait_Sucess_Fail == 0)
                {
                    if (FrameTimer > DefaultFrameTime)
                    {
                        // Subtracting keeps the leftover time, so the waiting messages change at a
                        // steady rate.
                        FrameTimer -= DefaultFrameTime;
                        Frame++;
                        // The alpha fade is started again on each new waiting message.
                        SetAlpha(false, 0.3f, 1, 0.8f);
                        // Wraps after 3 so the frame always matches one of the four waiting texts
                        // the draw code chooses between.
                        if (Frame > 3)
                        {
                            Frame = 0;
                        }
                    }
                }
                else
                {
                    // Once more than 2 seconds have passed since the result was set, or slightly
                    // less because of leftover time, the object turns off and later update and
                    // draw calls do nothing.
                    if (FrameTimer > 2)
                    {
                        FrameTimer = 0;
                        bActive = false;
                    }
                }
            }
        }

        public void DrawPurchseMessage(SpriteFont GameFont, SpriteBatch spritebatch)
        {

            if (bActive)
            {

                Vector2 BLoc = new Vector2(20, 20);


                if (Restore_Wait_Sucess_Fail == 0)
                {
                    if (Frame == 0)
                    {
                        TextFunctions.DrawTextWithDropShadow(AllGameText.PurchasingDelay_Attempt1, 4, BLoc, Color.White, fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1, 2);
                    }
                    else if (Frame == 1)
                    {
                        TextFunctions.DrawTextWithDropShadow(AllGameText.PurchasingDelay_Attempt2, 4, BLoc, Color.White, fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1, 2);
                    }
                    else if (Frame == 2)
                    {
                        TextFunctions.DrawTextWithDropShadow(AllGameText.PurchasingDelay_Attempt3, 4, BLoc, Color.White, fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1, 2);
                    }
                    else if (Frame == 3)
                    {
                        TextFunctions.DrawTextWithDropShadow(AllGameText.PurchasingDelay_Attempt4, 4, BLoc, Color.White, fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1, 2);
                    }
                }
                else if (Restore_Wait_Sucess_Fail == 1)
                {
                    // The success text is drawn with a pale green tint, and the failure text below
                    // uses a pale red one.
                    TextFunctions.DrawTextWithDropShadow(AllGameText.PurchasingDelay_Complete, 4, BLoc, new Color(0.5f, 1.0f, 0.5f), fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1, 2);
                }
                else if (Restore_Wait_Sucess_Fail == 2)
                {
                    TextFunctions.DrawTextWithDropShadow(AllGameText.PurchasingDelay_Failed, 4, BLoc, new Color(1.0f, 0.8f, 0.8f), fAlpha, GameFont, spritebatch, Game1.ReferenceScreenRes, true, false, true, 1, 2);
                }
                



            }
        }


    }
}

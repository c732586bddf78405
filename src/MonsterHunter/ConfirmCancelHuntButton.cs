using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro.MonsterHunter
{
    //This will handle the lerping and drawing of the back/OK buttons

    //update button does inputs
    //but also returns a true or false for "GoBack"

    //draw button does drawing of buttons
    //which are currently only the back button


    class ConfirmCancelHuntButton
    {
        BackOKButton CancelHuntButton;
        LerpHandler_Float BuyLerper;
        LerpHandler_Float CancelLeper;

        public ConfirmCancelHuntButton(Player localplayer)
        {
            CancelHuntButton = new BackOKButton(localplayer);
            CancelHuntButton.Back_OKButton.SetButtonType(true);

            BuyLerper = new LerpHandler_Float();
            CancelLeper = new LerpHandler_Float();
        }
        /// <summary>
        /// GoBack is true when the back button is tapped, or when the hardware back is pressed
        /// while the button is on screen.
        /// </summary>
        public void UpdatePurchaseCancelButtons(Vector2[] MultiTouchTapArray, float DeltaTime,
            float OffsetX,
            out bool GoBack,
            Player localplayer)
        
        {
            GoBack=CancelHuntButton.UpdateBackOKButton(MultiTouchTapArray,DeltaTime);

            if (localplayer.playerinput.BackbuttonPressed == true && CancelHuntButton != null)
            {
                if (CancelHuntButton.Back_OKButton.vLocation.X > 0f)
                { GoBack = true; }
            }

            // GoBack is suppressed while the screen is sliding by more than 10 units. This stops a
            // back action from firing during the slide transition.
            if (Math.Abs(OffsetX) > 10f)
            {
                GoBack = false;
            }
        }
        public void DrawPurchaseCancelButtons(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, float OffsetX)
        {
            // Only the cancel button is drawn. Its X is the lerper's value plus the slide offset.
            CancelHuntButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(CancelLeper.Value+OffsetX, 0f));
        }
    }
}

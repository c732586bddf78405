/*
 * Wraps a FramedButton used as a Back button and can slide it off screen once. Each frame, the
 * update advances a vertical lerp and passes taps to the button only while no exit has been forced
 * and the offset is zero. Drawing adds the same offset, so after ForceExitButton the button moves
 * down the screen and stops reacting.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.Shop_Equip
{
    class TrainShopBackButton
    {
        FramedButton backbutton;

        LerpHandler_Float verticalexitlerper;

        bool Exited;

        public TrainShopBackButton(Player localplayer)
        {
            verticalexitlerper = new LerpHandler_Float();

            backbutton = new FramedButton(ButtonResult.None, new Vector2(104, 710), false, 0, 1.5f, true, 0, true, false, false, true, localplayer);
            
            backbutton.scale = 5;
            backbutton.DrawRect.Width = 35;
            backbutton.SetButtonType(true);
            backbutton.SetButtonText(false, AllGameText.Button_Back, string.Empty);
            
            // The sprite and the label are both multiplied by the screen ratio's Y factor after
            // the base scale of 5 is set. Assigning scale again later would drop this reduction.
            backbutton.scale *= Game1.ScreenRationReductionMultiplier.Y;
            backbutton.ButtonText.scale *= Game1.ScreenRationReductionMultiplier.Y;
            
        }

        public bool UpdateTrainShopBackButton(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            verticalexitlerper.UpdateLerpHandler(DeltaTime);

            bool ButtonCheck = false;

            if (!Exited)
            {
                // Taps are passed to the button only while the vertical offset is exactly 0.
                if (verticalexitlerper.Value == 0)
                {
                    ButtonCheck = backbutton.UpdateButton(MultiTouchTapArray, DeltaTime);
                }
            }

            return (ButtonCheck);
        }

        public void ForceExitButton()
        {
            // The Exited guard stops repeated calls from restarting the slide. The lerp heads
            // toward 200, so the button ends up drawn 200 pixels lower.
            if (!Exited)
            {
                Exited = true;

                verticalexitlerper.SetLerp(true, 200, 0, 3);
            }
        }
        public void DrawTrainShopBackButton(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
        {
            backbutton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset + new Vector2(0, verticalexitlerper.Value));
        }

    }
}

/*
 * Shows a failure text above a monster's head. The set-up call creates a scale lerp and sets the
 * colours. The update call runs that lerp and starts a fade once two seconds of update time have
 * passed. The draw call renders the text, using the lerp's value as its size.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    [Serializable]
    class CaptureFailedMessage : GameObject
    {
        LerpHandler_Float floatLerp;
        float Timer;

        public CaptureFailedMessage()
            : base()
        {
        }

        public void SetUpCaptureFailedMessage()
        {
            floatLerp = new LerpHandler_Float();
            floatLerp.SetLerp(true, 6, 0, 1);
            SetColours(false, 1, 1, 1, 1, 1, 0.2f, 0);
         
        }

        /// <summary>
        /// Does nothing until SetUpCaptureFailedMessage has created floatLerp, but
        /// DrawCaptureFailedMessage has no such guard and needs that set-up first.
        /// </summary>
        public void UpdateCaptureFailedmessage(float DeltaTime)
        {
            if (floatLerp != null)
            {
                Timer += DeltaTime;
                floatLerp.UpdateLerpHandler(DeltaTime);

                if (Timer > 2)
                {
                    // SetAlpha is issued only while the target alpha is still non-zero, not on
                    // every frame after the two seconds.
                    if (fTargetAlpha != 0)
                    {
                        SetAlpha(true, 0.5f, 0, 0);
                    }
                }

                UpdateColours(DeltaTime);
            }
        }

        public void DrawCaptureFailedMessage(SpriteBatch poinspritebatchtoplayer, SpriteFont GameFont, Vector2 AboveHeadOrigin)
        {
            TextFunctions.DrawJustifiedText(AllGameText.InGame_CanCaptureOverRoll, floatLerp.Value, new Vector2(AboveHeadOrigin.X, AboveHeadOrigin.Y - 40), GetColour(), fAlpha, GameFont, poinspritebatchtoplayer, true, true, AllGameText.InGame_CanCaptureOverRoll);
        }
    }

}

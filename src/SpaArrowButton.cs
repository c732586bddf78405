/*
 * A side arrow button that slides horizontally and reports taps. Its horizontal offset comes from
 * a float lerp and is added to the base location both when drawing and when hit testing, so taps
 * follow the button as it slides. SetDrawRect chooses the left or right sprite and label, and
 * HoldOffScreen restarts the starting lerp and hides the button until the next update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;





namespace PrilaTro
{
    class SpaArrowButton : GameObject
    {
        /// <summary>
        /// A source rectangle of the same size, 22 pixels to the right of DrawRect.
        /// </summary>
        Rectangle SecondaryRect;
        public LerpHandler_Float lerper;
        /// <summary>
        /// Copied from lerper.Value on each UpdateLerp call; only its X component is ever non-zero.
        /// </summary>
        Vector2 LerpOffset;
        public bool IsOnLeft=false;
        /// <summary>
        /// Set by HoldOffScreen and cleared at the start of the next UpdateArrowButton call, so
        /// drawing is skipped only until then.
        /// </summary>
        bool DrawDisabled;
        public bool DrawWithString;
        string textonButton;
        /// <summary>
        /// for use on the stamina screen
        /// </summary>
        /// <param name="PointingLeft"></param>
        /// <param name="Location"></param>
        public SpaArrowButton(bool PointingLeft, Vector2 Location)
        {
            DrawWithString = true;
            IsOnLeft = PointingLeft;
            scale = 4;
            vLocation = Location;           
            SetDrawRect(PointingLeft);

            
            lerper = new LerpHandler_Float();
            if (PointingLeft)
            {
                // The lerp runs between 0 and 512 in the arrow's direction: negative for left and
                // positive for right.
                lerper.SetLerp(true, 0, -512, 1);
            }
            else
            {
                lerper.SetLerp(true, 0, +512, 1);
            }
            LerpOffset = new Vector2(lerper.Value, 0);
        }
        /// <summary>
        /// The flag only chooses between a lerp involving 512 and one that stays at 0.
        /// </summary>
        public void QuickLerpOffScreenWhenOnRight(bool lerpoff)
        {
            if (lerpoff)
            {
                lerper.SetLerp(false, +512, 0, 3);
            }
            else
            {
                lerper.SetLerp(false, 0, 0, 3);
            }
        }

        public void SetDrawRect(bool PointLeft)
        {
            if (PointLeft)
            {
                // Both arrow sprites are 21 by 21, with the left arrow at y 122 and the right
                // arrow at y 144 on the sheet.
                DrawRect = new Rectangle(557, 122, 21, 21);
                textonButton = TransitionalText.Town;
                IsOnLeft = true;
            }
            else
            {
                DrawRect = new Rectangle(557, 144, 21, 21);                
                textonButton = AllGameText.Menu_Map;
                IsOnLeft = false;
            }
            SetDrawOriginToCentre();
            SecondaryRect = new Rectangle(DrawRect.X + 22, DrawRect.Y, DrawRect.Width, DrawRect.Height);
        }

        public void HoldOffScreen()
        {
            if (IsOnLeft)
            {
                lerper.SetLerp(true, 0, -512, 1);
            }
            else
            {
                lerper.SetLerp(true, 0, +512, 1);
            }
            DrawDisabled = true;
        }

        /// <summary>
        /// Colours and the lerp advance before the hit test, so the hit test uses this frame's
        /// offset. A tap slot with negative X is treated as empty, and the check stops at the first
        /// tap that lands inside the scaled rectangle.
        /// </summary>
        public bool UpdateArrowButton(Vector2[] MultiTouchTapArray, Vector2 Offset, float DeltaTime)
        {
            if (DrawDisabled)
            {
                DrawDisabled = false;
            }

            ColourCycle(0.2f, 1, 1, 1, 1, 1, 0.5f);

            UpdateColours(DeltaTime);
            UpdateLerp(DeltaTime);

            bool Tappy = false;
            if (Tappy == false)
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (MultiTouchTapArray[i].X >= 0 && Tappy==false)
                    {
                        Tappy = MathStuff.CheckPointCollision(true, vLocation + LerpOffset, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);
                        if (Tappy)
                        {
                            Tappy = true;
                        }
                    }
                }
            }
            return Tappy;
        }

        public void UpdateLerp(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            LerpOffset = new Vector2(lerper.Value, 0);
        }

        public void DrawArrowButton(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Vector2 Offset, SpriteFont GameFont)
        {
            if (DrawDisabled == false)
            {
                // Draws at the same lerped position that the hit test uses.
                Draw(pointspritebatchtoplayer, HUDSheet, vLocation + LerpOffset, scale, 0, true);
            }
        }
    }
}

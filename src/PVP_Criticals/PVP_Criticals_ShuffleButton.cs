/*
 * Draws and hit-tests the shuffle button beside the lock panels, sliding it vertically by the same
 * OffSCreenLoc offset. The manager activates it after the dungeon intro, reads presses each frame
 * and slides it away once all objectives are complete.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_Criticals
{
    class PVP_Criticals_ShuffleButton : GameObject
    {
        LerpHandler_Float lerper;
        public PVP_Criticals_ShuffleButton() 
        {
            DrawRect = new Rectangle(90, 790, 88, 40);
            scale = 2;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            vLocation.X = 125;
            vLocation.Y = 569;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, Critical.OffSCreenLoc, 2);

            bActive = false;
        }

        public void ActivateButton() 
        {
            bActive = true;
        }
        /// <summary>
        /// The guard keeps repeated per-frame calls from restarting the slide.
        /// </summary>
        public void DeactivateButton()
        {
            if (lerper.TargetValue != Critical.OffSCreenLoc)
            {
                lerper.SetLerp(true, Critical.OffSCreenLoc, 0, 2);
            }
        }
        /// <summary>
        /// Accepts taps only while active and nearly settled, with the offset below 20 and heading
        /// to 0. The sprite is 80 pixels tall (height 40 × scale 2) and anchored at its bottom
        /// edge, so the offset of -20 × scale = -40 tests its middle.
        /// </summary>
        public bool UpdateShuffleButton(Vector2[] MultiTouchTapArray, float DeltaTime ) 
        {
            bool PopUP = false;
            if (bActive)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                if (lerper.Value < 20 && lerper.TargetValue == 0)
                {
                    for (int i = 0; i < MultiTouchTapArray.Length; i++)
                    {
                        if (MultiTouchTapArray[i].X > 0 && !PopUP)
                        {
                            PopUP = MathStuff.CheckPointCollision(true, vLocation + new Vector2(0, -20 * scale), 1, 120, 80, MultiTouchTapArray[i]);
                        }
                    }
                }
            }
            return PopUP;
        }

        public void DrawShuffleButton(SpriteBatch pointspritebatch, Texture2D HUDSheet)
        {
            Draw(pointspritebatch, HUDSheet, vLocation + new Vector2(0, lerper.Value), new Vector2(scale, scale), 0, true, DrawRect, fAlpha, GetColour());
        }

    }
}

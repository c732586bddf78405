/*
 * Arrow button placed by its constructor: the update hit-tests tap points against its offset
 * position and reports a hit, and the draw mirrors the sprite for the right-pointing case, tinted
 * with CharacterSelect's shared flashing colour.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class ArrowButton : GameObject
    {
        bool PointingRight = false;

        public ArrowButton(bool Direction_Right)
        {
            PointingRight = Direction_Right;
            DrawRect = new Rectangle(281, 74, 5, 27);
            SetDrawOriginToCentre();
            scale = 5.0f;
            vLocation = new Vector2(25, 370);
        }

        //Returns true if there has been a touch collision
        public bool UpdteCyclicArrow( Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool Output = false;
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                // After one hit, the remaining taps are skipped, so each call claims at most one
                // tap.
                if (Output == false)
                {
                    // The hit area uses the sprite width plus 6 and its height, with the drawing
                    // scale and offset position.
                    Output = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width + 6, DrawRect.Height, MultiTouchTapArray[i]);
                    if (Output)
                    {
                        // Moving the claimed tap far off screen in the caller's array stops other
                        // buttons that share the array from also registering it.
                        MultiTouchTapArray[i] = new Vector2(-10000,-10000); //stop multi touches from overwritigin
                    }
                }
            }
            return Output;
        }


        public void DrawCycleArrow(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            if (PointingRight == false)
            {
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, new Vector2(scale, scale), 0.00f, true, DrawRect, CharacterSelect.SlowerFlashingForSelect.fAlpha, new Color(CharacterSelect.SlowerFlashingForSelect.fRed, CharacterSelect.SlowerFlashingForSelect.fBlue,CharacterSelect.SlowerFlashingForSelect.fGreen));
            }
            else
            {
                // A negative x scale mirrors the same rectangle so that it points the other way.
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, new Vector2(-scale, scale), 0.00f, true, DrawRect, CharacterSelect.SlowerFlashingForSelect.fAlpha, new Color(CharacterSelect.SlowerFlashingForSelect.fRed, CharacterSelect.SlowerFlashingForSelect.fBlue, CharacterSelect.SlowerFlashingForSelect.fGreen));
                
            }
        }




    }
}

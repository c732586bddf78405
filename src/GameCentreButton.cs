/*
 * Icon button drawn at a fixed spot that reports whether any active tap lands on it. The caller
 * passes a screen offset that is added to vLocation both for the hit test and for drawing, so the
 * hit box always follows the drawn sprite.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class GameCentreButton : GameObject
    {
        float Timer;

        float AlphaMultiplier;

        /// <summary>
        /// With scale 3 and a centred origin, the hit box is three times DrawRect's size, centred
        /// on vLocation.
        /// </summary>
        public GameCentreButton()
            : base()
        {
            DrawRect = GameCentreIcon.GameCentarIconNew;
            vLocation = new Vector2(850, 690);

            SetDrawOriginToCentre();
            scale = 3;

            SetAlpha(false, 1f, 0, 1);
            Timer = 0;

            AlphaMultiplier = 1;
        }

        /// <summary>
        /// Tap slots whose X is negative are unused and skipped. The first tap inside the scaled
        /// DrawRect around vLocation + Offset returns true at once; if none hits, the result is
        /// false.
        /// </summary>
        public bool CheckButtonSelected(Vector2[] MultiTouchTapArray, Vector2 Offset, bool isSignIn)
        {
            bool buttonselected = false;

            for (int i = 0; i < MultiTouchTapArray.Length; i++)
                if (MultiTouchTapArray[i].X >= 0)
                {
                    buttonselected = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);

                    if (buttonselected == true)
                    {
                        return (true);
                    }
                }

            return (false);
        }

        public bool UpdateGameButton(float DeltaTime)
        {
            return (false);
        }

        public void DrawGameCentreButton(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            Draw(pointspritebatch, HUDSheet, vLocation + Offset, scale, 0, true);
        }
    }
}

/*
 * Drives a pooled decorative sprite that rises from below the screen, sways sideways on a sine
 * wave and switches itself off once past the top. SetUpNewScrollingObject claims an inactive
 * instance and randomises its sprite region, size, start point, speed and sway.
 * UpdateScrollingObjects moves it each frame, and DrawScrollingObjects renders it with the sway
 * added at draw time. The inherited bActive flag marks whether an instance is free for reuse.
 */
using Microsoft.Xna.Framework;
using System;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class ScrollingObjects : GameObject
    {
        Vector2 ScrollDirection;
        float Speed;

        float SinMultiplier;
        float SinTimer;
        float SinSpeed;
        float SinValue;

        public ScrollingObjects()
        {
            bActive = false;
        }

        /// <summary>
        /// Returns false and changes nothing when this instance is already active, so a caller can
        /// try instances in turn until one accepts.
        /// </summary>
        public bool SetUpNewScrollingObject(Random Rnd, GameState gamestate)
        {
            bool bSuccesfulSetUp = false;

            if (bActive == false)
            {
                DrawtoRectangle = true;
                bActive = true;
                bSuccesfulSetUp = true;

                // SetToHearts must run before the location lines, because they read the DrawOrigin
                // it sets; GameState.Game picks the other pair of regions.
                if (gamestate == GameState.Game)
                {
                    SetToHearts(false, Rnd);
                }
                else
                {
                    SetToHearts(true, Rnd);
                }

                // Random.Next excludes its upper bound, so scale is 10, 20 or 30.
                scale = Rnd.Next(1, 4);
                scale *= 10f;

                SetAlpha(false, 0, 0.3f, 0.3f);

                vLocation = new Vector2(0, 0);
                // X spans from one scaled half-width off the left edge to one past the right; Y
                // starts one scaled half-height below the bottom, just out of view.
                vLocation.X = Rnd.Next((int)(-DrawOrigin.X * scale), (int)(Game1.ReferenceScreenRes.X + (DrawOrigin.X)*scale));
                vLocation.Y = Game1.ReferenceScreenRes.Y + (DrawOrigin.Y)*scale;

                // Rnd.Next(60, 100) times 0.005 gives 0.30 to 0.495 per update, added per call
                // rather than scaled by DeltaTime.
                Speed = Rnd.Next(60, 100);
                Speed *= 0.005f;

                ScrollDirection = new Vector2(0, -1);

                SinTimer = 0f;
                // Sway frequency is 0.25 to 0.495 cycles per time unit, with an amplitude of 5 to
                // 14.
                SinSpeed = Rnd.Next(50, 100);
                SinSpeed *= 0.005f;

                SinMultiplier = Rnd.Next(5, 15);
            }

            return bSuccesfulSetUp;
        }

        public void SetToHearts( bool SetToHeartsNotBrokenHearts, Random Rnd)
        {
            // Next(0, 3) yields 0, 1 or 2, so the first region comes up about one time in three.
            int heart = Rnd.Next(0, 3);

            if (heart == 0)
            {
                if (SetToHeartsNotBrokenHearts == false)
                {
                    DrawRect = new Rectangle(37, 9, 9, 7);
                }
                else
                {
                    DrawRect = new Rectangle(37, 1, 9, 7);
                }
            }
            else
            {
                if (SetToHeartsNotBrokenHearts == false)
                {
                    DrawRect = new Rectangle(48, 9, 7, 6);
                }
                else
                {
                    DrawRect = new Rectangle(48, 2, 7, 6);
                }
            }

            SetDrawOriginToCentre();
        }

        public void UpdateScrollingObjects(float DeltaTime, GameState gamestate)
        {
            if(bActive)
            {
                SinTimer += DeltaTime;
                SinValue = MathStuff.OscillateWithSin(SinTimer, SinSpeed);
                
                UpdateColours(DeltaTime);

                vLocation += ScrollDirection * Speed;

                if (gamestate == GameState.Game)
                {
                    // In Game state the total step is three times Speed: the base step plus twice
                    // more.
                    vLocation += ScrollDirection * Speed * 2f;
                }

                // With a centred origin, this is true once the sprite's bottom edge has risen
                // above the top of the screen.
                if(vLocation.Y + DrawOrigin.Y*scale<0)
                {
                    bActive = false;
                }
            }
        }

        public void DrawScrollingObjects(SpriteBatch pointsritebatch, Texture2D SpriteSheet)
        {
            if (bActive == true)
            {
                // The sway is added only here, so vLocation keeps a straight vertical path.
                Draw(pointsritebatch, SpriteSheet, new Vector2(vLocation.X + SinValue * SinMultiplier, vLocation.Y), scale, 0f, true);
            }
        }



    }
}

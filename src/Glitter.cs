/*
 * Runs one small sparkle sprite that an owner pools, reuses and draws. SetUpNewGlitter claims the
 * object only while it is inactive: it picks a random spin, direction and size and starts a
 * three-frame ping-pong animation. UpdateGlitter advances the animation and spin. Once the frames
 * have cycled back to the first, it counts down and then deactivates, so the slot can be claimed
 * again. DrawGlitter draws only active glitter, either relative to a parent or at its own
 * location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class Glitter:AnimatedGameObject
    {
        private float RotationSpeed;
        private bool AnimationInProgress;
        /// <summary>
        /// When true, vLocation is an offset from the parent's centre in unscaled sprite units, and
        /// the parent's scale and origin are applied at draw time.
        /// </summary>
        private bool LocationIsOffset;
        /// <summary>
        /// Set once the animation has returned to frame 0 after leaving it, which starts the
        /// countdown to deactivation.
        /// </summary>
        private bool ReadyToDie;
        private float KillTimer;
        public Glitter(bool _loc_is_Offset)
        {
            LocationIsOffset = _loc_is_Offset;

        }
        /// <summary>
        /// Returns false while the glitter is still active, so an owner can walk a pool and stop at
        /// the first slot that accepts.
        /// </summary>
        public bool SetUpNewGlitter(Vector2 Location)
        {
            bool ReturnResult = false;
            if (bActive == false)
            {
                //Set up animation
            PlayOnlyOnce = true;
                vLocation = Location;
                ReadyToDie = false;
                AnimationInProgress = false;

                bActive = true;
                // Three custom frame rectangles follow, growing from 1 to 5 to 7 pixels square;
                // ping-pong plays them out and back.
                SetUpAnimation(new Rectangle(332, 0, 1, 1), 2, false, 0.05f, 0.15f, Game1.Rnd);
                SetPingPong();
                Rectangle[] TempRectangleArray = new Rectangle[3];
                TempRectangleArray[0] = new Rectangle(332, 0, 1, 1); TempRectangleArray[1] = new Rectangle(330, 2, 5, 5); TempRectangleArray[2] = new Rectangle(329, 8, 7, 7);
                SetToUseCustomRectangles(TempRectangleArray);
                Rotation = Game1.Rnd.Next(0, 1000);
                // Next(50, 120) yields 50 to 119, so after the 0.05 factor the spin is 2.5 to 5.95
                // per second, with an even chance of being negated below.
                RotationSpeed = Game1.Rnd.Next(50, 120);
                RotationSpeed *= 0.05f;

                int RotationSpeedPosneg = Game1.Rnd.Next(0, 2);
                if (RotationSpeedPosneg == 0)
                {
                    RotationSpeed = -RotationSpeed;
                }
                // Next(4, 24) yields 4 to 23, so the scale ends between 1 and 5.75.
                scale = Game1.Rnd.Next(4, 24);
                scale *= 0.25f;

                ReturnResult = true;
            }

            return ReturnResult;
        }
        public void UpdateGlitter(float DeltaTime)
        {
            if (bActive == true)
            {
                UpdateAnimation(DeltaTime);
                Rotation += RotationSpeed * DeltaTime;
                // The first update after setup can still show frame 0, so the flag stops that from
                // being read as the end of the cycle.
                if (Frame != 0)
                {
                    AnimationInProgress = true;
                }
                else
                {
                    if (AnimationInProgress == true && Frame == 0 && ReadyToDie == false)
                    {
                        ReadyToDie = true;
                        KillTimer = AnimationFrameRate ;
                    }
                }


                if (ReadyToDie == true)
                {
                    // The countdown runs on AnimationFrameRate itself and deactivates the glitter
                    // once it drops below zero.
                    AnimationFrameRate -= DeltaTime;
                    if (AnimationFrameRate < 0)
                    {
                        bActive = false;
                    }
                }
            }
        }
        public void DrawGlitter(SpriteBatch pointspritebatch, Texture2D SpriteSheet, float ParentScale_forOffset, Vector2 Origin, float DiceRotation)
        {
            if (bActive == true)
            {
                if (LocationIsOffset == true)
                {
                    // For example, an offset of (-5.5, -18) with parent scale 2 lands at (-11,
                    // -36) from the parent's origin.
                    Draw(pointspritebatch, SpriteSheet, vLocation * ParentScale_forOffset + Origin , scale, Rotation, true);
               }
                else
                {
                    Draw(pointspritebatch, SpriteSheet);
                }
            }
        }
    }
}

/*
 * Turns drag deltas into a scroll offset with momentum and soft edges. Each frame the caller
 * passes whether a drag is active, that frame's drag delta, the touch positions and the frame
 * time. While dragging, the delta moves Offset directly and is kept as velocity. After release,
 * the velocity keeps moving Offset and decays by friction until it is under one unit on both axes.
 * ApplyValue scales movement down near ScrollStart and ScrollEnd, and the axis flags decide which
 * components move.
 */
using System;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    class ScrollBahviour
    {
        public Vector2 Offset;
        Vector2 Velocity;
        bool RestrictToVertical = true;
        bool RestrictToHorizontal = true;
        public bool ScrollingIsActive;

        float Friction = 0.95f;
        Vector2 ScrollStart;
        Vector2 ScrollEnd;
        Vector2 FallOffDistance;

        /// <summary>
        /// Passing true for both restrictions is treated the same as false for both: both axes
        /// scroll.
        /// </summary>
        public ScrollBahviour(bool restrictToHorizontal,bool restrictToVertical, Vector2 scrollstart, Vector2 scrollEnd, Vector2 falloff)
        {
            FallOffDistance = falloff;
            ScrollStart = scrollstart;
            ScrollEnd = scrollEnd;
            RestrictToVertical = restrictToVertical;
            RestrictToHorizontal = restrictToHorizontal;
            if (RestrictToHorizontal && RestrictToVertical)
            {
                RestrictToVertical = false;
                RestrictToHorizontal = false;
            }
        }
        public void UpdateScrollBehaviour(bool DragActive, Vector2 DragDistance, Vector2[]MultitouchTapArray, float DeltaTime)
        {
            // ScrollingIsActive turns on with the first drag. It turns off only when a touch lands
            // during a glide, so it can stay true after the velocity has reached zero.
            if (ScrollingIsActive==false&&DragActive)
            {
                ScrollingIsActive = true;
            }
            if (ScrollingIsActive)
            {
                if (DragActive)
                {
                    ApplyValue(DragDistance);


                    // Only the unrestricted component of Velocity is updated; the other component
                    // keeps whatever value it held.
                    if (RestrictToVertical)
                    {
                        Velocity.Y = DragDistance.Y;
                    }
                    else if (RestrictToHorizontal)
                    {
                        Velocity.X = DragDistance.X;

                    }
                    else
                    {
                        Velocity = DragDistance;
                    }

                }
                else
                {

                    
                    if (Velocity != Vector2.Zero)
                    {
                        bool TouchEevntLocationActive = false;
                        for (int i = 0; i < MultitouchTapArray.Length; i++)
                        {
                            // A touch counts as present when its X is 0 or more, so absent touches
                            // are marked with a negative X.
                            if (MultitouchTapArray[i].X >= 0)
                            {
                                TouchEevntLocationActive = true;
                            }
                        }
                        if (TouchEevntLocationActive == false)
                        {
                            // Friction is raised to the number of 60 fps frames elapsed, so at
                            // 60 fps the factor is about 0.95 and shorter frames decay less. A
                            // factor of 1 or more would not slow the scroll, so a fixed 0.95 is
                            // used instead.
                            float ExponentForFriction = DeltaTime * 60.66666f;
                            // At 60 fps DeltaTime is about 0.0167, which gives an exponent near
                            // 1.011 and a factor near 0.9494.
                            float FrictionFactor = (float)Math.Pow(Friction, ExponentForFriction);
                            if (FrictionFactor < 1)
                            {
                                Velocity *= FrictionFactor;
                            }
                            else
                            {
                                Velocity *= 0.95f;
                            }
                            float ingore = 1;
                            // Below 1 unit on both axes the velocity is zeroed. The Velocity check
                            // above then fails on later frames, and the glide ends.
                            if (Math.Abs(Velocity.X) < ingore && Math.Abs(Velocity.Y) < ingore)
                            {
                                Velocity = Vector2.Zero;
                            }
                            ApplyValue(Velocity);
                        }
                        else
                        {
                            // A touch that is not a drag stops the glide at once and ends the
                            // scroll.
                            Velocity = Vector2.Zero;
                            ScrollingIsActive = false;
                        }
                    }
                }
            }
            
        }
        void ApplyValue(Vector2 DragDistance)
        {
            if (RestrictToVertical || (RestrictToHorizontal == false && RestrictToVertical == false))
            {
                // Near the start, a move toward it is multiplied by (ScrollStart - Offset) /
                // FallOff. With start 0, falloff 100 and Offset 50, a drag of -10 gives 5, so
                // Offset goes to 45. At Offset 0 the factor is 0 and nothing moves.
                if (Offset.Y < ScrollStart.Y + FallOffDistance.Y && DragDistance.Y < 0)
                {
                    Offset.Y -= (GetValueFromFallOff(DragDistance.Y, ScrollStart.Y - Offset.Y, FallOffDistance.Y));
                }
                else if (Offset.Y > ScrollEnd.Y - FallOffDistance.Y && DragDistance.Y > 0)
                {
                    // Near the end the same scaling applies. With end 1000, falloff 100 and Offset
                    // 950, a drag of 10 moves Offset to 955.
                    Offset.Y += (GetValueFromFallOff(DragDistance.Y, ScrollEnd.Y - Offset.Y, FallOffDistance.Y));
                }
                else
                {
                    Offset.Y += DragDistance.Y;
                }
            }
            if (RestrictToHorizontal || (RestrictToHorizontal == false && RestrictToVertical == false))
            {
                if (Offset.X < ScrollStart.X + FallOffDistance.X && DragDistance.X < 0)
                {
                    Offset.X -= (GetValueFromFallOff(DragDistance.X, ScrollStart.X - Offset.X, FallOffDistance.X));
                }
                else if (Offset.X > ScrollEnd.X - FallOffDistance.X && DragDistance.X > 0)
                {
                    Offset.X += (GetValueFromFallOff(DragDistance.X, ScrollEnd.X - Offset.X, FallOffDistance.X));
                }
                else
                {
                    Offset.X += DragDistance.X;
                }
            }
            
            // Only X is hard-clamped to the scroll range; Y is held back only by the fall-off
            // scaling.
            if (Offset.X < ScrollStart.X)
            {
                Offset.X = ScrollStart.X;

            }
            else if (Offset.X > ScrollEnd.X)
            {
                Offset.X = ScrollEnd.X;
            }
        }
        float GetValueFromFallOff(float Force, float PoisitionTowardsFallOff, float FallOffWidth_FromZero)
        {
            // The ratio has magnitude 1 at the inner edge of the fall-off band and 0 at the scroll
            // limit. Its sign is matched by the caller's choice of -= or +=.
            float trickleAmmount = PoisitionTowardsFallOff / FallOffWidth_FromZero;
            Force *= trickleAmmount;
            return Force;
        }
    }
}

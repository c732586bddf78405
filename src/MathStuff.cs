/*
 * Static helpers for a 2D game. They cover percentages and colour blending, frame-rate-scaled
 * easing of floats and vectors, sprite animation timing, segment and rectangle hit tests, pushing
 * objects back inside the screen, point-in-box tests, angle conversions and small random values.
 * Most methods stand alone and only compute a result. The easing methods keep their progress in a
 * timer the caller passes by ref, so the caller must keep that value between frames and reset it
 * to start a new ease. LerpFloat and LerpVector widen their input and hand it to LerpVector3, so
 * all three ease the same way. LineRectangleIntersection calls LineInterSection once per edge, and
 * GetAngleBetweenVectors chains GetVector2ToRadians with GetShortestRadianBetweenTwoRadians.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    static class MathStuff
    {
        /// <summary>
        /// Returns Value as a fraction of Target, capped at 1 but not floored, so a negative Value
        /// gives a negative result; for example 30 of 40 gives 0.75 and 50 of 40 gives 1.
        /// </summary>
        public static float GetPercent(float Value, float Target)
        {
            float Result = Value / Target;

            // A zero Target with a non-zero Value gives infinity, which the cap turns into 1; zero
            // over zero gives NaN, which Math.Min passes through.
            Result = (float)Math.Min(1, Result);

            return Result;
        }

        /// <summary>
        /// Only R, G and B change and alpha is kept; a percentage of zero or less returns the
        /// colour unchanged.
        /// </summary>
        public static Color GetInvertedColurPercent(Color OriginalColour, float PercentInverted_0To1)
        {
            Color Result = OriginalColour;
            if (PercentInverted_0To1 > 0)
            {
                Result.R = GetInversion(Result.R, PercentInverted_0To1);
                Result.G = GetInversion(Result.G, PercentInverted_0To1);
                Result.B = GetInversion(Result.B, PercentInverted_0To1);
            }

            return Result;
        }

        /// <summary>
        /// Channels above 128 move down and channels below 128 move up, each by the gap to 255
        /// times the percentage, truncated to a byte; exactly 128 stays put. For example 200 at 0.5
        /// loses 27 to give 173, and 50 at 0.5 gains 102 to give 152.
        /// </summary>
        private static byte GetInversion(byte BaseColour, float PercentInverted)
        {
            byte Result = BaseColour;

            if (Result > 128)
            {
                Result -= (byte)((255 - Result) * PercentInverted);
            }
            else if (Result < 128)
            {
                Result += (byte)((255 - Result) * PercentInverted);
            }

            return Result;
        }



        /// <summary>
        /// Eases a single float by placing it on the X axis of a Vector2 and reusing LerpVector, so
        /// it behaves exactly like LerpVector3; LerpTimer is advanced through the ref.
        /// </summary>
        public static void LerpFloat(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, float TargetValue, ref float Value)
        {
            Vector2 TargetLocation = new Vector2(TargetValue, 0);
            Vector2 OriginLocation = new Vector2(Value, 0);
            LerpVector(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, TargetLocation, ref OriginLocation);
            Value = OriginLocation.X;
        }

        /// <summary>
        /// Advances at most one frame per call and returns true on that call. With speed 0.1, timer
        /// 0.08 and delta 0.05, the timer reaches 0.13, the frame steps and 0.03 is carried over.
        /// Frames go from MaxFrame back to MinFrame.
        /// </summary>
        public static bool UpdateAnimationFrame(float DeltaTime, float AnimationSpeed, ref float AnimationTimer, ref int Frame, int MinFrame, int MaxFrame)
        {
            bool HasAnimatedToNewFrame = false;
            AnimationTimer += DeltaTime;
            if (AnimationTimer > AnimationSpeed)
            {
                Frame += 1;
                // Subtracting instead of zeroing keeps the leftover time, so frame pacing does not
                // drift; if delta often exceeds the speed, the timer keeps growing.
                AnimationTimer -= AnimationSpeed;
                HasAnimatedToNewFrame = true;

                if (Frame > MaxFrame)
                {
                    Frame = MinFrame;
                }
            }

            return HasAnimatedToNewFrame;
        }
        /// <summary>
        /// The four corners are passed separately, so any four-sided shape works. Edges are tested
        /// top, left, bottom, right, and the point on the first edge hit is returned, which need
        /// not be the one nearest LineStart.
        /// </summary>
        public static bool LineRectangleIntersection(Vector2 TopLeft, Vector2 TopRight, Vector2 BottomLeft, Vector2 BottomRight, Vector2 LineStart, Vector2 LineEnd, out Vector2 Intersectionpoint)
        {
            bool Result = false;

            // Each failed test resets the out point to Vector2.Zero, so a false result always
            // leaves it at zero.
            Result = LineInterSection(TopLeft, TopRight, LineStart, LineEnd, out Intersectionpoint);
            if (!Result)
            {
                Result = LineInterSection(TopLeft, BottomLeft, LineStart, LineEnd, out Intersectionpoint);
            }

            if (!Result)
            {
                Result = LineInterSection(BottomLeft, BottomRight, LineStart, LineEnd, out Intersectionpoint);
            }
            if (!Result)
            {
                Result = LineInterSection(TopRight, BottomRight, LineStart, LineEnd, out Intersectionpoint);
            }

            return Result;
        }




        /// <summary>
        /// Line Intersection Version
        /// </summary>
        public static bool LineInterSection(Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2, out Vector2 intersection)
        {
            // Set first because an out parameter must be assigned on every return path.
            intersection = Vector2.Zero;

            Vector2 b = a2 - a1;
            Vector2 d = b2 - b1;
            // This is the 2D cross product of the two segment directions; it is zero for parallel
            // lines, and also for overlapping collinear ones, which therefore report no hit.
            float bDotDPerp = b.X * d.Y - b.Y * d.X;

            // if b dot d == 0, it means the lines are parallel so have infinite intersection points
            if (bDotDPerp == 0)
                return false;

            Vector2 c = b1 - a1;
            // t is the position along segment a, and u below is the position along segment b; both
            // must be within 0 to 1 for the segments themselves to cross. Example: a from (0,0) to
            // (2,0) and b from (1,-1) to (1,1) give a cross of 4, t 0.5 and u 0.5, so the hit is
            // (1,0).
            float t = (c.X * d.Y - c.Y * d.X) / bDotDPerp;
            if (t < 0 || t > 1)
                return false;

            float u = (c.X * b.Y - c.Y * b.X) / bDotDPerp;
            if (u < 0 || u > 1)
                return false;

            intersection = a1 + t * b;

            return true;
        }


        /// <summary>
        /// Eases a Vector2 by lifting it to a Vector3 with Z set to 0 and copying X and Y back
        /// afterwards.
        /// </summary>
        public static void LerpVector(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector2 vTargetLocation, ref Vector2 vLocation)
        {
            Vector3 v3vLocation = new Vector3(vLocation.X, vLocation.Y, 0);
            LerpVector3(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, new Vector3(vTargetLocation.X, vTargetLocation.Y,0 ), ref v3vLocation);

            vLocation = new Vector2(v3vLocation.X, v3vLocation.Y);
        }


        /// <summary>
        /// Linear lerp to values, stops once the movement is complete.
        /// </summary>
        /// <param name="DeltaTime">usually Gametime.DeltaTime, duh!</param>
        /// <param name="LerpTimer"> a timer to make sure the value stops lerping once the time is up</param>
        /// <param name="TimeLerpShouldTake"> the time leanimationprogress has to complete, MATCHES the 'lerptimer' value</param>
        /// <param name="TargetLocation">the value the timer will eventually Reach</param>
        /// <param name="location">the currect x and y values of the passed vector, they are incremented.</param>
        public static void LinearLerpVector(float DeltaTime, ref float LerpTimer, float TimeLerpShouldTake, ref Vector2 location, Vector2 TargetLocation)
        {
            float amount = TimeLerpShouldTake - LerpTimer;
            amount = amount > 0 ? DeltaTime / amount : 1.0f;
            // Capping at 1 stops overshoot once the remaining time is below DeltaTime; with no
            // time left the whole gap is covered.
            amount = (float)Math.Min(amount, 1.0f);

            location = location + (TargetLocation - location) * amount;

            LerpTimer += DeltaTime;
            if (TargetLocation == location)
            {
                LerpTimer = 0;
            }
        }

        public static void LerpVector3_smoothed(float DeltaTime, float TotalLerpTime, Vector3 TotalDistance, ref float LerpTimer, ref float LerpModifierValue_startatzero, Vector3 vTargetLocation, ref Vector3 vLocation)
        {
            float HalfRange = 0.525f;

            LerpTimer += DeltaTime / TotalLerpTime;
            float Value = LerpTimer;
            if (LerpTimer > 0.5f)
            {
                Value = LerpTimer - 0.5f;
            }

        }
        /// <summary>
        /// interpolates a 3d value to another value over a period of time smoothly
        /// </summary>
        public static void LerpVector3(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector3 vTargetLocation, ref Vector3 vLocation)
        {
            float THreshold = 0.001f;
            // LerpTimer is an ease-in multiplier. It climbs from 0.05 to 1 over EaseInSpeed
            // seconds, or is 1 at once when EaseInSpeed is zero. It is never reset here, so the
            // caller must set it back to zero to start a new ease-in.
            if (EaseInSpeed == 0)
            {
                LerpTimer = 1;
            }
            else
            {
                LerpTimer += DeltaTime / EaseInSpeed;
                // The 0.05 floor means even the first call moves the value a little.
                LerpTimer = MathHelper.Clamp(LerpTimer, 0.05f, 1);
            }

            if (vLocation != vTargetLocation)
            {
                // Each call covers a fraction of the remaining gap, giving an ease-out. With
                // EaseOutSpeed 0.1, delta 1/60 and a full timer, the fraction is 0.1 × 0.5 = 0.05,
                // so 5% of the gap is covered per frame. At 30 frames a second, delta × 30 is 1,
                // and the fraction is capped at 1 so it cannot overshoot.
                vLocation = vLocation + (vTargetLocation - vLocation) * Math.Min(EaseOutSpeed * DeltaTime * 30 * LerpTimer, 1);
                // Snapping each axis within 0.001 lets the value become exactly equal to the
                // target, which stops the inequality check above from running again.
                if (Math.Abs(vLocation.X - vTargetLocation.X) < THreshold)
                {
                    vLocation.X = vTargetLocation.X;
                }
                if (Math.Abs(vLocation.Y - vTargetLocation.Y) < THreshold)
                {
                    vLocation.Y = vTargetLocation.Y;
                }
                if (Math.Abs(vLocation.Z - vTargetLocation.Z) < THreshold)
                {
                    vLocation.Z = vTargetLocation.Z;
                }
            }
        }
        /// <summary>
        /// speed is in full cycles per unit of time, using an approximation of pi; the result is
        /// between -1 and 1, and time 0 gives 0.
        /// </summary>
        public static float OscillateWithSin(float time, float speed)
        {
            float Result = 0;
            Result = (float)Math.Sin(time * 2 * 3.14159f * speed);

            return Result;
        }

        public static Vector2 GetRandomnVector(Random Rnd)
        {
            // Next(0, 200) gives 0 to 199, so each component is 1 minus 0.00 to 1.99, that is
            // -0.99 to 1.00 in steps of 0.01; the vector is not normalised.
            return new Vector2(1 - Rnd.Next(0, 200) / 100f, 1 - Rnd.Next(0, 200) / 100f);
        }

        /// <summary>
        /// Axis-aligned box overlap test. When a centre flag is set, that location is moved to the
        /// top-left corner by half its scaled size; the locations are value copies, so the caller's
        /// vectors do not change.
        /// </summary>
        public static bool RectangleIntersection(bool Rect1CollisionFromCentre, Vector2 Rectangle1Location, float scale, float Width, float Height,
                        bool Rect2CollisionFromCenter, Vector2 Rectangle2Location, float Rect2Scale, float Rect2Width, float Rect2Height)
        {
            bool Result = false;

            if (Rect1CollisionFromCentre == true)
            {
                Rectangle1Location.X -= Width * 0.5f * scale;
                Rectangle1Location.Y -= Height * 0.5f * scale;
            }

            if (Rect2CollisionFromCenter == true)
            {
                Rectangle2Location.X -= Rect2Width * 0.5f * Rect2Scale;
                Rectangle2Location.Y -= Rect2Height * 0.5f * Rect2Scale;
            }
            
                // The comparisons are strict, so boxes whose edges only touch do not count as
                // overlapping.
                if (Rectangle1Location.X < Rectangle2Location.X + Rect2Width * Rect2Scale && Rectangle1Location.X + Width * scale > Rectangle2Location.X && Rectangle1Location.Y < Rectangle2Location.Y + Rect2Height * Rect2Scale && Rectangle1Location.Y + Height * scale > Rectangle2Location.Y)
            {
                Result = true;
            }

            return Result;
         



            }
        /// <summary>
        /// Returns the centre relative to the rectangle's own corner, ignoring its X and Y, for use
        /// as a draw origin.
        /// </summary>
        public static Vector2 GetOriginFromRectangle(Rectangle rect)
        {
            Vector2 Result = new Vector2(rect.Width * 0.5f, rect.Height * 0.5f);

            return Result;
        }

        /// <summary>
        /// Moves the point so the origin is at zero, rotates it about the Z axis by the given
        /// radians, and moves it back.
        /// </summary>
        public static Vector2 RotateAroundOrigin(Vector2 point, Vector2 origin, float rotation)
        {
            return Vector2.Transform(point - origin, Matrix.CreateRotationZ(rotation)) + origin;
        }

        /// <summary>
        /// Returns whether the value had to change. If Min is greater than Max, both checks can
        /// fire and Max wins.
        /// </summary>
        public static bool Clamp(ref float Value, float Min, float Max)
        {
            bool Clamped = false;
            if (Value < Min)
            {
                Value = Min;
                Clamped = true;
            }
            if (Value > Max)
            {
                Value = Max;
                Clamped = true;
            }

            return Clamped;
        }


        /// <summary>
        /// Location is treated as a centre that reaches Width×scale and Height×scale on each side.
        /// The out offset, added to the position, brings the touching edge back onto the screen
        /// border.
        /// </summary>
        public static bool CheckScreenBoundsOverlap(bool CollisionFromCentre, Vector2 Location, float scale, float Width, float Height, out Vector2 ResetPositionByAddingThisOffset, Vector2 LocationLastFrame)
        {

            ResetPositionByAddingThisOffset = Vector2.Zero;
            bool CollisionDetected = false;

            // Example: X 10, Width 20, scale 1 gives a left edge at -10, so the offset is +10. On
            // each axis the left or top edge is tested first, so an object larger than the screen
            // is only pushed one way.
            if (Location.X - Width * scale < 0)
            {
                CollisionDetected = true;
                ResetPositionByAddingThisOffset.X = -(Location.X - Width * scale);
            }
            else if (Location.X + Width * scale > Game1.ReferenceScreenRes.X)
            {
                CollisionDetected = true;
                ResetPositionByAddingThisOffset.X = Game1.ReferenceScreenRes.X - (Location.X + Width * scale);
            }
            if (Location.Y - Height * scale < 0)
            {
                CollisionDetected = true;
                ResetPositionByAddingThisOffset.Y = -(Location.Y - Height * scale);
            }
            else if (Location.Y + Height * scale > Game1.ReferenceScreenRes.Y)
            {
                CollisionDetected = true;
                ResetPositionByAddingThisOffset.Y = Game1.ReferenceScreenRes.Y - (Location.Y + Height * scale);
            }
            return CollisionDetected;
        }

        /// <summary>
        /// When the location is a top-left corner it is moved to the centre first. A point exactly
        /// on an edge counts as outside: at top-left (0,0) with width 10, the point (10,5) is
        /// rejected.
        /// </summary>
        public static bool CheckPointCollision(bool CollisionFromCentre, Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint)
        {
            bool Result = true;
            if (CollisionFromCentre == false)
            {
                Location.X += Width * scale * 0.5f;
                Location.Y += Height * scale * 0.5f;
            }

            if (TouchPoint.X <= Location.X - Width * scale * 1f / 2 || TouchPoint.X >= Location.X + Width * scale * 1f / 2)
            {
                Result = false;
            }
            else if (TouchPoint.Y <= Location.Y - Height * scale * 1f / 2 || TouchPoint.Y >= Location.Y + Height * scale * 1f / 2)
            {
                Result = false;
            }

            return Result;
        }

        /// <summary>
        /// Same test as CheckPointCollision, but each axis uses its own scale.
        /// </summary>
        public static bool CheckPointCollisionNonUniformScale(bool CollisionFromCentre, Vector2 Location, Vector2 scale, float Width, float Height, Vector2 TouchPoint)
        {
            bool Result = true;
            if (CollisionFromCentre == false)
            {
                Location.X += Width * scale.X * 0.5f;
                Location.Y += Height * scale.Y * 0.5f;
            }

            if (TouchPoint.X <= Location.X - Width * scale.X * 1f / 2 || TouchPoint.X >= Location.X + Width * scale.X * 1f / 2)
            {
                Result = false;
            }
            else if (TouchPoint.Y <= Location.Y - Height * scale.Y * 1f / 2 || TouchPoint.Y >= Location.Y + Height * scale.Y * 1f / 2)
            {
                Result = false;
            }

            return Result;
        }


        public static bool GetRandomBool(Random Rnd)
        {
            bool Result = false;
            // Next(0, 2) returns 0 or 1 with equal chance.
            int BoolInt = Rnd.Next(0, 2);
            if (BoolInt == 1)
            {
                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// Returns a unit vector; 0 radians gives (1,0).
        /// </summary>
        public static Vector2 GetRadianToVector(float AngleInRadians)
        {
            Vector2 Result = new Vector2((float)Math.Cos(AngleInRadians), (float)Math.Sin(AngleInRadians));
            return Result;
        }

        public static float GetVector2ToRadians(Vector2 Vector)
        {
            // Atan2 returns an angle from -π to π, and a zero vector gives 0.
            float Result = (float)Math.Atan2(Vector.Y, Vector.X);

            return Result;
        }

        public static float GetAngleBetweenVectors(Vector2 OriginVector, Vector2 TargetVector)
        {
            float Origin = GetVector2ToRadians(OriginVector);
            float Target = GetVector2ToRadians(TargetVector);
            float Result = GetShortestRadianBetweenTwoRadians(Origin, Target);
            return Result;
        }

        /// <summary>
        /// Returns origin minus target, wrapped into -π to π. Example: 170° minus -170° is 340°,
        /// which wraps to -20°.
        /// </summary>
        public static float GetShortestRadianBetweenTwoRadians(float OriginRadian, float TargetRadian)
        {
            float Result = OriginRadian - TargetRadian;
            while (Result < -Math.PI)
            {
                Result += 2 * (float)Math.PI;
            }

            while (Result > Math.PI)
            {
                Result -= 2 * (float)Math.PI;
            }

            return Result;
        }

        /// <summary>
        /// Returns a new velocity that the caller must apply and pass back next call. First it
        /// accelerates, then it caps the speed at TerminalVelocity, taking that value's sign.
        /// </summary>
        public static float MathLerp(float DeltaTime, float Velocity, float acceleration, float SlowDownRange, float TerminalVelocity, float TargetValue, float CurrentValue, float CancelTollerance)
        {

            Velocity += acceleration * DeltaTime;
            if (Math.Abs(Velocity) >= Math.Abs(TerminalVelocity))
            {
                Velocity = TerminalVelocity;
            }

            // Inside SlowDownRange the velocity is scaled by the signed fraction of the remaining
            // distance; a target 5 above the current value with a range of 10 halves it.
            if (Math.Abs(CurrentValue - TargetValue) < SlowDownRange)
            {
                Velocity *= (TargetValue - CurrentValue) / SlowDownRange;
            }

            // Close enough to the target, the returned velocity is the exact remaining gap.
            if (Math.Abs(TargetValue - CurrentValue) < CancelTollerance)
            {
                Velocity = TargetValue - CurrentValue;
            }            return Velocity;
        }
    }
}

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class Lerp_OffsetManager
    {
        public Vector3 TargetOffset; //Target Offset For Lerp
        public Vector3 Offset; //Current Lerp Offset
        bool DiceTransitionActive;
        private float LerpTimer;
        public float LerpSpeedMultiplier;

        public Vector3 OffSCreenLocation;
        Vector3 OnScreenLocation = Vector3.Zero;

        public Lerp_OffsetManager()
        {
            // TargetOffset starts at its default zero, so Offset ends up zero.
            Offset = Vector3.Zero;
            Offset = TargetOffset;
            LerpSpeedMultiplier = 1;
        }

        /// <summary>
        /// Set Lerp Speed
        /// </summary>
        /// <param name="Speed"></param>
        public void SetLerpSpeed(float Speed)
        {
            LerpSpeedMultiplier = Speed;
        }

        /// <summary>
        /// Force offset to value
        /// </summary>
        /// <param name="ForcedOffset"></param>
        public void ForceOffset(Vector3 ForcedOffset)
        {
            TargetOffset = ForcedOffset;
            Offset = TargetOffset;
            OnScreenLocation = ForcedOffset;
        }

        /// <summary>
        /// Force Offset Values
        /// </summary>
        /// <param name="ForcedOffset"></param>
        public void ForceOffset(Vector2 ForcedOffset)
        {
            ForceOffset(new Vector3(ForcedOffset.X, ForcedOffset.Y, 0));
        }

        /// <summary>
        /// Set Up a lerp telling it to lerp to a target point somewhere off screen - maintaining its visual offset to where it is now
        /// </summary>
        /// <param name="Target"></param>
        public void LerpToSpecificPoint(Vector2 Target)
        {
            LerpToSpecificPoint(new Vector3(Target.X, Target.Y, 0));
            // The Vector3 overload leaves the timer alone, so only this Vector2 path starts the
            // ease again.
            LerpTimer = 0;
        }

        /// <summary>
        /// Lerp to specific Point
        /// </summary>
        /// <param name="Target"></param>
        public void LerpToSpecificPoint(Vector3 Target)
        {
            TargetOffset = Target;
        }

        /// <summary>
        /// Lerp to zero given startingPosition
        /// </summary>
        /// <param name="Origin"></param>
        public void LerpOnScreenToTargetPointZero(Vector2 Origin)
        {
            LerpOnScreenToTargetPointZero(new Vector3(Origin.X, Origin.Y, 0));
        }

        public void ForceLerpToCOmplete()
        {
            Offset = TargetOffset;
        }

        /// <summary>
        /// Set up a custom lerp
        /// </summary>
        /// <param name="Origin"></param>
        /// <param name="Target"></param>
        public void SetUpCustomLerp(Vector2 Origin, Vector2 Target)
        {
            SetUpCustomLerp(new Vector3(Origin.X, Origin.Y, 0), new Vector3(Target.X, Target.Y, 0));
        }

        /// <summary>
        /// Set up Custom Lerp
        /// </summary>
        /// <param name="Origin"></param>
        /// <param name="Target"></param>
        public void SetUpCustomLerp(Vector3 Origin, Vector3 Target)
        {
            OffSCreenLocation = Origin;
            Offset = Origin;
            TargetOffset = Target;
            LerpTimer = 0;
        }

        public void LerpOnScreenToTargetPointZero(Vector3 Origin)
        {
            OffSCreenLocation = Origin;
            Offset = Origin;
            TargetOffset = Vector3.Zero;
            LerpTimer = 0;
        }

        // LerpIn or Out
        public void LerpOffScreen(bool LerpOffscreen, bool ForceToLerpStartPoint)
        {
            if (LerpOffscreen)
            {
                // The timer is reset only on a real change of direction, so calling this
                // repeatedly does not restart the ease.
                if (TargetOffset != OffSCreenLocation)
                {
                    TargetOffset = OffSCreenLocation;
                    LerpTimer = 0;
                }

                // Snaps to the other end first, so the move always plays in full from the opposite
                // location.
                if (ForceToLerpStartPoint)
                {
                    Offset = OnScreenLocation;
                }
            }
            else
            {
                if (TargetOffset != OnScreenLocation)
                {
                    LerpTimer = 0;
                    TargetOffset = OnScreenLocation;
                }

                if (ForceToLerpStartPoint)
                {
                    Offset = OffSCreenLocation;
                }
            }
   
        }

        public bool IsLerpAlmostComplete()
        {
            bool LerpComplete = true;

            if (TargetOffset != Offset)
            {
                // Uses only X and Y; within 10 units counts as done whatever the Z gap.
                if ((new Vector2(TargetOffset.X - Offset.X, TargetOffset.Y - Offset.Y)).Length()>10)
                {
                    LerpComplete = false;
                }
            }

            return LerpComplete;
        }

        public bool IsLerpComplete()
        {
            bool LerpComplete = true;

            if (TargetOffset != Offset)
            {
                LerpComplete = false;
            }

            return LerpComplete;
        }


        /// <summary>
        /// Update the lerp
        /// </summary>
        /// <returns></returns>
        internal bool UpdateLerp(float DeltaTime)
        {
            bool LerpComplete = false;

            //Lerp Start Game
            if (TargetOffset != Offset)
            {      
                MathStuff.LerpVector3(DeltaTime * LerpSpeedMultiplier, 0.5f, 0.5f, ref LerpTimer, TargetOffset, ref Offset);

                // Returns true only on the update that arrives at the target; later calls return
                // false since there is then nothing to move.
                if (TargetOffset == Offset)
                {
                    LerpComplete = true;

                }
            }
            return LerpComplete;
        }
    }
}

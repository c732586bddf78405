using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    [Serializable]
    class LerpHandler_Float
    {
        public float Value;

        public float TargetValue;

        private float LerpTimer;

        public float MultiplySpeed;

        public LerpHandler_Float()
        {

        }

        public void SetLerp(bool SetStartingSize, float TargetSize, float StartSize, float SpeedMult)
        {
            // The timer restarts only when the target changes, so calling this each frame with the
            // same target does not restart the ease.
            if (TargetSize != TargetValue)
            {
                LerpTimer = 0;
            }
            MultiplySpeed = SpeedMult;
            TargetValue = TargetSize;

            if (SetStartingSize == true)
            {
                Value = StartSize;
            }
        }

        /// <summary>
        /// The four-argument SetLerp under the names some callers use: direction sets the start
        /// value, start is the target and defaultValue the start value. With AlwaysRestartTimer the
        /// ease restarts even when the target is unchanged.
        /// </summary>
        public void SetLerp(bool direction, float start, float defaultValue, float speed, bool AlwaysRestartTimer = false)
        {
            if (AlwaysRestartTimer)
            {
                LerpTimer = 0;
            }
            SetLerp(direction, start, defaultValue, speed);
        }

        public bool UpdateLerpHandler(float DeltaTime)
        {
            bool LerpComplete = false;

            // Completion needs exact equality, so it relies on the lerp landing on the target
            // value.
            if (TargetValue != Value)
            {
                MathStuff.LerpFloat(DeltaTime * MultiplySpeed, 0.5f, 0.5f, ref LerpTimer, TargetValue, ref Value);
            }
            else
            {
                LerpComplete = true;
            }
            return  LerpComplete;
        }
    }
}

using System;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Float helpers as XNA's MathHelper documents them.
    /// </summary>
    public static class MathHelper
    {
        public const float TwoPi = (float)(Math.PI * 2.0);

        /// <summary>
        /// The upper bound is checked first, then the lower one, so with min above max the result
        /// is min.
        /// </summary>
        public static float Clamp(float value, float min, float max)
        {
            value = (value > max) ? max : value;
            value = (value < min) ? min : value;
            return value;
        }

        public static float Lerp(float value1, float value2, float amount)
        {
            return value1 + (value2 - value1) * amount;
        }

        public static float Max(float value1, float value2)
        {
            return Math.Max(value1, value2);
        }

        public static float Min(float value1, float value2)
        {
            return Math.Min(value1, value2);
        }

        public static float ToDegrees(float radians)
        {
            return (float)(radians * (180.0 / Math.PI));
        }
    }
}

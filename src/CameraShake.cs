using System;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// Shakes the world view: after BeginCameraShake, CameraShakeOffset wobbles along the chosen
    /// axes, four times Frequency a second, its size easing from Magnitude (in reference pixels
    /// times the pixel scale) to nothing over Duration seconds of game time.
    /// </summary>
    static class CameraShake
    {
        private static float Magnitude;
        private static float Duration;
        private static float Frequency;
        private static float StartTime;
        private static bool Horizontal;
        private static bool Vertical;
        private static float PhaseX;
        private static float PhaseY;

        internal static void BeginCameraShake(Random Rnd, float _Magnitude, float _Duration, bool _Horizontal, bool _Vertical, float _Frequency)
        {
            Magnitude = _Magnitude;
            Duration = Math.Max(0.01f, _Duration);
            Frequency = _Frequency;
            Horizontal = _Horizontal;
            Vertical = _Vertical;
            PhaseX = (float)(Rnd.NextDouble() * Math.PI * 2);
            PhaseY = (float)(Rnd.NextDouble() * Math.PI * 2);
            StartTime = UnityEngine.Time.time;
        }

        internal static Vector2 CameraShakeOffset
        {
            get
            {
                float elapsed = UnityEngine.Time.time - StartTime;
                if (Magnitude == 0f || elapsed < 0f || elapsed >= Duration)
                {
                    return Vector2.Zero;
                }
                float size = Magnitude * Game1.PixelScale * (1f - elapsed / Duration);
                float angle = (float)(elapsed * Frequency * Math.PI * 2 * 4);
                return new Vector2(Horizontal ? size * (float)Math.Sin(angle + PhaseX) : 0f, Vertical ? size * (float)Math.Cos(angle + PhaseY) : 0f);
            }
        }
    }
}

using System;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// Screen shake: a random offset, added to every world draw, that dies away over the shake's
    /// duration. Strength is in pixel-scale units; Falloff shapes how fast it fades (1 linear,
    /// higher fades sooner). A new shake replaces the one running.
    /// </summary>
    static class CameraShake
    {
        internal static Vector2 CameraShakeOffset;

        static Random Rnd;
        static float Strength;
        static float Duration;
        static float Timer;
        static bool ShakeX;
        static bool ShakeY;
        static float Falloff;

        public static void BeginCameraShake(Random rnd, float strength, float duration, bool shakeX, bool shakeY, float falloff)
        {
            Rnd = rnd;
            Strength = strength;
            Duration = duration;
            Timer = duration;
            ShakeX = shakeX;
            ShakeY = shakeY;
            Falloff = falloff;
        }

        public static void UpdateCameraShake(float DeltaTime)
        {
            if (Timer <= 0 || Duration <= 0 || Rnd == null)
            {
                CameraShakeOffset = Vector2.Zero;
                return;
            }

            Timer = Math.Max(0f, Timer - DeltaTime);
            float amplitude = Strength * Game1.PixelScale * (float)Math.Pow(Timer / Duration, Falloff);
            CameraShakeOffset = new Vector2(
                ShakeX ? (float)(Rnd.NextDouble() * 2 - 1) * amplitude : 0f,
                ShakeY ? (float)(Rnd.NextDouble() * 2 - 1) * amplitude : 0f);
        }
    }
}

/*
 * Accumulates time and turns it into a sine offset on X, Y or both, each axis with its own
 * frequency. Call UpdateSinOscilation once per frame, then read SinOffset.
 */
using System;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    class SinOscillator
    {
        float SinTimer;
        float SinRateX;
        float SinRateY;

        float SinValueY;
        float SinValueX;

        float SinMultiplierX;
        float MultiplierY;
       
        public Vector2 SinOffset;

        bool XOscilate;
        bool YOscillate;

        public SinOscillator(bool OscialateX, bool SocilateY, float XSpeed, float YSpeed)
        {
            SinTimer = 0;
            SinRateY = YSpeed;
            SinRateX = XSpeed;
            SinValueX = 0;
            SinValueY = 0;
            XOscilate = OscialateX;
            YOscillate = SocilateY;
        }

        /// <summary>
        /// An axis that is switched off keeps its last value, which is 0 because the constructor
        /// sets it.
        /// </summary>
        public void UpdateSinOscilation(float DeltaTime)
        {
            SinTimer += DeltaTime;

            if (XOscilate)
            {
               SinValueX = OscillateWithSin(SinTimer, SinRateX);
            }

            if (YOscillate)
            {
                SinValueY = OscillateWithSin(SinTimer, SinRateY);
            }

            SinOffset = new Vector2(SinValueX, SinValueY);
        }

        /// <summary>
        /// Speed is in cycles per time unit: speed 0.5 at time 0.5 gives sin(0.5π) = 1, the peak.
        /// </summary>
        public static float OscillateWithSin(float time, float speed)
        {
            float value = 0.0f;

            value = (float)Math.Sin(time * 2.0f * 3.14159f * speed);

            return value;
        }



    }
}

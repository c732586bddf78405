using System;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// Keeps a ring of points (RadialObjects) spaced evenly around an origin and turning about it.
    /// The radius and the turning speed each move to a new value over a given time, so the ring can
    /// burst out, draw in or spin up.
    /// </summary>
    class RadialSpiralController
    {
        public RadialObject[] RadialObjects;

        Vector2 Origin;
        float Angle;

        float Radius;
        float RadiusStart;
        float RadiusTarget;
        float RadiusTime;
        float RadiusTimer;

        float Speed;
        float SpeedStart;
        float SpeedTarget;
        float SpeedTime;
        float SpeedTimer;

        /// <summary>
        /// Count points around origin at the given radius, turning at speed radians a second.
        /// </summary>
        public void CreateEvenlySpacedRadialCOntroller(int count, Vector2 origin, float speed, float radius)
        {
            Origin = origin;
            Angle = 0;
            Radius = RadiusStart = RadiusTarget = radius;
            RadiusTime = RadiusTimer = 0;
            Speed = SpeedStart = SpeedTarget = speed;
            SpeedTime = SpeedTimer = 0;
            RadialObjects = new RadialObject[count];
            for (int i = 0; i < count; i++)
            {
                RadialObjects[i] = new RadialObject();
            }
            PlaceObjects();
        }

        /// <summary>
        /// The radius moves linearly to radius over time seconds (at once when time is 0 or less).
        /// </summary>
        public void SetNewRadius(float radius, float time)
        {
            RadiusStart = Radius;
            RadiusTarget = radius;
            RadiusTime = time;
            RadiusTimer = 0;
            if (time <= 0)
            {
                Radius = radius;
            }
        }

        /// <summary>
        /// The turning speed moves linearly to speed over time seconds (at once when time is 0 or
        /// less).
        /// </summary>
        public void SetNewSpeed(float speed, float time)
        {
            SpeedStart = Speed;
            SpeedTarget = speed;
            SpeedTime = time;
            SpeedTimer = 0;
            if (time <= 0)
            {
                Speed = speed;
            }
        }

        public bool AreLerpsComplete()
        {
            return Radius == RadiusTarget && Speed == SpeedTarget;
        }

        public void UpdateRadialController(float DeltaTime)
        {
            if (Radius != RadiusTarget)
            {
                RadiusTimer += DeltaTime;
                Radius = RadiusTimer >= RadiusTime ? RadiusTarget : MathHelper.Lerp(RadiusStart, RadiusTarget, RadiusTimer / RadiusTime);
            }
            if (Speed != SpeedTarget)
            {
                SpeedTimer += DeltaTime;
                Speed = SpeedTimer >= SpeedTime ? SpeedTarget : MathHelper.Lerp(SpeedStart, SpeedTarget, SpeedTimer / SpeedTime);
            }

            Angle += Speed * DeltaTime;
            PlaceObjects();
        }

        void PlaceObjects()
        {
            if (RadialObjects.Length == 0)
            {
                return;
            }
            float step = (float)(Math.PI * 2) / RadialObjects.Length;
            for (int i = 0; i < RadialObjects.Length; i++)
            {
                float a = Angle + step * i;
                RadialObjects[i].vLocation = Origin + new Vector2((float)Math.Cos(a), (float)Math.Sin(a)) * Radius;
            }
        }
    }
}

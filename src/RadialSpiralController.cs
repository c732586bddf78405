using System;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// A ring of evenly spaced points turning around a centre. The radius and the turning speed
    /// (radians per second) ease to new targets; a lerp speed of zero or less jumps at once.
    /// </summary>
    class RadialSpiralController
    {
        public RadialObject[] RadialObjects;
        private Vector2 Origin;
        private LerpHandler_Float RadiusLerper;
        private LerpHandler_Float SpeedLerper;

        public RadialSpiralController()
        {
            RadialObjects = new RadialObject[0];
            RadiusLerper = new LerpHandler_Float();
            SpeedLerper = new LerpHandler_Float();
        }

        public void CreateEvenlySpacedRadialCOntroller(int NumberOfObjects, Vector2 _Origin, float Speed, float Radius)
        {
            Origin = _Origin;
            RadiusLerper.SetLerp(true, Radius, Radius, 1f);
            SpeedLerper.SetLerp(true, Speed, Speed, 1f);
            RadialObjects = new RadialObject[NumberOfObjects];
            for (int i = 0; i < RadialObjects.Length; i++)
            {
                RadialObjects[i] = new RadialObject((float)(Math.PI * 2) * i / RadialObjects.Length);
            }
            PlaceObjects();
        }

        public void SetNewRadius(float Radius, float LerpSpeed)
        {
            RadiusLerper.SetLerp(LerpSpeed <= 0f, Radius, Radius, LerpSpeed);
        }

        public void SetNewSpeed(float Speed, float LerpSpeed)
        {
            SpeedLerper.SetLerp(LerpSpeed <= 0f, Speed, Speed, LerpSpeed);
        }

        public bool AreLerpsComplete()
        {
            return RadiusLerper.Value == RadiusLerper.TargetValue && SpeedLerper.Value == SpeedLerper.TargetValue;
        }

        public void UpdateRadialController(float DeltaTime)
        {
            RadiusLerper.UpdateLerpHandler(DeltaTime);
            SpeedLerper.UpdateLerpHandler(DeltaTime);
            for (int i = 0; i < RadialObjects.Length; i++)
            {
                RadialObjects[i].Angle = (RadialObjects[i].Angle + SpeedLerper.Value * DeltaTime) % (float)(Math.PI * 2);
            }
            PlaceObjects();
        }

        private void PlaceObjects()
        {
            for (int i = 0; i < RadialObjects.Length; i++)
            {
                RadialObjects[i].vLocation = Origin + new Vector2((float)Math.Cos(RadialObjects[i].Angle), (float)Math.Sin(RadialObjects[i].Angle)) * RadiusLerper.Value;
            }
        }
    }
}

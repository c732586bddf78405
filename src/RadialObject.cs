namespace PrilaTro
{
    /// <summary>
    /// One point on a RadialSpiralController's ring: its angle around the centre, with vLocation
    /// kept at the matching place on the ring.
    /// </summary>
    class RadialObject : GameObject
    {
        public float Angle;

        public RadialObject(float _Angle)
        {
            Angle = _Angle;
        }
    }
}

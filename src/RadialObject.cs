namespace PrilaTro
{
    /// <summary>
    /// One point on a RadialSpiralController's ring; the controller keeps its vLocation on the
    /// ring.
    /// </summary>
    class RadialObject : GameObject
    {
        public RadialObject()
        {
        }
    }
}

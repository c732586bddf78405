namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Values start at zero, so a cast gives an index into a four-entry array.
    /// </summary>
    public enum PlayerIndex
    {
        One = 0,
        Two = 1,
        Three = 2,
        Four = 3,
    }
}

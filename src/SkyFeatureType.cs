namespace PrilaTro
{
    /// <summary>
    /// Feature drawn in a dungeon's sky. Dungeon strings store the number; 0 is none.
    /// </summary>
    public enum SkyFeatureType
    {
        None = 0,
        Clouds1 = 1,
        FloatingIslands = 2
    }
}

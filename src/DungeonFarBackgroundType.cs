namespace PrilaTro
{
    /// <summary>
    /// Far background behind a dungeon. Dungeon strings store the number; 0 is none.
    /// </summary>
    public enum DungeonFarBackgroundType
    {
        None = 0,
        AncientRuins = 1,
        Cave = 2,
        CrashSite = 3,
        DenseForest = 4,
        FloatingIslands = 5,
        GiantMushrooms = 6,
        GloomyForest = 7,
        Hell = 8,
        Hills = 9,
        HiraganaPixelPartyTrees = 10,
        HousesOnHills = 11,
        LavaMountains = 12,
        Ruins = 13,
        ScaryTreesAndFog = 14,
        Scarytrees = 15,
        StainedGlass = 16,
        StarsAndMoon = 17,
        Street = 18,
        Sun = 19,
        Thurston = 20
    }
}

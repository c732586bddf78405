/*
 * Lists the feature layers a dungeon can draw with its wall, each pinned to a fixed number because
 * saved dungeon strings hold that number and not the name.
 */
namespace PrilaTro
{
    /// <summary>
    /// Feature layer drawn with the dungeon wall. Dungeon strings store the number; 0 is none and random picks use 1 to 40.
    /// </summary>
    public enum DungeonFeatureType
    {
        None = 0,
        /// <summary>
        /// Values run from 1 to 40 without a gap, in name order, so inserting a new name mid-list
        /// would renumber every later feature in saved strings.
        /// </summary>
        BigFaceStatue = 1,
        BigTree = 2,
        BigTree_Shrines_And_StoneTablets = 3,
        BookShelf = 4,
        BookShelfAndClayPillars = 5,
        BubblesAndFishes = 6,
        BurningHouses = 7,
        CastleArchAndVines = 8,
        CastleBalcony = 9,
        CastleWallAndTrees = 10,
        CastleWallAndWindows = 11,
        ChurchArch = 12,
        ClayPillar = 13,
        CoconutTrees = 14,
        CrashSite = 15,
        FlamingTorches = 16,
        GloomyTree = 17,
        GoldenStatues = 18,
        Gravestone = 19,
        Jungle = 20,
        Lava = 21,
        Mangrove = 22,
        MetalGrating = 23,
        OriginalPillar = 24,
        PillarWithArch = 25,
        Plants = 26,
        Ruins = 27,
        SandySharpRocks = 28,
        SewageOutflow = 29,
        SewageOutflowAndMetalgrating = 30,
        Shrine = 31,
        Skeletons = 32,
        SmallTree = 33,
        SmallTreeRed = 34,
        Smoke = 35,
        SnowFlakes = 36,
        StandingTorches = 37,
        StoneTablets = 38,
        StreetLight = 39,
        /// <summary>
        /// The highest value, so a feature added after it lies outside the 1 to 40 range that
        /// random picks use.
        /// </summary>
        TallGrass = 40
    }
}

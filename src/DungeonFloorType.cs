namespace PrilaTro
{
    /// <summary>
    /// Floor layer of a dungeon. Dungeon strings store the number; 0 is no floor.
    /// </summary>
    public enum DungeonFloorType
    {
        None = 0,
        ArchwayBases = 1,
        BlueMarble = 2,
        Dirt = 3,
        JungleFloor = 4,
        LargeTiles = 5,
        Lava = 6,
        Riverside = 7,
        Sand = 8,
        SoilAndBoulders = 9,
        UndergroundPipes = 10,
        WaterBelow = 11,
        WoodenSlats = 12
    }
}

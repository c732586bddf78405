namespace PrilaTro
{
    /// <summary>
    /// Wall layer of a dungeon. Dungeon strings store the number; 0 is no wall.
    /// </summary>
    public enum DungeonWallType
    {
        None = 0,
        BookShelfBackground = 1,
        BrickWithWindow = 2,
        Bricks = 3,
        DetailedBricks_WithSomeDullWall = 4,
        DullWall = 5,
        Forest = 6,
        Grass = 7,
        LightBricks = 8,
        Marble = 9,
        MarbleSquareGrey = 10,
        Moss = 11,
        MouldyBrick = 12,
        MouldyStones = 13,
        MouldyTiles = 14,
        OrangeBricks = 15,
        Skulls = 16,
        VeryMouldyWalls = 17,
        WallAndBricks = 18
    }
}

namespace PrilaTro
{
    /// <summary>
    /// Areas of the world map. The first nine are the map icons, built from their index.
    /// </summary>
    public enum WorldMapZone
    {
        Arena = 0,
        DailyDungeon = 1,
        RiskyTower = 2,
        NearbyVillage = 3,
        ValleyofTombs = 4,
        CavesofHotFire = 5,
        ForestofTrees = 6,
        Lake = 7,
        MonsterIsland = 8,
        Bilbostan = 9,
        DelfProper = 10,
        Katerstein = 11
    }
}

namespace PrilaTro
{
    /// <summary>
    /// Areas of the world map. The value of each of the five dungeon areas is its index in the
    /// player's per-area progress arrays; the first nine values are the map icons, built from their
    /// index. Bilbostan, Katerstein and DelfProper are other names of the first area.
    /// </summary>
    public enum WorldMapZone
    {
        NearbyVillage = 0,
        Bilbostan = NearbyVillage,
        Katerstein = NearbyVillage,
        DelfProper = NearbyVillage,
        ValleyofTombs = 1,
        CavesofHotFire = 2,
        ForestofTrees = 3,
        Lake = 4,
        MonsterIsland = 5,
        Arena = 6,
        DailyDungeon = 7,
        RiskyTower = 8
    }
}

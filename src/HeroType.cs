namespace PrilaTro
{
    /// <summary>
    /// One value per hero, equal to the hero's index in HeroData.herodataarray and in
    /// Player.heroes. The first hero goes by several names in the callers, so those names share
    /// index 0.
    /// </summary>
    public enum HeroType
    {
        Adventurer = 0,
        Fighter = 0,
        Warrior = 0,
        Hero1 = 0,
        Wizard = 1,
        Ninja = 2,
        Hunter = 3,
        KungFuMaster = 4,
        Sorceress = 5,
        Mage = 6,
        Knight = 7,
        Scientist = 8,
        Barbarian = 9,
        Hippy = 10,
        Roboto = 11
    }
}

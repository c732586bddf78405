namespace PrilaTro
{
    /// <summary>
    /// Phase of the hero / monster grid on the character select screen.
    /// </summary>
    public enum StatesForCharacterSelectGrid
    {
        None,
        GridMonsterSelectComingOn,
        GridHeroCharacterSelectComingOn,
        GridMovingOffScrren,
        UnnasignedMonster_ComingOn,
        NOGRID_MonstersComingOn,
        GridMonsterSelectOn,
        NOGRID_MonstersOn
    }
}

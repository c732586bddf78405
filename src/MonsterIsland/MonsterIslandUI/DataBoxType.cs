namespace PrilaTro.MonsterIsland.MonsterIslandUI
{
    /// <summary>
    /// Whose data a clan box shows.
    /// </summary>
    public enum DataBoxType
    {
        Player,
        ClanMember
    }
}

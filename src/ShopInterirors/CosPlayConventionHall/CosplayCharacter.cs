namespace PrilaTro.ShopInterirors.CosPlayConventionHall
{
    /// <summary>
    /// Who the cosplayer dresses as; picked by number 0 to 3.
    /// </summary>
    public enum CosplayCharacter
    {
        Tyrant = 0,
        MasterChef = 1,
        Adventure = 2,
        Link = 3
    }
}

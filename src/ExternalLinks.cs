namespace PrilaTro
{
    /// <summary>
    /// Outside pages the game can open.
    /// </summary>
    public enum ExternalLinks
    {
        MoreGames,
        AldezoFacebook,
        HiraganaPixelParty,
        Nuclien,
        SpaceLift,
        AtomicTestPilot,
        NuclienRush,
        TinyDiceDungeon,
        SollenexGames
    }
}

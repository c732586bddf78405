namespace PrilaTro
{
    /// <summary>
    /// Overlay running on top of the battle loop; each game has a set-up step before it runs.
    /// </summary>
    public enum GameLoopOverLayMode
    {
        None,
        CaptureMonsterGameSetUp,
        CaptureMonsterGame,
        TrophyDiceStolenSetUp,
        TrophyDiceStolen
    }
}

namespace PrilaTro
{
    /// <summary>
    /// Screen the hunting grounds show; each has a set-up step run once before it.
    /// </summary>
    public enum HuntingGroundsMode
    {
        ModeSelectSetUp,
        ModeSelect,
        WaitingForFrozenSetUp,
        WaitingForFrozen,
        BattleRecordsViewerPreBattleSetUp,
        BattleRecordsViewerPreBattle
    }
}

namespace PrilaTro
{
    /// <summary>
    /// Step of the results screen after a battle.
    /// </summary>
    public enum ResultsScreenMode
    {
        MultiplayerResultsView,
        LevelFailedSetUp,
        ShowingMonstersSeenoOrCaptured,
        MultiPlayerResultsSetUp,
        LevelFailedView,
        ShowHealthIncrease,
        ShowingNewSlotsUnlocked,
        ShowingLevelUp,
        ShowHealthIncreaseSetUp,
        ShowingNewSlotsUnlockedSetUp,
        SHowingNewHerosUnlockedSetUp,
        SHowingNewHerosUnlocked
    }
}

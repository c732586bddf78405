namespace PrilaTro.PVP_UpgradeTree
{
    /// <summary>
    /// Whether an upgrade tree entry can be bought: locked (and why) or unlocked.
    /// </summary>
    public enum UpgradeTree_EntryState
    {
        Locked,
        Locked_PreviousMustBePurchasedFirst,
        Locked_NotEnoughTrophyDice,
        Unlocked_NotEnoughTrophyDice,
        Unlockd
    }
}

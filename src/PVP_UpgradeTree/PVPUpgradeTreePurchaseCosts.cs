namespace PrilaTro.PVP_UpgradeTree
{
    /// <summary>
    /// Coin prices of the upgrade tree entries. Every ladder uses the same prices per tier.
    /// </summary>
    public static class PVPUpgradeTreePurchaseCosts
    {
        public static int BaseCostPerTeir = 500;

        /// <summary>
        /// A tier costs BaseCostPerTeir times its number (tier 0 costs 500, tier 3 costs 2000).
        /// An entry already owned costs nothing.
        /// </summary>
        public static int GetPriceForPurchase(int EntryIndex, UpgradeTree_EntryState status)
        {
            if (status == UpgradeTree_EntryState.Unlockd || status == UpgradeTree_EntryState.Unlocked_NotEnoughTrophyDice)
            {
                return 0;
            }
            return BaseCostPerTeir * (EntryIndex + 1);
        }
    }
}

namespace PrilaTro
{
    /// <summary>
    /// What one treasure chest holds: a pile of coins or one item, and how rare the chest looks.
    /// </summary>
    public class TreasureContents
    {
        public bool ContainsCoins;
        /// <summary>
        /// The number of coins when ContainsCoins is set, else the item's ID.
        /// </summary>
        public int CoinValue_OR_ItemID;
        /// <summary>
        /// 0 (plain) to 4 (rarest); picks the chest's look.
        /// </summary>
        public int Rarity;

        public TreasureContents(bool containsCoins, int coinValue_OR_ItemID, int rarity)
        {
            ContainsCoins = containsCoins;
            CoinValue_OR_ItemID = coinValue_OR_ItemID;
            Rarity = rarity;
        }
    }
}

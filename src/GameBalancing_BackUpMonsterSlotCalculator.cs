namespace PrilaTro
{
    /// <summary>
    /// Uncut dice price of a hero's next premium monster slot: 5 for the first, 5 more for each
    /// one already bought.
    /// </summary>
    public static class GameBalancing_BackUpMonsterSlotCalculator
    {
        public static int GetCostForSlot(int PremiumSlotsAlreadyPurchased)
        {
            return 5 * (1 + System.Math.Max(0, PremiumSlotsAlreadyPurchased));
        }
    }
}

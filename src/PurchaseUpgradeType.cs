namespace PrilaTro
{
    /// <summary>
    /// What a purchase screen sells.
    /// </summary>
    public enum PurchaseUpgradeType
    {
        DiceSlot,
        Dice,
        MonsterDice,
        MonsterDiceSlot,
        MonsterSlot
    }
}

namespace PrilaTro.RiskyTower
{
    /// <summary>
    /// Risky tower item. The item buttons are made from their index, so Block is 0 and None comes after the four items.
    /// </summary>
    public enum RiskyTowerButtonType
    {
        Block = 0,
        MissTurn = 1,
        WhiteBreeze = 2,
        MassiveDamage = 3,
        None = 4
    }
}

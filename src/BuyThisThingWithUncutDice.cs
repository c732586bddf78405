namespace PrilaTro
{
    /// <summary>
    /// What the uncut-dice purchase screen is buying.
    /// </summary>
    public enum BuyThisThingWithUncutDice
    {
        ResetStaminaForThisHero,
        ResetMultiPlayerStaminaForThisHero
    }
}

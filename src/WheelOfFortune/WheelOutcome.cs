namespace PrilaTro.WheelOfFortune
{
    /// <summary>
    /// What a spin of the wheel wins.
    /// </summary>
    public enum WheelOutcome
    {
        Nothing,
        Gold,
        UncutDice,
        Stamina,
        ReSpin
    }
}

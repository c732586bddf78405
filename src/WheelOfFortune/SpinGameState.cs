namespace PrilaTro.WheelOfFortune
{
    /// <summary>
    /// Stage of the wheel of fortune: the reward banner, waiting for the tap that spins, spinning, and the
    /// wheel stopped on its reward.
    /// </summary>
    public enum SpinGameState
    {
        Intro,
        ReadyToSpin,
        Spinning,
        complete
    }
}

namespace PrilaTro.WheelOfFortune
{
    /// <summary>
    /// State of the wheel game as its displays read it.
    /// </summary>
    public enum SpinGameState
    {
        complete
    }
}

namespace PrilaTro
{
    /// <summary>
    /// Phase of the looping menu demo animation.
    /// </summary>
    public enum DemoState
    {
        WaitingToFadeOut,
        WaitingToRestart,
        WaitingToFadeUpAndStartToMove,
        Moving
    }
}

namespace PrilaTro.PVP_Mode.TrophyDiceProgressReveal
{
    /// <summary>
    /// The message the trophy dice reveal is showing, in the order the reveal steps through them.
    /// </summary>
    public enum TextStaus
    {
        DisplayOldResults,
        DisplayNewFreezes,
        DisplayTimeSinceBattle,
        DisplayDesfrost,
        DisplayLostDce,
        FinalDisplayNothing_WaitForEnd
    }
}

namespace PrilaTro.Overworld
{
    /// <summary>
    /// Save slot indexes handed to SaveLoad.SaveScores when the game saves the player's progress
    /// during play. There is one save slot, so every reason uses slot 0.
    /// </summary>
    static class JustSavingScores
    {
        internal const int ToTestOnlineSave_EndLevel = 0;
    }
}

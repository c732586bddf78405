namespace PrilaTro
{
    /// <summary>
    /// How a dungeon's look is chosen.
    /// </summary>
    public enum DungeonTheme
    {
        Random,
        Custom
    }
}

namespace PrilaTro
{
    /// <summary>
    /// Whether grass is drawn in front of the dungeon; saved as its number.
    /// </summary>
    public enum GrassState
    {
        None = 0,
        Draw_NormalGrassInfront = 1
    }
}

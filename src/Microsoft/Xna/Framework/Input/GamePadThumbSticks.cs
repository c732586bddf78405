namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// Positions of a pad's two sticks, each axis from -1 to 1 with up positive.
    /// </summary>
    public struct GamePadThumbSticks
    {
        public Vector2 Left { get; internal set; }

        public Vector2 Right { get; internal set; }
    }
}

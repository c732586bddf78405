namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// Which directions of a pad's direction pad are down.
    /// </summary>
    public struct GamePadDPad
    {
        public ButtonState Up { get; internal set; }

        public ButtonState Down { get; internal set; }

        public ButtonState Left { get; internal set; }

        public ButtonState Right { get; internal set; }
    }
}

namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// Which face and stick buttons of a pad are down.
    /// </summary>
    public struct GamePadButtons
    {
        public ButtonState A { get; internal set; }

        public ButtonState B { get; internal set; }

        public ButtonState X { get; internal set; }

        public ButtonState Y { get; internal set; }

        public ButtonState Back { get; internal set; }

        public ButtonState Start { get; internal set; }

        public ButtonState LeftStick { get; internal set; }

        public ButtonState RightStick { get; internal set; }
    }
}

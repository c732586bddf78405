namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// Snapshot of one pad, taken by GamePad.UpdateGamePad once a frame.
    /// </summary>
    public struct GamePadState
    {
        public GamePadButtons Buttons { get; internal set; }

        public GamePadDPad DPad { get; internal set; }

        public GamePadThumbSticks ThumbSticks { get; internal set; }
    }
}

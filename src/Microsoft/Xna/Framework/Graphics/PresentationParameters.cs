namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// Back buffer size in pixels.
    /// </summary>
    public class PresentationParameters
    {
        public int BackBufferWidth { get; set; }

        public int BackBufferHeight { get; set; }
    }
}

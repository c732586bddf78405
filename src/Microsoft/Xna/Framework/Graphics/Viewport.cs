namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// The screen area drawing goes to. A class rather than XNA's struct, so a viewport taken
    /// from GraphicsDevice.GetRenderingViewports can be resized in place.
    /// </summary>
    public class Viewport
    {
        public Viewport(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }
    }
}

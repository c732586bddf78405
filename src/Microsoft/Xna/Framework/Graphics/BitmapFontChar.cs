namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// One glyph of the bitmap font: its size on the font texture (width, height, in pixels); the
    /// glyph table also gives its place on the texture, its drop below the line top and its advance.
    /// </summary>
    public class BitmapFontChar
    {
        public int width;
        public int height;

        public BitmapFontChar(int x, int y, int width, int height, int yoffset, int xadvance)
        {
            this.width = width;
            this.height = height;
        }
    }
}

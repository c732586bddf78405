namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// One glyph of the bitmap font: where it sits on the font texture (x, y, width, height, in
    /// pixels), how far below the line top it is drawn (yoffset) and how far the pen moves on
    /// after it (xadvance).
    /// </summary>
    public class BitmapFontChar
    {
        public int x;
        public int y;
        public int width;
        public int height;
        public int yoffset;
        public int xadvance;

        public BitmapFontChar(int x, int y, int width, int height, int yoffset, int xadvance)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
            this.yoffset = yoffset;
            this.xadvance = xadvance;
        }
    }
}

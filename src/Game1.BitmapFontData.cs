using System.Collections;

namespace PrilaTro
{
    public partial class Game1
    {
        /// <summary>
        /// The bitmap font's glyphs by character (char to BitmapFontChar), filled by the SpriteFont
        /// constructor and read when text is measured.
        /// </summary>
        public static Hashtable g_bitmapFontData = new Hashtable();
    }
}

/*
 * Stands in for the XNA SpriteFont on Unity. The constructor loads a texture resource by name,
 * wraps it in the framework Texture2D, builds a GUIStyle sized from the requested size, and fills
 * the shared glyph table the first time a font is built. Measurement walks the text one character
 * at a time, adding up glyph widths from that table and keeping the tallest glyph height, so every
 * result describes a single line. MeasureString returns those totals scaled down and
 * MeasureStringBFC returns them raw. GetBitmapFontCharInfo looks up one entry and returns null
 * when the character is missing.
 */
using System;

namespace Microsoft.Xna.Framework.Graphics
{
	/// <summary>
	/// Font facade under the XNA type name, backed by a Unity texture and a static glyph table that
	/// belongs to PrilaTro.Game1 rather than to this instance. Every instance reads the same
	/// table, so glyph metrics do not depend on which font object measures the text.
	/// </summary>
	public class SpriteFont : IDisposable
	{
		/// <summary>
		/// Stores the arguments, then loads the texture and seeds the glyph table. Spacing, kerning
		/// and style are kept only for their getters and take no part in the measuring done here.
		/// </summary>
		public SpriteFont(string fontName, float size, float spacing, bool useKerning, string style)
		{

            this.fontName = fontName;
            this.size = (float)size;
            this.spacing = spacing;
            this.useKerning = useKerning;
            this.style = style;

            this.fontStyle = new UnityEngine.GUIStyle();
            // GUIStyle.fontSize is an int, so the size is truncated, not rounded: 12.7 becomes 12.
            this.fontStyle.fontSize = (int)this.size;

            UnityEngine.Debug.Log("Resources.Load:" + this.fontName);
            // Resources.Load looks up the name as a Resources path with no file extension. The
            // explicit cast throws InvalidCastException if the asset it finds is not a texture.
            UnityEngine.Texture2D tex = (UnityEngine.Texture2D)UnityEngine.Resources.Load(this.fontName);
            // A failed load is only logged. Construction carries on and wraps whatever Load
            // returned.
            if (null == tex)
            {
                UnityEngine.Debug.LogError("Failed to load:" + this.fontName);
            }
            // The wrapper keeps a reference to the loaded Unity texture, so both names refer to
            // the same texture object.
            this.tex2D = new Texture2D(tex);


            // Keys are the character codes 32 through 126, plus 160. Entries go in with Add into a
            // table shared by every SpriteFont, so only the first font constructed fills it.
            if (false == PrilaTro.Game1.g_bitmapFontData.ContainsKey(Convert.ToChar(32)))
            {
            // Only the space key is tested, so the table is filled all or nothing. If some other
            // listed code were already present without a space entry, Add would throw on that
            // duplicate key.
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(32), new BitmapFontChar(375, 21, 1, 1, 31, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(33), new BitmapFontChar(1003, 0, 4, 20, 4, 8));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(34), new BitmapFontChar(304, 21, 12, 8, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(35), new BitmapFontChar(132, 0, 20, 20, 4, 24));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(36), new BitmapFontChar(43, 0, 16, 24, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(37), new BitmapFontChar(153, 0, 20, 20, 4, 24));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(38), new BitmapFontChar(174, 0, 20, 20, 4, 24));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(39), new BitmapFontChar(335, 21, 4, 8, 4, 8));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(40), new BitmapFontChar(985, 0, 8, 20, 4, 12));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(41), new BitmapFontChar(994, 0, 8, 20, 4, 12));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(42), new BitmapFontChar(256, 21, 12, 12, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(43), new BitmapFontChar(243, 21, 12, 12, 8, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(44), new BitmapFontChar(326, 21, 8, 8, 20, 12));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(45), new BitmapFontChar(357, 21, 12, 4, 12, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(46), new BitmapFontChar(370, 21, 4, 4, 20, 8));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(47), new BitmapFontChar(111, 0, 20, 20, 4, 24));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(48), new BitmapFontChar(330, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(49), new BitmapFontChar(976, 0, 8, 20, 4, 12));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(50), new BitmapFontChar(415, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(51), new BitmapFontChar(432, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(52), new BitmapFontChar(449, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(53), new BitmapFontChar(466, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(54), new BitmapFontChar(483, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(55), new BitmapFontChar(500, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(56), new BitmapFontChar(279, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(57), new BitmapFontChar(517, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(58), new BitmapFontChar(282, 21, 4, 12, 8, 8));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(59), new BitmapFontChar(217, 21, 4, 16, 8, 8));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(60), new BitmapFontChar(893, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(61), new BitmapFontChar(269, 21, 12, 12, 8, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(62), new BitmapFontChar(802, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(63), new BitmapFontChar(568, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(64), new BitmapFontChar(258, 0, 20, 20, 4, 24));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(65), new BitmapFontChar(585, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(66), new BitmapFontChar(602, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(67), new BitmapFontChar(789, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(68), new BitmapFontChar(364, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(69), new BitmapFontChar(828, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(70), new BitmapFontChar(841, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(71), new BitmapFontChar(619, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(72), new BitmapFontChar(636, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(73), new BitmapFontChar(815, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(74), new BitmapFontChar(653, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(75), new BitmapFontChar(670, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(76), new BitmapFontChar(880, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(77), new BitmapFontChar(195, 0, 20, 20, 4, 24));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(78), new BitmapFontChar(687, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(79), new BitmapFontChar(704, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(80), new BitmapFontChar(721, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(81), new BitmapFontChar(94, 0, 16, 24, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(82), new BitmapFontChar(551, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(83), new BitmapFontChar(534, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(84), new BitmapFontChar(867, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(85), new BitmapFontChar(398, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(86), new BitmapFontChar(381, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(87), new BitmapFontChar(216, 0, 20, 20, 4, 24));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(88), new BitmapFontChar(347, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(89), new BitmapFontChar(313, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(90), new BitmapFontChar(932, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(91), new BitmapFontChar(958, 0, 8, 20, 4, 12));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(92), new BitmapFontChar(237, 0, 20, 20, 4, 24));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(93), new BitmapFontChar(967, 0, 8, 20, 4, 12));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(94), new BitmapFontChar(222, 21, 20, 12, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(95), new BitmapFontChar(340, 21, 16, 4, 20, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(96), new BitmapFontChar(317, 21, 8, 8, 4, 12));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(97), new BitmapFontChar(161, 21, 16, 16, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(98), new BitmapFontChar(738, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(99), new BitmapFontChar(178, 21, 12, 16, 8, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(100), new BitmapFontChar(755, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(101), new BitmapFontChar(127, 21, 16, 16, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(102), new BitmapFontChar(854, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(103), new BitmapFontChar(77, 0, 16, 24, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(104), new BitmapFontChar(772, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(105), new BitmapFontChar(1008, 0, 4, 20, 4, 8));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(106), new BitmapFontChar(0, 0, 8, 28, 4, 12));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(107), new BitmapFontChar(296, 0, 16, 20, 4, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(108), new BitmapFontChar(1013, 0, 4, 20, 4, 8));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(109), new BitmapFontChar(21, 25, 20, 16, 8, 24));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(110), new BitmapFontChar(76, 25, 16, 16, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(111), new BitmapFontChar(93, 25, 16, 16, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(112), new BitmapFontChar(9, 0, 16, 24, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(113), new BitmapFontChar(60, 0, 16, 24, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(114), new BitmapFontChar(191, 21, 12, 16, 8, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(115), new BitmapFontChar(144, 21, 16, 16, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(116), new BitmapFontChar(919, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(117), new BitmapFontChar(42, 25, 16, 16, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(118), new BitmapFontChar(59, 25, 16, 16, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(119), new BitmapFontChar(0, 29, 20, 16, 8, 24));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(120), new BitmapFontChar(204, 21, 12, 16, 8, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(121), new BitmapFontChar(26, 0, 16, 24, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(122), new BitmapFontChar(110, 25, 16, 16, 8, 20));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(123), new BitmapFontChar(945, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(124), new BitmapFontChar(1018, 0, 4, 20, 4, 8));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(125), new BitmapFontChar(906, 0, 12, 20, 4, 16));
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(126), new BitmapFontChar(287, 21, 16, 8, 4, 20));
            // The non-breaking space gets its own entry. The measuring methods special-case only
            // the ordinary space, so 160 is measured by its table width.
            PrilaTro.Game1.g_bitmapFontData.Add(Convert.ToChar(160), new BitmapFontChar(377, 21, 1, 1, 31, 16));
            }


        }

		/// <summary>
		/// Returns the wrapper built in the constructor, so Tex2D.Width and Tex2D.Height read the
		/// loaded asset.
		/// </summary>
		public Texture2D Tex2D
		{
			get { return this.tex2D; }
		}

		public string FontName
		{
			get { return this.fontName; }
		}

		public float Size
		{
			get { return ( this.size ); }
		}

		public float Spacing
		{
			get { return this.spacing; }
		}

		public string Style
		{
			get { return ( this.style ); }
		}

		public bool UseKerning
		{
			get { return this.useKerning; }
		}

		/// <summary>
		/// The style's fontSize holds the truncated size. No font asset is assigned to the style in
		/// this class.
		/// </summary>
		public UnityEngine.GUIStyle SpriteFontStyle
		{
			get { return ( this.fontStyle ); }
		}

		/// <summary>
		/// Static because the table is shared, not per instance. A missing character yields null
		/// here rather than an exception, so callers can check a character before drawing or
		/// measuring it.
		/// </summary>
		public static BitmapFontChar GetBitmapFontCharInfo(char _c)
		{
			if (false == PrilaTro.Game1.g_bitmapFontData.ContainsKey(_c))
			{
				return null;
			}
			return (BitmapFontChar)PrilaTro.Game1.g_bitmapFontData[_c];
		}

        /// <summary>
        /// Returns a quarter of the summed width and 0.3 of the tallest height. For two glyphs of
        /// widths 20 and 16 with heights 20 and 16, the raw totals are (36, 20) and the result is
        /// (9, 6).
        /// </summary>
        internal Vector2 MeasureString(string text)
        {
			Vector2 result = new Vector2(0f, 0f);
			// Null and empty text both measure as (0, 0) without touching the table.
			if (String.IsNullOrEmpty(text))
			{
				return result;
			}

			foreach (char _c in text)
			{
				// A space skips the table, adds a fixed 16 to the width and leaves the height
				// alone. Two spaces measure (32, 0) raw and (8, 0) after scaling.
				if ( _c == ' ')
				{
					result.X += 16f;
                    continue;
				}

				// Every other character, including a newline or a tab, must have a table entry.
				// Codes outside 32 to 126 and 160 make this lookup throw rather than being
				// skipped.
				BitmapFontChar font_char = (BitmapFontChar)PrilaTro.Game1.g_bitmapFontData[_c];
					result.X += font_char.width;
					// Height is a running maximum rather than a sum, so text of any length is
					// measured as one line.
					result.Y = (float)UnityEngine.Mathf.Max(result.Y, font_char.height);
				 
			}
			// The scale factors are applied once, to the final totals, and this return is the only
			// place the two measuring methods differ.
			return (new Vector2(0.25f * result.X, 0.3f * result.Y));
		}

        /// <summary>
        /// Same walk as MeasureString, but it returns the unscaled totals in table units. For the
        /// two-space example it gives (32, 0), four times the X that MeasureString reports.
        /// </summary>
        internal Vector2 MeasureStringBFC(string text)
        {
            Vector2 result = new Vector2(0f, 0f);
            if (String.IsNullOrEmpty(text))
            {
                return result;
            }

            foreach (char _c in text)
            {
                if (_c == ' ')
                {
                    result.X += 16f;
                    continue;
                }

                BitmapFontChar font_char = (BitmapFontChar)PrilaTro.Game1.g_bitmapFontData[_c];
                result.X += font_char.width;
                result.Y = (float)UnityEngine.Mathf.Max(result.Y, font_char.height);

            }
            return (result);
            
        }

        /// <summary>
        /// Nothing is released. The wrapped texture and the GUIStyle stay referenced until the font
        /// object itself is collected.
        /// </summary>
        public void Dispose() 
		{ 
		}

		#region Private
		private string fontName;
		/// <summary>
		/// size keeps the requested float value, and only its truncated form reaches fontStyle.
		/// </summary>
		private float size, spacing;
		private bool useKerning;
		private string style;
        /// <summary>
        /// Wraps the texture loaded by name in the constructor and is exposed through Tex2D.
        /// </summary>
        private Texture2D tex2D;
        private UnityEngine.GUIStyle fontStyle;
		#endregion
	}
}

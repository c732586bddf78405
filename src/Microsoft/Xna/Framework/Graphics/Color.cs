/*
 * Holds a colour as four bytes in one uint field, so copying, comparing and hashing a colour all
 * work on that single value. Every constructor ends in the four-int one, which clamps each channel
 * before packing; the float and Vector3 forms first turn each channel into a byte through ToByte.
 * The R, G, B and A properties read or replace one byte by shifting and masking, and leave the
 * other three alone. Multiplying by a float scales all channels through fixed point, and
 * ToUnityColor turns the bytes back into engine floats. The named colours are built anew on each
 * read.
 */
using System;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// RGBA colour packed in one uint as XNA packs it (R in the low byte, A in the high byte).
    /// Float components are 0..1 and are clamped and rounded to bytes; int components are clamped
    /// to 0..255.
    /// </summary>
    public struct Color : IEquatable<Color>
    {
        /// <summary>
        /// R sits in bits 0–7, G in 8–15, B in 16–23 and A in 24–31. As a struct field it starts at
        /// zero, so default(Color) and new Color() are transparent black and equal to Transparent.
        /// </summary>
        private uint packedValue;

        /// <summary>
        /// Gives an opaque colour, since alpha is 255. Out-of-range channels are clamped, so (300,
        /// -5, 128) gives (255, 0, 128, 255).
        /// </summary>
        public Color(int r, int g, int b)
            : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            // Each channel is clamped before shifting so that a value above 255 cannot spill into
            // the next byte. Unclamped, an r of 256 would set bit 8 and show up as G = 1 with R =
            // 0. For example, (10, 20, 30, 40) packs to 0x281E140A.
            packedValue = (uint)ClampByte(r) | ((uint)ClampByte(g) << 8) | ((uint)ClampByte(b) << 16) | ((uint)ClampByte(a) << 24);
        }

        /// <summary>
        /// Alpha 1f becomes 255, so the colour is opaque.
        /// </summary>
        public Color(float r, float g, float b)
            : this(r, g, b, 1f)
        {
        }

        /// <summary>
        /// ToByte clamps each float to 0..1, scales it by 255 and rounds. So 0.5f gives 127.5,
        /// which Math.Round takes to the even 128, while 2f gives 255 and -1f gives 0.
        /// </summary>
        public Color(float r, float g, float b, float a)
            : this(ToByte(r), ToByte(g), ToByte(b), ToByte(a))
        {
        }

        /// <summary>
        /// X, Y and Z become R, G and B through the same float conversion; a Vector3 has no alpha,
        /// so the colour is opaque.
        /// </summary>
        public Color(Vector3 vector)
            : this(vector.X, vector.Y, vector.Z, 1f)
        {
        }

        public byte R
        {
            // The cast keeps only the low byte, which is R.
            get { return (byte)packedValue; }
            // The mask clears R's byte and the new value is ORed in, so G, B and A keep their
            // bits.
            set { packedValue = (packedValue & 0xFFFFFF00u) | value; }
        }

        public byte G
        {
            get { return (byte)(packedValue >> 8); }
            // This is the same mask-and-OR as R, eight bits up: setting G to 0x80 on 0xFF0000FF
            // (opaque red) gives 0xFF0080FF.
            set { packedValue = (packedValue & 0xFFFF00FFu) | ((uint)value << 8); }
        }

        public byte B
        {
            // Shifting by 16 brings B to the low byte, and the byte cast drops A above it.
            get { return (byte)(packedValue >> 16); }
            set { packedValue = (packedValue & 0xFF00FFFFu) | ((uint)value << 16); }
        }

        public byte A
        {
            // A is the top byte, so the shift alone isolates it and no mask is needed.
            get { return (byte)(packedValue >> 24); }
            set { packedValue = (packedValue & 0x00FFFFFFu) | ((uint)value << 24); }
        }

        /// <summary>
        /// Scales all four components, as XNA does for premultiplied alpha: White * 0.5f is
        /// (127, 127, 127, 127). The scale goes through 16.16 fixed point and each product is
        /// truncated and capped at 255; a negative scale gives transparent black.
        /// </summary>
        public static Color operator *(Color value, float scale)
        {
            uint fixedScale;
            // 65536 is 1.0 in 16.16 fixed point, so a scale of 0.5f becomes 32768.
            float scaled = scale * 65536f;
            // Any negative scale maps to 0, which zeroes every channel, alpha included.
            if (scaled < 0f)
            {
                fixedScale = 0;
            }
            else if (scaled > 16777215f)
            {
                fixedScale = 16777215;
            }
            else
            {
                // The cast drops the fraction, so 0.3f gives about 19660.8 and then 19660.
                fixedScale = (uint)scaled;
            }
            // The packed value is set directly rather than through a constructor. ScaleByte has
            // already capped each channel at 255, so no channel reaches into its neighbour.
            Color result = new Color();
            // Tracing White * 0.5f, each channel is 255 × 32768 = 8355840, which shifted right by
            // 16 is 127 because the .5 is dropped. new Color(0.5f, 0.5f, 0.5f, 0.5f) rounds to 128
            // per channel instead, so the two are not equal. With a scale of 2f, a channel of 200
            // gives 400 and is capped at 255.
            result.packedValue = ScaleByte(value.R, fixedScale) | (ScaleByte(value.G, fixedScale) << 8) | (ScaleByte(value.B, fixedScale) << 16) | (ScaleByte(value.A, fixedScale) << 24);
            return result;
        }

        public static bool operator ==(Color a, Color b)
        {
            // Two colours are equal only when all four bytes match, alpha included; Aqua == Cyan
            // holds because their channels are the same.
            return a.packedValue == b.packedValue;
        }

        public static bool operator !=(Color a, Color b)
        {
            return a.packedValue != b.packedValue;
        }

        /// <summary>
        /// This compares the same packed value as ==, so both kinds of equality agree.
        /// </summary>
        public bool Equals(Color other)
        {
            return packedValue == other.packedValue;
        }

        public override bool Equals(object obj)
        {
            // A null or any boxed value that is not a Color gives false; a boxed Color is unboxed
            // and compared by packed value.
            return obj is Color && Equals((Color)obj);
        }

        public override int GetHashCode()
        {
            // This hashes the packed value, the same field that equality uses, so equal colours
            // hash alike and Color works as a dictionary key.
            return packedValue.GetHashCode();
        }

        /// <summary>
        /// The same colour as the engine's 0..1 float colour.
        /// </summary>
        internal UnityEngine.Color ToUnityColor()
        {
            // Dividing each byte by 255 maps 0..255 to 0..1: 128 becomes about 0.502 and 255
            // becomes exactly 1.
            return new UnityEngine.Color(R / 255f, G / 255f, B / 255f, A / 255f);
        }

        private static int ClampByte(int value)
        {
            // This clamps to 0..255 with no scaling: -5 gives 0, 300 gives 255 and 128 stays 128.
            return value < 0 ? 0 : (value > 255 ? 255 : value);
        }

        private static int ToByte(float value)
        {
            // The float is clamped to 0..1 first, so out-of-range floats saturate. Rounding is
            // Math.Round's default, which takes a midpoint to the even integer.
            return (int)Math.Round(MathHelper.Clamp(value, 0f, 1f) * 255f);
        }

        private static uint ScaleByte(byte component, uint fixedScale)
        {
            // component × fixedScale is at most 255 × 16777215, so it fits in a uint. Shifting by
            // 16 drops the fraction, so the result is truncated, not rounded. A scale above 1 can
            // give more than 255, which is capped.
            uint scaled = ((uint)component * fixedScale) >> 16;
            return scaled > 255 ? 255 : scaled;
        }

        /// <summary>
        /// Each named colour is a new value built through the clamping int constructor on every
        /// read. It is a copy, so changing its R, G, B or A changes only the caller's variable.
        /// Every named colour except Transparent has alpha 255.
        /// </summary>
        public static Color AliceBlue
        {
            get { return new Color(240, 248, 255, 255); }
        }

        public static Color AntiqueWhite
        {
            get { return new Color(250, 235, 215, 255); }
        }

        /// <summary>
        /// Aqua has the same channels as Cyan, so Aqua == Cyan is true.
        /// </summary>
        public static Color Aqua
        {
            get { return new Color(0, 255, 255, 255); }
        }

        public static Color Aquamarine
        {
            get { return new Color(127, 255, 212, 255); }
        }

        public static Color Azure
        {
            get { return new Color(240, 255, 255, 255); }
        }

        public static Color Beige
        {
            get { return new Color(245, 245, 220, 255); }
        }

        public static Color Bisque
        {
            get { return new Color(255, 228, 196, 255); }
        }

        public static Color Black
        {
            // Black is opaque (alpha 255), so it differs from Transparent and from default(Color),
            // whose alpha is 0.
            get { return new Color(0, 0, 0, 255); }
        }

        public static Color BlanchedAlmond
        {
            get { return new Color(255, 235, 205, 255); }
        }

        /// <summary>
        /// Blue packs to 0xFFFF0000, with B's byte and A's byte full.
        /// </summary>
        public static Color Blue
        {
            get { return new Color(0, 0, 255, 255); }
        }

        public static Color BlueViolet
        {
            get { return new Color(138, 43, 226, 255); }
        }

        public static Color Brown
        {
            get { return new Color(165, 42, 42, 255); }
        }

        public static Color BurlyWood
        {
            get { return new Color(222, 184, 135, 255); }
        }

        public static Color CadetBlue
        {
            get { return new Color(95, 158, 160, 255); }
        }

        public static Color Chartreuse
        {
            get { return new Color(127, 255, 0, 255); }
        }

        public static Color Chocolate
        {
            get { return new Color(210, 105, 30, 255); }
        }

        public static Color Coral
        {
            get { return new Color(255, 127, 80, 255); }
        }

        public static Color CornflowerBlue
        {
            get { return new Color(100, 149, 237, 255); }
        }

        public static Color Cornsilk
        {
            get { return new Color(255, 248, 220, 255); }
        }

        public static Color Crimson
        {
            get { return new Color(220, 20, 60, 255); }
        }

        /// <summary>
        /// Cyan is identical to Aqua; the two compare equal and hash alike.
        /// </summary>
        public static Color Cyan
        {
            get { return new Color(0, 255, 255, 255); }
        }

        public static Color DarkBlue
        {
            get { return new Color(0, 0, 139, 255); }
        }

        public static Color DarkCyan
        {
            get { return new Color(0, 139, 139, 255); }
        }

        public static Color DarkGoldenrod
        {
            get { return new Color(184, 134, 11, 255); }
        }

        public static Color DarkGray
        {
            get { return new Color(169, 169, 169, 255); }
        }

        public static Color DarkGreen
        {
            get { return new Color(0, 100, 0, 255); }
        }

        public static Color DarkKhaki
        {
            get { return new Color(189, 183, 107, 255); }
        }

        public static Color DarkMagenta
        {
            get { return new Color(139, 0, 139, 255); }
        }

        public static Color DarkOliveGreen
        {
            get { return new Color(85, 107, 47, 255); }
        }

        public static Color DarkOrange
        {
            get { return new Color(255, 140, 0, 255); }
        }

        public static Color DarkOrchid
        {
            get { return new Color(153, 50, 204, 255); }
        }

        public static Color DarkRed
        {
            get { return new Color(139, 0, 0, 255); }
        }

        public static Color DarkSalmon
        {
            get { return new Color(233, 150, 122, 255); }
        }

        public static Color DarkSeaGreen
        {
            get { return new Color(143, 188, 143, 255); }
        }

        public static Color DarkSlateBlue
        {
            get { return new Color(72, 61, 139, 255); }
        }

        public static Color DarkSlateGray
        {
            get { return new Color(47, 79, 79, 255); }
        }

        public static Color DarkTurquoise
        {
            get { return new Color(0, 206, 209, 255); }
        }

        public static Color DarkViolet
        {
            get { return new Color(148, 0, 211, 255); }
        }

        public static Color DeepPink
        {
            get { return new Color(255, 20, 147, 255); }
        }

        public static Color DeepSkyBlue
        {
            get { return new Color(0, 191, 255, 255); }
        }

        public static Color DimGray
        {
            get { return new Color(105, 105, 105, 255); }
        }

        public static Color DodgerBlue
        {
            get { return new Color(30, 144, 255, 255); }
        }

        public static Color Firebrick
        {
            get { return new Color(178, 34, 34, 255); }
        }

        public static Color FloralWhite
        {
            get { return new Color(255, 250, 240, 255); }
        }

        public static Color ForestGreen
        {
            get { return new Color(34, 139, 34, 255); }
        }

        /// <summary>
        /// Fuchsia has the same channels as Magenta, so Fuchsia == Magenta is true.
        /// </summary>
        public static Color Fuchsia
        {
            get { return new Color(255, 0, 255, 255); }
        }

        public static Color Gainsboro
        {
            get { return new Color(220, 220, 220, 255); }
        }

        public static Color GhostWhite
        {
            get { return new Color(248, 248, 255, 255); }
        }

        public static Color Gold
        {
            get { return new Color(255, 215, 0, 255); }
        }

        public static Color Goldenrod
        {
            get { return new Color(218, 165, 32, 255); }
        }

        public static Color Gray
        {
            get { return new Color(128, 128, 128, 255); }
        }

        /// <summary>
        /// Green is half intensity (128); full green is Lime (0, 255, 0).
        /// </summary>
        public static Color Green
        {
            get { return new Color(0, 128, 0, 255); }
        }

        public static Color GreenYellow
        {
            get { return new Color(173, 255, 47, 255); }
        }

        public static Color Honeydew
        {
            get { return new Color(240, 255, 240, 255); }
        }

        public static Color HotPink
        {
            get { return new Color(255, 105, 180, 255); }
        }

        public static Color IndianRed
        {
            get { return new Color(205, 92, 92, 255); }
        }

        public static Color Indigo
        {
            get { return new Color(75, 0, 130, 255); }
        }

        public static Color Ivory
        {
            get { return new Color(255, 255, 240, 255); }
        }

        public static Color Khaki
        {
            get { return new Color(240, 230, 140, 255); }
        }

        public static Color Lavender
        {
            get { return new Color(230, 230, 250, 255); }
        }

        public static Color LavenderBlush
        {
            get { return new Color(255, 240, 245, 255); }
        }

        public static Color LawnGreen
        {
            get { return new Color(124, 252, 0, 255); }
        }

        public static Color LemonChiffon
        {
            get { return new Color(255, 250, 205, 255); }
        }

        public static Color LightBlue
        {
            get { return new Color(173, 216, 230, 255); }
        }

        public static Color LightCoral
        {
            get { return new Color(240, 128, 128, 255); }
        }

        public static Color LightCyan
        {
            get { return new Color(224, 255, 255, 255); }
        }

        public static Color LightGoldenrodYellow
        {
            get { return new Color(250, 250, 210, 255); }
        }

        public static Color LightGray
        {
            get { return new Color(211, 211, 211, 255); }
        }

        public static Color LightGreen
        {
            get { return new Color(144, 238, 144, 255); }
        }

        public static Color LightPink
        {
            get { return new Color(255, 182, 193, 255); }
        }

        public static Color LightSalmon
        {
            get { return new Color(255, 160, 122, 255); }
        }

        public static Color LightSeaGreen
        {
            get { return new Color(32, 178, 170, 255); }
        }

        public static Color LightSkyBlue
        {
            get { return new Color(135, 206, 250, 255); }
        }

        public static Color LightSlateGray
        {
            get { return new Color(119, 136, 153, 255); }
        }

        public static Color LightSteelBlue
        {
            get { return new Color(176, 196, 222, 255); }
        }

        public static Color LightYellow
        {
            get { return new Color(255, 255, 224, 255); }
        }

        /// <summary>
        /// Lime is G alone at full 255; packed, it is 0xFF00FF00.
        /// </summary>
        public static Color Lime
        {
            get { return new Color(0, 255, 0, 255); }
        }

        public static Color LimeGreen
        {
            get { return new Color(50, 205, 50, 255); }
        }

        public static Color Linen
        {
            get { return new Color(250, 240, 230, 255); }
        }

        /// <summary>
        /// Magenta is identical to Fuchsia.
        /// </summary>
        public static Color Magenta
        {
            get { return new Color(255, 0, 255, 255); }
        }

        public static Color Maroon
        {
            get { return new Color(128, 0, 0, 255); }
        }

        public static Color MediumAquamarine
        {
            get { return new Color(102, 205, 170, 255); }
        }

        public static Color MediumBlue
        {
            get { return new Color(0, 0, 205, 255); }
        }

        public static Color MediumOrchid
        {
            get { return new Color(186, 85, 211, 255); }
        }

        public static Color MediumPurple
        {
            get { return new Color(147, 112, 219, 255); }
        }

        public static Color MediumSeaGreen
        {
            get { return new Color(60, 179, 113, 255); }
        }

        public static Color MediumSlateBlue
        {
            get { return new Color(123, 104, 238, 255); }
        }

        public static Color MediumSpringGreen
        {
            get { return new Color(0, 250, 154, 255); }
        }

        public static Color MediumTurquoise
        {
            get { return new Color(72, 209, 204, 255); }
        }

        public static Color MediumVioletRed
        {
            get { return new Color(199, 21, 133, 255); }
        }

        public static Color MidnightBlue
        {
            get { return new Color(25, 25, 112, 255); }
        }

        public static Color MintCream
        {
            get { return new Color(245, 255, 250, 255); }
        }

        public static Color MistyRose
        {
            get { return new Color(255, 228, 225, 255); }
        }

        public static Color Moccasin
        {
            get { return new Color(255, 228, 181, 255); }
        }

        public static Color NavajoWhite
        {
            get { return new Color(255, 222, 173, 255); }
        }

        /// <summary>
        /// Navy is half-intensity blue, (0, 0, 128), against Blue's 255.
        /// </summary>
        public static Color Navy
        {
            get { return new Color(0, 0, 128, 255); }
        }

        public static Color OldLace
        {
            get { return new Color(253, 245, 230, 255); }
        }

        public static Color Olive
        {
            get { return new Color(128, 128, 0, 255); }
        }

        public static Color OliveDrab
        {
            get { return new Color(107, 142, 35, 255); }
        }

        public static Color Orange
        {
            get { return new Color(255, 165, 0, 255); }
        }

        public static Color OrangeRed
        {
            get { return new Color(255, 69, 0, 255); }
        }

        public static Color Orchid
        {
            get { return new Color(218, 112, 214, 255); }
        }

        public static Color PaleGoldenrod
        {
            get { return new Color(238, 232, 170, 255); }
        }

        public static Color PaleGreen
        {
            get { return new Color(152, 251, 152, 255); }
        }

        public static Color PaleTurquoise
        {
            get { return new Color(175, 238, 238, 255); }
        }

        public static Color PaleVioletRed
        {
            get { return new Color(219, 112, 147, 255); }
        }

        public static Color PapayaWhip
        {
            get { return new Color(255, 239, 213, 255); }
        }

        public static Color PeachPuff
        {
            get { return new Color(255, 218, 185, 255); }
        }

        public static Color Peru
        {
            get { return new Color(205, 133, 63, 255); }
        }

        public static Color Pink
        {
            get { return new Color(255, 192, 203, 255); }
        }

        public static Color Plum
        {
            get { return new Color(221, 160, 221, 255); }
        }

        public static Color PowderBlue
        {
            get { return new Color(176, 224, 230, 255); }
        }

        /// <summary>
        /// Purple has R and B at 128, half of Magenta's 255.
        /// </summary>
        public static Color Purple
        {
            get { return new Color(128, 0, 128, 255); }
        }

        /// <summary>
        /// Red packs to 0xFF0000FF, with R in the low byte and A in the high byte.
        /// </summary>
        public static Color Red
        {
            get { return new Color(255, 0, 0, 255); }
        }

        public static Color RosyBrown
        {
            get { return new Color(188, 143, 143, 255); }
        }

        public static Color RoyalBlue
        {
            get { return new Color(65, 105, 225, 255); }
        }

        public static Color SaddleBrown
        {
            get { return new Color(139, 69, 19, 255); }
        }

        public static Color Salmon
        {
            get { return new Color(250, 128, 114, 255); }
        }

        public static Color SandyBrown
        {
            get { return new Color(244, 164, 96, 255); }
        }

        public static Color SeaGreen
        {
            get { return new Color(46, 139, 87, 255); }
        }

        public static Color SeaShell
        {
            get { return new Color(255, 245, 238, 255); }
        }

        public static Color Sienna
        {
            get { return new Color(160, 82, 45, 255); }
        }

        public static Color Silver
        {
            get { return new Color(192, 192, 192, 255); }
        }

        public static Color SkyBlue
        {
            get { return new Color(135, 206, 235, 255); }
        }

        public static Color SlateBlue
        {
            get { return new Color(106, 90, 205, 255); }
        }

        public static Color SlateGray
        {
            get { return new Color(112, 128, 144, 255); }
        }

        public static Color Snow
        {
            get { return new Color(255, 250, 250, 255); }
        }

        public static Color SpringGreen
        {
            get { return new Color(0, 255, 127, 255); }
        }

        public static Color SteelBlue
        {
            get { return new Color(70, 130, 180, 255); }
        }

        public static Color Tan
        {
            get { return new Color(210, 180, 140, 255); }
        }

        /// <summary>
        /// Teal is (0, 128, 128), half of Cyan in G and B.
        /// </summary>
        public static Color Teal
        {
            get { return new Color(0, 128, 128, 255); }
        }

        public static Color Thistle
        {
            get { return new Color(216, 191, 216, 255); }
        }

        public static Color Tomato
        {
            get { return new Color(255, 99, 71, 255); }
        }

        /// <summary>
        /// Transparent is the only named colour with alpha 0. Its packed value is 0, the same as
        /// default(Color), so new Color() == Transparent.
        /// </summary>
        public static Color Transparent
        {
            get { return new Color(0, 0, 0, 0); }
        }

        public static Color Turquoise
        {
            get { return new Color(64, 224, 208, 255); }
        }

        public static Color Violet
        {
            get { return new Color(238, 130, 238, 255); }
        }

        public static Color Wheat
        {
            get { return new Color(245, 222, 179, 255); }
        }

        /// <summary>
        /// White has all four channels at 255 (packed 0xFFFFFFFF), so multiplying it by a scale s
        /// gives s × 255, truncated, in every channel, alpha too.
        /// </summary>
        public static Color White
        {
            get { return new Color(255, 255, 255, 255); }
        }

        public static Color WhiteSmoke
        {
            get { return new Color(245, 245, 245, 255); }
        }

        public static Color Yellow
        {
            // Yellow has R and G at 255 with B at 0; packed, it is 0xFF00FFFF.
            get { return new Color(255, 255, 0, 255); }
        }

        public static Color YellowGreen
        {
            get { return new Color(154, 205, 50, 255); }
        }
    }
}

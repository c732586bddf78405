// Stand-in for the Unity engine's renderer: a record of what a frame draws, text kept as text.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Host.RunFrame empties it at the start of every frame; a host may also call Clear.</summary>
    public static class FrameRecord
    {
        public static readonly List<DrawCall> Draws = new List<DrawCall>();

        public static void Clear()
        {
            Draws.Clear();
        }

        internal static void Add(DrawCall call)
        {
            Draws.Add(call);
        }
    }

    /// <summary>
    /// One draw. Dest is in screen pixels from the top-left corner (the GUI convention). Source
    /// is the part of the texture used, in 0..1 texture coordinates from the bottom left, as
    /// given to Graphics.DrawTexture (the whole texture otherwise).
    /// </summary>
    public sealed class DrawCall
    {
        /// <summary>"texture", "label", "button" or "clear".</summary>
        public string Kind;
        public Texture Texture;
        public string TextureName;
        public Rect Dest;
        public Rect Source;
        public Color Color;
        public string Text;
        public int FontSize;
        /// <summary>GUI.matrix when the draw was made (identity unless rotated).</summary>
        public Matrix4x4 Matrix;

        public override string ToString()
        {
            string where = "(" + Dest.x.ToString("0.#") + ", " + Dest.y.ToString("0.#") + ", " + Dest.width.ToString("0.#") + "x" + Dest.height.ToString("0.#") + ")";
            return Text != null ? Kind + " " + where + " \"" + Text + "\"" : Kind + " " + where + " " + TextureName;
        }
    }
}

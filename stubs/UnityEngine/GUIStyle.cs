// Stand-in for the Unity engine's GUIStyle and GUIStyleState: the text size and colour a label is drawn in.
namespace UnityEngine
{
    public class GUIStyle
    {
        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            normal.textColor = other.normal.textColor;
        }

        public int fontSize { get; set; }

        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }

    public class GUIStyleState
    {
        /// <summary>Opaque black unless set.</summary>
        public Color textColor { get; set; } = new Color(0f, 0f, 0f, 1f);
    }
}

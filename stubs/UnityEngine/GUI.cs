// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUIUtility, GUILayout): draws go into the frame record.
namespace UnityEngine
{
    public static class GUI
    {
        /// <summary>Tint applied to what the GUI draws.</summary>
        public static Color color { get; set; } = Color.white;

        /// <summary>Transform of GUI drawing (Graphics.DrawTexture too); recorded with every draw.</summary>
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        /// <summary>Records the text in the style's size and text colour (white without a style), tinted by GUI.color.</summary>
        public static void Label(Rect position, string text, GUIStyle style)
        {
            FrameRecord.Add(new DrawCall
            {
                Kind = "label",
                Dest = position,
                Source = new Rect(0f, 0f, 1f, 1f),
                Color = color * (style != null ? style.normal.textColor : Color.white),
                Text = text ?? string.Empty,
                FontSize = style == null ? 0 : style.fontSize,
                Matrix = matrix
            });
        }
    }

    public static class GUIUtility
    {
        /// <summary>Turns GUI.matrix by angle degrees (clockwise on screen) about the pivot, in screen pixels.</summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            float radians = angle * Mathf.Deg2Rad;
            float cos = Mathf.Cos(radians), sin = Mathf.Sin(radians);
            Matrix4x4 turn = Matrix4x4.identity;
            turn.m00 = cos; turn.m01 = -sin;
            turn.m10 = sin; turn.m11 = cos;
            turn.m03 = pivotPoint.x - cos * pivotPoint.x + sin * pivotPoint.y;
            turn.m13 = pivotPoint.y - sin * pivotPoint.x - cos * pivotPoint.y;
            GUI.matrix = turn * GUI.matrix;
        }
    }

    public static class GUILayout
    {
        /// <summary>Records the button; with no layout pass there is no place on screen to click, so it is never pressed.</summary>
        public static bool Button(string text, params GUILayoutOption[] options)
        {
            FrameRecord.Add(new DrawCall { Kind = "button", Source = new Rect(0f, 0f, 1f, 1f), Color = GUI.color, Text = text ?? string.Empty, Matrix = GUI.matrix });
            return false;
        }
    }

    public sealed class GUILayoutOption
    {
    }
}

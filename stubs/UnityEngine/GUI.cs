// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUILayout, GUIUtility): draws go into the frame record.
namespace UnityEngine
{
    public static class GUI
    {
        static Matrix4x4 guiMatrix = Matrix4x4.identity;

        public static Color color { get; set; } = Color.white;

        public static Color contentColor { get; set; } = Color.white;

        public static Color backgroundColor { get; set; } = Color.white;

        public static int depth { get; set; }

        public static bool enabled { get; set; } = true;

        /// <summary>Transform applied to GUI drawing; recorded with every draw.</summary>
        public static Matrix4x4 matrix
        {
            get { return guiMatrix; }
            set { guiMatrix = value; }
        }

        public static void Label(Rect position, string text)
        {
            Label(position, new GUIContent(text), null);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Label(position, new GUIContent(text), style);
        }

        public static void Label(Rect position, GUIContent content)
        {
            Label(position, content, null);
        }

        public static void Label(Rect position, GUIContent content, GUIStyle style)
        {
            Color tint = style != null && style.normal.textColor != Color.clear ? style.normal.textColor : Color.white;
            FrameRecord.Add(new DrawCall
            {
                Kind = "label",
                Texture = content.image,
                TextureName = content.image == null ? null : content.image.name,
                Dest = position,
                Source = new Rect(0f, 0f, 1f, 1f),
                Color = color * contentColor * tint,
                Text = content.text ?? string.Empty,
                FontSize = style == null ? 0 : style.fontSize,
                Matrix = guiMatrix
            });
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            DrawTextureWithTexCoords(position, image, new Rect(0f, 0f, 1f, 1f), true);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
        {
            DrawTexture(position, image);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
        {
            DrawTexture(position, image);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            DrawTexture(position, image);
        }

        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
        {
            DrawTextureWithTexCoords(position, image, texCoords, true);
        }

        /// <summary>Records the draw; texCoords are 0..1 texture coordinates.</summary>
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend)
        {
            FrameRecord.Add(new DrawCall
            {
                Kind = "texture",
                Texture = image,
                TextureName = image == null ? null : image.name,
                Dest = position,
                Source = texCoords,
                Color = color,
                Matrix = guiMatrix
            });
        }

        /// <summary>Records the button; true when the left mouse button was released over it this frame.</summary>
        public static bool Button(Rect position, string text)
        {
            FrameRecord.Add(new DrawCall { Kind = "button", Dest = position, Source = new Rect(0f, 0f, 1f, 1f), Color = color, Text = text ?? string.Empty, Matrix = guiMatrix });
            if (!enabled || !Input.GetMouseButtonUp(0))
            {
                return false;
            }
            Vector3 mouse = Input.mousePosition;
            return position.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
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

        public static void Label(string text, params GUILayoutOption[] options)
        {
            FrameRecord.Add(new DrawCall { Kind = "label", Source = new Rect(0f, 0f, 1f, 1f), Color = GUI.color, Text = text ?? string.Empty, Matrix = GUI.matrix });
        }
    }

    public sealed class GUILayoutOption
    {
    }

    public static class GUIUtility
    {
        /// <summary>Turns GUI.matrix by angle degrees about the pivot (screen pixels).</summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            Vector3 pivot = new Vector3(pivotPoint.x, pivotPoint.y, 0f);
            GUI.matrix = Matrix4x4.TRS(pivot, Quaternion.Euler(0f, 0f, angle), Vector3.one) * Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one) * GUI.matrix;
        }

        /// <summary>Scales GUI.matrix about the pivot (screen pixels).</summary>
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
        {
            Vector3 pivot = new Vector3(pivotPoint.x, pivotPoint.y, 0f);
            GUI.matrix = Matrix4x4.TRS(pivot, Quaternion.identity, new Vector3(scale.x, scale.y, 1f)) * Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one) * GUI.matrix;
        }
    }

    public enum ScaleMode
    {
        StretchToFill = 0,
        ScaleAndCrop = 1,
        ScaleToFit = 2
    }
}

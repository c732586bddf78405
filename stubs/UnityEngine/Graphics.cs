// Stand-in for the Unity engine's Graphics class: texture draws go into the frame record.
namespace UnityEngine
{
    public static class Graphics
    {
        /// <summary>Records the draw; sourceRect is in 0..1 texture coordinates, color as given (0.5 grey leaves the texture as it is).</summary>
        public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Color color)
        {
            FrameRecord.Add(new DrawCall
            {
                Kind = "texture",
                Texture = texture,
                TextureName = texture == null ? null : texture.name,
                Dest = screenRect,
                Source = sourceRect,
                Color = color,
                Matrix = GUI.matrix
            });
        }
    }
}

// Stand-in for the Unity engine's GL class: a clear goes into the frame record.
namespace UnityEngine
{
    public static class GL
    {
        /// <summary>Records a "clear" draw over the whole screen in the background colour.</summary>
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor)
        {
            if (!clearColor)
            {
                return;
            }
            FrameRecord.Add(new DrawCall
            {
                Kind = "clear",
                Dest = new Rect(0f, 0f, Screen.width, Screen.height),
                Source = new Rect(0f, 0f, 1f, 1f),
                Color = backgroundColor,
                Matrix = Matrix4x4.identity
            });
        }
    }
}

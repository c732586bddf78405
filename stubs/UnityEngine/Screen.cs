// Stand-in for the Unity engine's Screen class: the window size the host chose.
namespace UnityEngine
{
    public static class Screen
    {
        static Resolution[] modes = new Resolution[]
        {
            new Resolution(640, 480), new Resolution(800, 600), new Resolution(1024, 768),
            new Resolution(1280, 720), new Resolution(1920, 1080)
        };

        /// <summary>Window width in pixels (1024 unless the host sets another).</summary>
        public static int width { get; set; } = 1024;

        public static int height { get; set; } = 768;

        public static bool fullScreen { get; set; }

        public static bool showCursor { get; set; } = true;

        /// <summary>The display's full-screen modes, smallest first; the host may replace them.</summary>
        public static Resolution[] resolutions
        {
            get { return (Resolution[])modes.Clone(); }
            set { modes = value == null ? new Resolution[0] : (Resolution[])value.Clone(); }
        }

        public static void SetResolution(int newWidth, int newHeight, bool newFullScreen)
        {
            width = newWidth;
            height = newHeight;
            fullScreen = newFullScreen;
        }
    }

    public struct Resolution
    {
        public Resolution(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; set; }

        public int height { get; set; }
    }
}

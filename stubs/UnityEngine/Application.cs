// Stand-in for the Unity engine's Application class: settings the host gives, calls out recorded.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>Every ExternalEval script, in order; nothing runs them.</summary>
        public static readonly List<string> ExternalCalls = new List<string>();

        /// <summary>Every OpenURL address, in order; nothing opens them.</summary>
        public static readonly List<string> OpenedURLs = new List<string>();

        public static int targetFrameRate { get; set; } = -1;

        /// <summary>What the program runs as; the host may set it (a standalone Windows player unless told).</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;

        public static bool isWebPlayer
        {
            get { return platform == RuntimePlatform.WindowsWebPlayer || platform == RuntimePlatform.OSXWebPlayer; }
        }

        /// <summary>Address of the page hosting a web player; the host sets it when it plays one.</summary>
        public static string webSecurityHostUrl { get; set; } = string.Empty;

        public static void OpenURL(string url)
        {
            OpenedURLs.Add(url);
        }

        public static void ExternalEval(string script)
        {
            ExternalCalls.Add(script);
        }
    }

    public enum RuntimePlatform
    {
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        WindowsWebPlayer = 5
    }
}

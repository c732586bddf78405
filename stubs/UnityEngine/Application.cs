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

        public static bool isEditor
        {
            get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor; }
        }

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
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        OSXDashboardPlayer = 4,
        WindowsWebPlayer = 5,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        PS3 = 9,
        XBOX360 = 10,
        Android = 11,
        LinuxPlayer = 13,
        FlashPlayer = 15,
        LinuxEditor = 16,
        WebGLPlayer = 17,
        WSAPlayerX86 = 18,
        WSAPlayerX64 = 19,
        WSAPlayerARM = 20,
        WP8Player = 21,
        TizenPlayer = 23,
        PSP2 = 24,
        PS4 = 25,
        XboxOne = 27,
        SamsungTVPlayer = 28,
        WiiU = 30,
        tvOS = 31
    }
}

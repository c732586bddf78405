// Stand-in for the Unity engine's Application class: settings the host gives, calls out recorded.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>Every ExternalEval/ExternalCall script, in order; nothing runs them.</summary>
        public static readonly List<string> ExternalCalls = new List<string>();

        /// <summary>Every OpenURL address, in order; nothing opens them.</summary>
        public static readonly List<string> OpenedURLs = new List<string>();

        public static int targetFrameRate { get; set; } = -1;

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;

        public static bool isEditor
        {
            get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor; }
        }

        public static bool isWebPlayer
        {
            get { return platform == RuntimePlatform.WindowsWebPlayer || platform == RuntimePlatform.OSXWebPlayer; }
        }

        public static bool isMobilePlatform
        {
            get { return platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android; }
        }

        /// <summary>Address of the page hosting a web player (empty outside one).</summary>
        public static string webSecurityHostUrl { get; set; } = string.Empty;

        public static string absoluteURL { get; set; } = string.Empty;

        public static bool runInBackground { get; set; }

        public static string persistentDataPath { get; set; } = System.IO.Directory.GetCurrentDirectory();

        public static string dataPath { get; set; } = System.AppContext.BaseDirectory;

        public static string version { get; set; } = "1.0";

        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>Set by Quit; the host ends its loop when it sees it.</summary>
        public static bool quitRequested { get; private set; }

        public static void Quit()
        {
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            OpenedURLs.Add(url);
        }

        public static void ExternalEval(string script)
        {
            ExternalCalls.Add(script);
        }

        public static void ExternalCall(string functionName, params object[] args)
        {
            ExternalCalls.Add(functionName + "(" + string.Join(",", args) + ")");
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
        MetroPlayerX86 = 18,
        WSAPlayerX86 = 18,
        MetroPlayerX64 = 19,
        WSAPlayerX64 = 19,
        MetroPlayerARM = 20,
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

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6,
        Czech = 7, Danish = 8, Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13,
        French = 14, German = 15, Greek = 16, Hebrew = 17, Hugarian = 18, Hungarian = 18, Icelandic = 19,
        Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25,
        Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31,
        Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37, Ukrainian = 38,
        Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
    }
}

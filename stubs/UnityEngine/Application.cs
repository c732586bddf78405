// Stand-in for the Unity engine's Application class: settings the host gives; calls out go nowhere.
namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>What the program runs as; the host may set it (a standalone Windows player unless told).</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;

        public static bool isWebPlayer
        {
            get { return platform == RuntimePlatform.WindowsWebPlayer || platform == RuntimePlatform.OSXWebPlayer; }
        }

        /// <summary>Address of the page hosting a web player; the host sets it when it plays one.</summary>
        public static string webSecurityHostUrl { get; set; } = string.Empty;

        /// <summary>There is no browser: the address is printed to standard error, nothing opens it.</summary>
        public static void OpenURL(string url)
        {
            System.Console.Error.WriteLine("Application.OpenURL: " + url);
        }

        /// <summary>There is no web page: nothing runs the script.</summary>
        public static void ExternalEval(string script)
        {
        }
    }

    public enum RuntimePlatform
    {
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        WindowsWebPlayer = 5
    }
}

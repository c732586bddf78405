namespace PrilaTro
{
    /// <summary>
    /// The on-screen debug label's log: every line goes to the engine's log. Store (Kong) traffic
    /// is marked so it can be told apart.
    /// </summary>
    static class DebugLabel
    {
        public static void Log(string message)
        {
            UnityEngine.Debug.Log(message);
        }

        public static void LogKong(string message)
        {
            UnityEngine.Debug.Log("[Kong] " + message);
        }
    }
}

// Stand-in for the Unity engine's Debug class: messages go to the console.
using System;

namespace UnityEngine
{
    /// <summary>Both write to standard error, as a player's log, leaving standard output to the host.</summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Write("", message);
        }

        public static void LogError(object message)
        {
            Write("Error: ", message);
        }

        static void Write(string prefix, object message)
        {
            Console.Error.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
        }
    }
}

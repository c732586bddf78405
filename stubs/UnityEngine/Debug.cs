// Stand-in for the Unity engine's Debug class: messages go to the console.
using System;

namespace UnityEngine
{
    /// <summary>All three write to standard error, as a player's log, leaving standard output to the host.</summary>
    public static class Debug
    {
        static readonly Logger logger = new Logger();

        /// <summary>The engine's logger; setting its logEnabled to false silences Debug.</summary>
        public static Logger unityLogger
        {
            get { return logger; }
        }

        public static void Log(object message)
        {
            Write("", message);
        }

        public static void LogWarning(object message)
        {
            Write("Warning: ", message);
        }

        public static void LogError(object message)
        {
            Write("Error: ", message);
        }

        static void Write(string prefix, object message)
        {
            if (logger.logEnabled)
            {
                Console.Error.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
            }
        }
    }

    public class Logger
    {
        public bool logEnabled = true;
    }
}

// Stand-in for the Unity engine's Debug class: messages go to the console.
using System;

namespace UnityEngine
{
    /// <summary>Log writes to standard output, LogWarning and LogError to standard error.</summary>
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
            Write(Console.Out, "", message);
        }

        public static void LogWarning(object message)
        {
            Write(Console.Error, "Warning: ", message);
        }

        public static void LogError(object message)
        {
            Write(Console.Error, "Error: ", message);
        }

        static void Write(System.IO.TextWriter writer, string prefix, object message)
        {
            if (logger.logEnabled)
            {
                writer.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
            }
        }
    }

    public class Logger
    {
        public bool logEnabled = true;
    }
}

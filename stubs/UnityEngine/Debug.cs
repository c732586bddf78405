// Stand-in for the Unity engine's Debug class: messages go to the console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        static readonly Logger logger = new Logger();

        public static Logger unityLogger
        {
            get { return logger; }
        }

        public static void Log(object message)
        {
            Write(Console.Out, "", message);
        }

        public static void Log(object message, Object context)
        {
            Log(message);
        }

        public static void LogWarning(object message)
        {
            Write(Console.Error, "Warning: ", message);
        }

        public static void LogWarning(object message, Object context)
        {
            LogWarning(message);
        }

        public static void LogError(object message)
        {
            Write(Console.Error, "Error: ", message);
        }

        public static void LogError(object message, Object context)
        {
            LogError(message);
        }

        public static void LogException(Exception exception)
        {
            Write(Console.Error, "Exception: ", exception);
        }

        static void Write(System.IO.TextWriter writer, string prefix, object message)
        {
            if (!logger.logEnabled)
            {
                return;
            }
            writer.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
        }
    }

    /// <summary>The engine's logger; logEnabled switches all Debug output on or off.</summary>
    public class Logger
    {
        public bool logEnabled = true;
    }
}

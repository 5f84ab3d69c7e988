// Stand-in for the Unity engine: Debug writes to the console; errors are also kept (Engine.ErrorCount/Errors).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        internal static readonly List<string> s_Errors = new List<string>();
        static readonly Logger s_Logger = new Logger();

        public static ILogger logger { get { return s_Logger; } }

        static void Write(string kind, object message)
        {
            // Errors, exceptions and failed asserts are recorded even while logger.logEnabled is
            // false, though Unity's disabled logger drops every message; warnings and plain Log
            // calls are never recorded.
            if (kind != null && kind != "Warning") lock (s_Errors) s_Errors.Add(message == null ? "Null" : message.ToString());
            if (!s_Logger.logEnabled) return;
            string text = message == null ? "Null" : message.ToString();
            if (kind == null) Console.WriteLine(text);
            else Console.WriteLine(kind + ": " + text);
        }

        public static void Log(object message) { Write(null, message); }
        public static void Log(object message, Object context) { Write(null, message); }
        public static void LogWarning(object message) { Write("Warning", message); }
        public static void LogWarning(object message, Object context) { Write("Warning", message); }
        public static void LogError(object message) { Write("Error", message); }
        public static void LogError(object message, Object context) { Write("Error", message); }
        public static void LogException(Exception exception) { Write("Exception", exception); }
        public static void LogException(Exception exception, Object context) { Write("Exception", exception); }

        public static void Assert(bool condition) { if (!condition) Write("Assert", "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write("Assert", message); }
        public static void Assert(bool condition, string message) { if (!condition) Write("Assert", message); }

        class Logger : ILogger
        {
            public bool logEnabled { get; set; } = true;
        }
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
    }
}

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
        public static ILogger unityLogger { get { return s_Logger; } }
        public static bool isDebugBuild { get { return true; } }

        static void Write(string kind, object message)
        {
            if (kind != null && kind != "Warning") lock (s_Errors) s_Errors.Add(message == null ? "Null" : message.ToString());
            if (!s_Logger.logEnabled) return;
            string text = message == null ? "Null" : message.ToString();
            if (kind == null) Console.WriteLine(text);
            else Console.WriteLine(kind + ": " + text);
        }

        public static void Log(object message) { Write(null, message); }
        public static void Log(object message, Object context) { Write(null, message); }
        public static void LogFormat(string format, params object[] args) { Write(null, string.Format(format, args)); }
        public static void LogWarning(object message) { Write("Warning", message); }
        public static void LogWarning(object message, Object context) { Write("Warning", message); }
        public static void LogWarningFormat(string format, params object[] args) { Write("Warning", string.Format(format, args)); }
        public static void LogError(object message) { Write("Error", message); }
        public static void LogError(object message, Object context) { Write("Error", message); }
        public static void LogErrorFormat(string format, params object[] args) { Write("Error", string.Format(format, args)); }
        public static void LogException(Exception exception) { Write("Exception", exception); }
        public static void LogException(Exception exception, Object context) { Write("Exception", exception); }

        public static void Assert(bool condition) { if (!condition) Write("Assert", "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write("Assert", message); }
        public static void Assert(bool condition, string message) { if (!condition) Write("Assert", message); }

        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void Break() { }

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

// Stand-in for the Unity engine: Time (advanced by Engine.RunFrame) and Screen (size set by the host).
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The clock starts when this class is first initialized, not at player startup as Unity's
        /// realtimeSinceStartup does.
        /// </summary>
        static readonly System.Diagnostics.Stopwatch s_Clock = System.Diagnostics.Stopwatch.StartNew();
        static float s_Time, s_DeltaTime;
        static int s_FrameCount;

        internal static void Advance(float dt)
        {
            s_FrameCount++;
            s_DeltaTime = dt * timeScale;
            s_Time += s_DeltaTime;
        }

        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_DeltaTime; } }
        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
        public static int frameCount { get { return s_FrameCount; } }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Screen
    {
        internal static int s_Width = 960;
        internal static int s_Height = 640;

        public static int width { get { return s_Width; } }
        public static int height { get { return s_Height; } }
        public static bool fullScreen { get; set; } = true;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}

// Stand-in for the Unity engine: Application (Quit only raises a flag the host reads: Engine.QuitRequested;
// the data folders lie under Engine.DataPath), SystemInfo and Caching describing this machine.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        internal static bool s_QuitRequested;
        static string s_DataRoot;

        internal static string DataRoot
        {
            get { return s_DataRoot ?? Path.Combine(Directory.GetCurrentDirectory(), "UnityData"); }
            set { s_DataRoot = value; }
        }

        static string Folder(string name)
        {
            string path = Path.Combine(DataRoot, name);
            Directory.CreateDirectory(path);
            return path.Replace('\\', '/');
        }

        /// <summary>
        /// Always Android here, whatever machine runs it; Unity returns the platform that is
        /// actually running.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        /// <summary>
        /// Always true here; in Unity it is false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static string persistentDataPath { get { return Folder("persistent"); } }
        public static string temporaryCachePath { get { return Folder("cache"); } }
        public static string dataPath { get { return Folder("data"); } }

        public static void Quit()
        {
            s_QuitRequested = true;
            Debug.Log("Application.Quit");
        }

        /// <summary>
        /// Only logs the url; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

        public static void ExternalCall(string functionName, params object[] args)
        {
            Debug.Log("Application.ExternalCall: " + functionName);
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
    }

    public static class SystemInfo
    {
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static string processorType { get { return Environment.Is64BitProcess ? "x86_64" : "x86"; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        /// <summary>
        /// A fixed 2048 here, where Unity reports the machine's memory in megabytes.
        /// </summary>
        public static int systemMemorySize { get { return 2048; } }
        public static int graphicsMemorySize { get { return 256; } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceVendor { get { return "Unity stand-in"; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0"; } }
        public static int graphicsShaderLevel { get { return 30; } }
        public static bool supportsShadows { get { return false; } }
        public static bool supportsImageEffects { get { return false; } }
        public static int supportedRenderTargetCount { get { return 1; } }
        public static string deviceUniqueIdentifier { get { return Environment.MachineName + "-" + Environment.UserName; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceModel { get { return "PC"; } }
        public static bool supportsAccelerometer { get { return false; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsLocationService { get { return false; } }
        public static bool supportsVibration { get { return false; } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
    }

    public enum DeviceType
    {
        Unknown = 0,
        Handheld = 1,
        Console = 2,
        Desktop = 3,
    }

    // The download cache: the free space is that of the drive holding Engine.DataPath.
    public static class Caching
    {
        public static long spaceFree
        {
            get
            {
                try { return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(Application.DataRoot))).AvailableFreeSpace; }
                catch (Exception) { return long.MaxValue; }
            }
        }

        public static bool Authorize(string name, string domain, long size, int expiration, string signature) { return true; }
    }
}

// Stand-in for the Unity engine: Input. There is no device: the host sets the state through Engine
// (SetMousePosition, SetMouseButton, SetKey, SetTouches, TypeText); Get*Down/Up report changes between
// frames, and inputString holds what was typed for the next frame, in that frame only.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static Vector3 s_MousePosition;
        internal static readonly bool[] s_Mouse = new bool[3];
        static readonly bool[] s_MouseLast = new bool[3];
        static readonly bool[] s_MouseFrame = new bool[3];
        internal static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_KeysLast = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_KeysFrame = new HashSet<KeyCode>();
        internal static Touch[] s_Touches = new Touch[0];
        internal static string s_Typed = string.Empty;
        static string s_InputString = string.Empty;

        internal static void BeginFrame()
        {
            for (int i = 0; i < 3; i++) s_MouseFrame[i] = s_Mouse[i];
            s_KeysFrame.Clear();
            s_KeysFrame.UnionWith(s_Keys);
            s_InputString = s_Typed;
            s_Typed = string.Empty;
        }

        internal static void EndFrame()
        {
            for (int i = 0; i < 3; i++) s_MouseLast[i] = s_MouseFrame[i];
            s_KeysLast.Clear();
            s_KeysLast.UnionWith(s_KeysFrame);
            s_InputString = string.Empty;
        }

        internal static void ResetState()
        {
            for (int i = 0; i < 3; i++) s_Mouse[i] = s_MouseLast[i] = s_MouseFrame[i] = false;
            s_Keys.Clear();
            s_KeysLast.Clear();
            s_KeysFrame.Clear();
            s_Touches = new Touch[0];
            s_Typed = s_InputString = string.Empty;
            TouchScreenKeyboard.s_Open = null;
            s_MousePosition = Vector3.zero;
        }

        public static Vector3 mousePosition { get { return s_MousePosition; } }
        public static bool GetMouseButton(int button) { return s_MouseFrame[button]; }
        public static bool GetMouseButtonDown(int button) { return s_MouseFrame[button] && !s_MouseLast[button]; }
        public static bool GetMouseButtonUp(int button) { return !s_MouseFrame[button] && s_MouseLast[button]; }

        public static bool GetKey(KeyCode key) { return s_KeysFrame.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_KeysFrame.Contains(key) && !s_KeysLast.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !s_KeysFrame.Contains(key) && s_KeysLast.Contains(key); }

        /// <summary>
        /// Every axis gives 0 in this stub, whatever its name. Unity returns the current value of
        /// the named axis from the input settings, and throws for a name that is not set up there.
        /// </summary>
        public static float GetAxis(string axisName) { return 0f; }

        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }

        /// <summary>
        /// This is always empty here. In Unity it holds the text that an input method editor is
        /// still composing.
        /// </summary>
        public static string compositionString { get { return string.Empty; } }
        public static string inputString { get { return s_InputString; } }
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4,
    }
}

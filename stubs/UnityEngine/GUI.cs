// Stand-in for the Unity engine: the immediate-mode GUI called from OnGUI (GUI, GUILayout, GUIStyle, GUISkin).
// Nothing is drawn. Controls are laid out (GUILayout: one pass, rows and columns of fixed-size controls inside
// areas) and a control reports a click when the mouse button (Engine.SetMouseButton/SetMousePosition) is
// released over it: a button returns true, a toggle flips, a slider takes the value under the mouse.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUI
    {
        static GUISkin s_DefaultSkin;
        static GUISkin s_Skin;

        internal static void BeginOnGUI()
        {
            s_Skin = null;
            GUILayout.Reset();
        }

        // GUI coordinates run from the top-left corner; the mouse position from the bottom-left.
        internal static Vector2 Mouse { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }

        internal static bool Clicked(Rect position) { return Input.GetMouseButtonUp(0) && position.Contains(Mouse); }

        // Setting null restores the default skin, as in Unity.
        public static GUISkin skin
        {
            get
            {
                if (s_Skin != null) return s_Skin;
                if (s_DefaultSkin == null) s_DefaultSkin = (GUISkin)ScriptableObject.CreateInstance(typeof(GUISkin));
                return s_DefaultSkin;
            }
            set { s_Skin = value; }
        }

        public static bool Button(Rect position, string text) { return Clicked(position); }

        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { }

        internal static float Slider(Rect position, float value, float leftValue, float rightValue)
        {
            if (!Clicked(position) || position.width <= 0f) return value;
            float t = Mathf.Clamp01((Mouse.x - position.x) / position.width);
            return leftValue + (rightValue - leftValue) * t;
        }
    }

    public static class GUILayout
    {
        const float Spacing = 4f;
        const float DefaultHeight = 21f;

        class Group
        {
            public bool horizontal;
            public Vector2 origin;
            public Vector2 cursor;
            public float width;
            public Vector2 extent;
        }

        static readonly Stack<Group> s_Groups = new Stack<Group>();

        internal static void Reset() { s_Groups.Clear(); }

        static Group Current
        {
            get
            {
                if (s_Groups.Count == 0) s_Groups.Push(new Group { width = Screen.width });
                return s_Groups.Peek();
            }
        }

        static float Option(GUILayoutOption[] options, GUILayoutOption.Kind kind, float fallback)
        {
            if (options != null) foreach (GUILayoutOption o in options) if (o != null && o.kind == kind) return o.value;
            return fallback;
        }

        // Places a control at the group's cursor and moves the cursor on.
        static Rect Place(string text, GUILayoutOption[] options)
        {
            Group g = Current;
            // In a horizontal group the width is guessed from the character count, 16 plus 8 per
            // character (a label "OK" gets 32), where Unity measures the text with the style's
            // font. In a vertical group a control takes the group's full width.
            float width = g.horizontal ? 16f + 8f * (text ?? string.Empty).Length : g.width;
            width = Option(options, GUILayoutOption.Kind.Width, width);
            width = Mathf.Min(width, Option(options, GUILayoutOption.Kind.MaxWidth, float.PositiveInfinity));
            float height = Mathf.Max(DefaultHeight, Option(options, GUILayoutOption.Kind.MinHeight, 0f));
            return Advance(g, width, height);
        }

        static Rect Advance(Group g, float width, float height)
        {
            var r = new Rect(g.origin.x + g.cursor.x, g.origin.y + g.cursor.y, width, height);
            if (g.horizontal)
            {
                g.cursor.x += width + Spacing;
                g.extent = new Vector2(g.cursor.x, Mathf.Max(g.extent.y, height));
            }
            else
            {
                g.cursor.y += height + Spacing;
                g.extent = new Vector2(Mathf.Max(g.extent.x, width), g.cursor.y);
            }
            return r;
        }

        static void Push(bool horizontal)
        {
            Group parent = Current;
            var g = new Group();
            g.horizontal = horizontal;
            g.origin = parent.origin + parent.cursor;
            g.width = parent.horizontal ? parent.width - parent.cursor.x : parent.width;
            s_Groups.Push(g);
        }

        static void Pop()
        {
            if (s_Groups.Count < 2) { Reset(); return; }
            Group g = s_Groups.Pop();
            Advance(Current, g.horizontal ? g.extent.x : g.width, g.extent.y);
        }

        public static void BeginArea(Rect screenRect) { BeginArea(screenRect, (GUIStyle)null); }
        public static void BeginArea(Rect screenRect, GUIStyle style)
        {
            var g = new Group();
            g.origin = screenRect.position;
            g.width = screenRect.width;
            s_Groups.Push(g);
        }
        public static void EndArea() { if (s_Groups.Count > 0) s_Groups.Pop(); }

        /// <summary>
        /// Options given to a group are ignored here; Unity applies them to the group's size.
        /// </summary>
        public static void BeginHorizontal(params GUILayoutOption[] options) { Push(true); }
        public static void EndHorizontal() { Pop(); }
        public static void BeginVertical(params GUILayoutOption[] options) { Push(false); }
        public static void EndVertical() { Pop(); }
        /// <summary>
        /// Nothing scrolls or clips here: the position comes back unchanged and the view is just a
        /// vertical group, while Unity returns the position as moved by the user's scrolling.
        /// </summary>
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { Push(false); return scrollPosition; }
        public static void EndScrollView() { Pop(); }

        public static void Label(string text, params GUILayoutOption[] options) { Place(text, options); }
        /// <summary>
        /// The style is ignored; the label is only placed.
        /// </summary>
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { Place(text, options); }

        public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Clicked(Place(text, options)); }

        public static bool Toggle(bool value, string text, params GUILayoutOption[] options)
        {
            return GUI.Clicked(Place(text, options)) ? !value : value;
        }
        public static bool Toggle(bool value, string text, GUIStyle style, params GUILayoutOption[] options)
        {
            return Toggle(value, text, options);
        }

        /// <summary>
        /// The text comes back as given because no typing is simulated, whereas Unity returns the
        /// text as the user edited it.
        /// </summary>
        public static string TextField(string text, params GUILayoutOption[] options) { Place(text, options); return text; }
        public static string TextField(string text, int maxLength, params GUILayoutOption[] options)
        {
            Place(text, options);
            return text != null && text.Length > maxLength ? text.Substring(0, maxLength) : text;
        }
        public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) { Place(text, options); return text; }

        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
        {
            return GUI.Slider(Place(null, options), value, leftValue, rightValue);
        }

        public static GUILayoutOption Width(float width) { return new GUILayoutOption(GUILayoutOption.Kind.Width, width); }
        public static GUILayoutOption MaxWidth(float maxWidth) { return new GUILayoutOption(GUILayoutOption.Kind.MaxWidth, maxWidth); }
        public static GUILayoutOption MinHeight(float minHeight) { return new GUILayoutOption(GUILayoutOption.Kind.MinHeight, minHeight); }
        /// <summary>
        /// ExpandWidth and ExpandHeight are stored but Place never reads them, so they change no
        /// size, unlike Unity's layout.
        /// </summary>
        public static GUILayoutOption ExpandWidth(bool expand) { return new GUILayoutOption(GUILayoutOption.Kind.ExpandWidth, expand ? 1f : 0f); }
        public static GUILayoutOption ExpandHeight(bool expand) { return new GUILayoutOption(GUILayoutOption.Kind.ExpandHeight, expand ? 1f : 0f); }
    }

    public sealed class GUILayoutOption
    {
        internal enum Kind { Width, MaxWidth, MinHeight, ExpandWidth, ExpandHeight }

        internal readonly Kind kind;
        internal readonly float value;

        internal GUILayoutOption(Kind kind, float value) { this.kind = kind; this.value = value; }
    }

    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public GUIStyle() { normal = new GUIStyleState(); }
        public GUIStyle(GUIStyle other)
        {
            normal = new GUIStyleState();
            if (other == null) return;
            normal.textColor = other.normal.textColor;
            fontSize = other.fontSize;
        }

        public GUIStyleState normal { get; set; }
        public int fontSize { get; set; }
    }

    public class GUISkin : ScriptableObject
    {
        public GUIStyle label { get; set; } = new GUIStyle();
        public GUIStyle button { get; set; } = new GUIStyle();
        public GUIStyle textField { get; set; } = new GUIStyle();
        public GUIStyle toggle { get; set; } = new GUIStyle();
    }

    // Copy puts the text on the clipboard (kept here; there is no system clipboard).
    public class TextEditor
    {
        internal static string s_Clipboard = string.Empty;

        public string text { get; set; } = string.Empty;
        public void OnFocus() { }
        public void Copy() { s_Clipboard = text ?? string.Empty; }
    }
}

// Stand-in for the Unity engine: TouchScreenKeyboard, a phone's on-screen keyboard. Nothing is shown: the
// host types into the keyboard open last through Engine.TypeText while it is active; a new line presses
// its Done key, which closes it with done set.
namespace UnityEngine
{
    public class TouchScreenKeyboard
    {
        internal static TouchScreenKeyboard s_Open;

        string m_Text;
        bool m_Active;
        bool m_Done;

        TouchScreenKeyboard(string text)
        {
            m_Text = text ?? string.Empty;
        }

        /// <summary>Shows a keyboard editing the text; it takes the place of one open before.</summary>
        public static TouchScreenKeyboard Open(string text)
        {
            if (s_Open != null) s_Open.m_Active = false;
            s_Open = new TouchScreenKeyboard(text);
            s_Open.m_Active = true;
            return s_Open;
        }

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; }
        }

        /// <summary>True while the keyboard is on the screen; false hides it.</summary>
        public bool active
        {
            get { return m_Active; }
            set
            {
                m_Active = value;
                if (value) s_Open = this;
                else if (s_Open == this) s_Open = null;
            }
        }

        /// <summary>True once the user closed the keyboard with its Done key.</summary>
        public bool done { get { return m_Done; } }

        // Typed keys: a backspace deletes the last character, a new line presses Done.
        internal void Type(string input)
        {
            foreach (char c in input)
            {
                if (!m_Active) return;
                if (c == '\b')
                {
                    if (m_Text.Length > 0) m_Text = m_Text.Substring(0, m_Text.Length - 1);
                }
                else if (c == '\n' || c == '\r')
                {
                    m_Done = true;
                    active = false;
                }
                else m_Text += c;
            }
        }
    }
}

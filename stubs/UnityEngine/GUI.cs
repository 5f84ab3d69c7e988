// Stand-in for the Unity engine: the immediate-mode GUI called from OnGUI. Nothing is drawn; a button
// reports a click when the mouse button (Engine.SetMouseButton/SetMousePosition) is released over it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUI
    {
        internal static void BeginOnGUI() { }
        internal static void EndFrame() { }

        // GUI coordinates run from the top-left corner; the mouse position from the bottom-left.
        internal static Vector2 GuiMouse { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }

        internal static bool Clicked(Rect position)
        {
            return Input.GetMouseButtonUp(0) && position.Contains(GuiMouse);
        }

        public static bool Button(Rect position, string text) { return Clicked(position); }
    }
}

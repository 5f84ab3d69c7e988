// Stand-in for the Unity player (not part of this project): the screen, printed as text. It walks the
// engine's scene graph: each active object holding a component derived from the game's WndBase is an
// open window (printed with its type, name, world position, size and the screen point to tap it, through the
// UI camera it lies under, else the camera of highest depth drawing its layer), and
// under it the enabled NGUI widgets of its own objects: a UILabel's text, a UISprite's sprite and atlas.
// The game's and the UI's classes are found by name, so the host needs neither at compile time.
using System;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Host
{
	public static class ScreenPrinter
	{
		public static void Print(TextWriter output, int frame)
		{
			output.WriteLine("== screen after frame " + frame + ", scene " + Engine.ActiveSceneName + ", " + Screen.width + "x" + Screen.height);
			foreach (Object o in Object.FindObjectsOfType(typeof(GameObject)))
			{
				GameObject go = (GameObject)o;
				if (go.transform.parent == null) Walk(output, go, 0, false);
			}
			output.WriteLine("== end of screen");
		}

		static void Walk(TextWriter output, GameObject go, int depth, bool inWindow)
		{
			if (!go.activeInHierarchy) return;
			Component wnd = Window(go);
			if (wnd != null)
			{
				output.WriteLine(Indent(depth) + Describe(wnd));
				depth++;
				inWindow = true;
			}
			if (inWindow)
			{
				foreach (Component c in go.GetComponents(typeof(Component)))
				{
					Behaviour b = c as Behaviour;
					if (b == null || !b.enabled) continue;
					if (IsA(c.GetType(), "UILabel"))
					{
						string text = Get(c, "text") as string;
						if (!string.IsNullOrEmpty(text)) output.WriteLine(Indent(depth) + "label \"" + text.Replace("\n", "\\n") + "\"");
					}
					else if (IsA(c.GetType(), "UISprite"))
					{
						string sprite = Get(c, "spriteName") as string;
						Object atlas = Get(c, "atlas") as Object;
						if (!string.IsNullOrEmpty(sprite)) output.WriteLine(Indent(depth) + "sprite " + sprite + (atlas != null ? " (" + atlas.name + ")" : ""));
					}
				}
			}
			for (int i = 0; i < go.transform.childCount; i++) Walk(output, go.transform.GetChild(i).gameObject, depth, inWindow);
		}

		static Component Window(GameObject go)
		{
			foreach (Component c in go.GetComponents(typeof(Component)))
				if (c != null && IsA(c.GetType(), "WndBase")) return c;
			return null;
		}

		static string Describe(Component wnd)
		{
			StringBuilder sb = new StringBuilder();
			Vector3 p = wnd.transform.position;
			sb.Append("[" + wnd.GetType().Name + "] " + wnd.gameObject.name);
			sb.Append("  pos (" + Program.Num(p.x) + ", " + Program.Num(p.y) + ", " + Program.Num(p.z) + ")");
			object size = Get(wnd, "INIT_SIZE");
			if (size is Vector2) sb.Append("  size " + Program.Num(((Vector2)size).x) + "x" + Program.Num(((Vector2)size).y));

			// the point to tap: the middle of the window's own colliders (else its position), on the screen
			Bounds area = new Bounds(p, Vector3.zero);
			bool any = false;
			Colliders(wnd.gameObject, true, ref area, ref any);
			Camera cam = wnd.GetComponentInParent<Camera>();
			if (cam == null || !cam.enabled) cam = CameraFor(wnd.gameObject.layer);
			if (cam != null)
			{
				Vector3 s = cam.WorldToScreenPoint(area.center);
				sb.Append((any ? "  tap " : "  at ") + Mathf.RoundToInt(s.x) + "," + Mathf.RoundToInt(s.y));
			}
			return sb.ToString();
		}

		static void Colliders(GameObject go, bool top, ref Bounds area, ref bool any)
		{
			if (!go.activeInHierarchy || (!top && Window(go) != null)) return;
			foreach (Component c in go.GetComponents(typeof(Collider)))
			{
				Collider col = (Collider)c;
				if (!col.enabled) continue;
				if (any) area.Encapsulate(col.bounds);
				else { area = col.bounds; any = true; }
			}
			for (int i = 0; i < go.transform.childCount; i++) Colliders(go.transform.GetChild(i).gameObject, false, ref area, ref any);
		}

		/// <summary>The enabled camera of highest depth that draws the layer.</summary>
		static Camera CameraFor(int layer)
		{
			Camera best = null;
			foreach (Object o in Object.FindObjectsOfType(typeof(Camera)))
			{
				Camera cam = (Camera)o;
				if (!cam.enabled || (cam.cullingMask & (1 << layer)) == 0) continue;
				if (best == null || cam.depth > best.depth) best = cam;
			}
			return best;
		}

		static bool IsA(Type t, string name)
		{
			for (; t != null; t = t.BaseType)
				if (t.Name == name) return true;
			return false;
		}

		static object Get(object target, string property)
		{
			PropertyInfo pi = target.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.Instance);
			if (pi == null) return null;
			try { return pi.GetValue(target, null); }
			catch (TargetInvocationException) { return null; }
		}

		static string Indent(int depth)
		{
			return new string(' ', depth * 2);
		}
	}
}

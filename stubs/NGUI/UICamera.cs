// Stand-in for the NGUI UI library: the UI's input. Each frame it reads the engine's Input (touches,
// else the mouse), finds the collider under each pointer among the objects on the layers of a UI
// camera's eventReceiverMask (cameras of higher depth first, of one depth the last enabled, the collider nearest the camera
// winning, or of those at one distance the one drawn above), and sends the UI events to that object as messages: OnHover(bool), OnPress(bool),
// OnSelect(bool), OnDrag(Vector2 delta), OnDrop(GameObject), OnClick(), OnDoubleClick(), and
// OnInput(string) with the typed text to the selected object.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	/// <summary>State of one pointer: the mouse or one finger.</summary>
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
		public float clickTime;
		public bool clickNotification;
		public bool dragStarted;
		public bool started;
	}

	const float MOUSE_DRAG_THRESHOLD = 4f;
	const float MOUSE_CLICK_THRESHOLD = 10f;
	const float TOUCH_DRAG_THRESHOLD = 40f;
	const float TOUCH_CLICK_THRESHOLD = 40f;
	const float DOUBLE_CLICK_TIME = 0.25f;

	static List<UICamera> mList = new List<UICamera>();
	static MouseOrTouch mMouse = new MouseOrTouch();
	static Dictionary<int, MouseOrTouch> mTouches = new Dictionary<int, MouseOrTouch>();
	static GameObject mSel;

	/// <summary>The UI camera whose view the event being sent was found in.</summary>
	public static UICamera current;
	/// <summary>The pointer whose event is being sent.</summary>
	public static MouseOrTouch currentTouch;
	/// <summary>Where the last pointer test hit: point is the pointer's place in the world.</summary>
	public static RaycastHit lastHit;
	/// <summary>The object under the mouse.</summary>
	public static GameObject hoveredObject;

	/// <summary>Only objects on these layers receive events through this camera.</summary>
	public LayerMask eventReceiverMask = -1;
	public KeyCode submitKey0 = KeyCode.Return;
	public KeyCode submitKey1 = KeyCode.None;

	Camera mCam;

	public Camera cachedCamera
	{
		get { if (mCam == null) mCam = GetComponent<Camera>(); return mCam; }
	}

	/// <summary>The object that gets typed text; changing it sends OnSelect(false) and OnSelect(true).</summary>
	public static GameObject selectedObject
	{
		get { return mSel; }
		set
		{
			if (mSel == value) return;
			GameObject old = mSel;
			mSel = value;
			Notify(old, "OnSelect", false);
			Notify(mSel, "OnSelect", true);
		}
	}

	void OnEnable()
	{
		if (!mList.Contains(this)) mList.Add(this);
	}

	void OnDisable()
	{
		mList.Remove(this);
	}

	void Update()
	{
		// One camera reads the input for all of them each frame.
		mList.RemoveAll(c => c == null);
		if (mList.Count == 0 || mList[0] != this) return;

		current = this;
		if (Input.touchCount > 0)
		{
			ProcessTouches();
		}
		else
		{
			ProcessMouse();
		}

		if (mSel != null)
		{
			string input = Input.inputString;
			if (!string.IsNullOrEmpty(input))
			{
				current = this;
				Notify(mSel, "OnInput", input);
			}
		}
	}

	void ProcessMouse()
	{
		Vector2 pos = Input.mousePosition;
		mMouse.delta = mMouse.started ? pos - mMouse.pos : Vector2.zero;
		mMouse.pos = pos;
		mMouse.started = true;
		mMouse.current = Raycast(pos);

		currentTouch = mMouse;

		bool pressed = Input.GetMouseButtonDown(0);
		bool unpressed = Input.GetMouseButtonUp(0);

		// The hover moves only while no button holds a press.
		if (mMouse.pressed == null && hoveredObject != mMouse.current)
		{
			GameObject old = hoveredObject;
			hoveredObject = mMouse.current;
			Notify(old, "OnHover", false);
			Notify(hoveredObject, "OnHover", true);
		}

		ProcessTouch(mMouse, pressed, unpressed, MOUSE_DRAG_THRESHOLD, MOUSE_CLICK_THRESHOLD);

		if (unpressed && hoveredObject != mMouse.current)
		{
			GameObject old = hoveredObject;
			hoveredObject = mMouse.current;
			Notify(old, "OnHover", false);
			Notify(hoveredObject, "OnHover", true);
		}
		currentTouch = null;
	}

	void ProcessTouches()
	{
		for (int i = 0; i < Input.touchCount; ++i)
		{
			Touch t = Input.GetTouch(i);
			MouseOrTouch mt;
			if (!mTouches.TryGetValue(t.fingerId, out mt))
			{
				mt = new MouseOrTouch();
				mt.pos = t.position;
				mTouches.Add(t.fingerId, mt);
			}

			mt.delta = t.position - mt.pos;
			mt.pos = t.position;
			mt.current = Raycast(t.position);

			bool pressed = (t.phase == TouchPhase.Began);
			bool unpressed = (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);

			currentTouch = mt;
			ProcessTouch(mt, pressed, unpressed, TOUCH_DRAG_THRESHOLD, TOUCH_CLICK_THRESHOLD);
			currentTouch = null;

			if (unpressed) mTouches.Remove(t.fingerId);
		}
	}

	static void ProcessTouch(MouseOrTouch t, bool pressed, bool unpressed, float drag, float click)
	{
		if (pressed)
		{
			t.pressed = t.current;
			t.dragStarted = false;
			t.clickNotification = true;
			t.totalDelta = Vector2.zero;
			Notify(t.pressed, "OnPress", true);
			selectedObject = t.pressed;
		}
		else if (t.pressed != null && t.delta != Vector2.zero)
		{
			t.totalDelta += t.delta;
			float moved = t.totalDelta.magnitude;
			if (!t.dragStarted && moved > drag) t.dragStarted = true;
			if (moved > click) t.clickNotification = false;
			if (t.dragStarted) Notify(t.pressed, "OnDrag", t.delta);
		}

		if (unpressed)
		{
			if (t.pressed != null)
			{
				Notify(t.pressed, "OnPress", false);

				if (t.pressed == t.current)
				{
					if (t.clickNotification)
					{
						float time = Time.realtimeSinceStartup;
						Notify(t.pressed, "OnClick", null);
						if (t.clickTime + DOUBLE_CLICK_TIME > time)
						{
							Notify(t.pressed, "OnDoubleClick", null);
						}
						t.clickTime = time;
					}
				}
				else if (t.dragStarted && t.current != null)
				{
					Notify(t.current, "OnDrop", t.pressed);
				}
			}
			t.pressed = null;
			t.dragStarted = false;
		}
	}

	/// <summary>Sends the event to the object, if there is one and it is active.</summary>
	static void Notify(GameObject go, string funcName, object obj)
	{
		if (go == null || !go.activeInHierarchy) return;
		go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// The receiving object under the screen point, or null: the nearest collider the ray from the
	/// point hits, on the layers of the camera's eventReceiverMask. Of colliders at the same
	/// distance, the one drawn above the others wins. Sets current to the camera it was found
	/// through and lastHit to the hit.
	/// </summary>
	static GameObject Raycast(Vector2 screen)
	{
		// Of cameras at one depth, the one enabled last (a sub UI opened over another) comes first.
		List<UICamera> cams = new List<UICamera>(mList);
		cams.Reverse();
		cams = cams.OrderByDescending(c => c.cachedCamera.depth).ToList();

		foreach (UICamera uc in cams)
		{
			Camera cam = uc.cachedCamera;
			if (cam == null || !cam.enabled || !uc.gameObject.activeInHierarchy) continue;

			Vector3 v = cam.ScreenToViewportPoint(screen);
			if (v.x < 0f || v.y < 0f || v.x > 1f || v.y > 1f) continue;

			Ray ray = cam.ScreenPointToRay(screen);
			float dist = cam.farClipPlane - cam.nearClipPlane;
			RaycastHit[] hits = Physics.RaycastAll(ray, dist, uc.eventReceiverMask);
			if (hits.Length == 0) continue;

			RaycastHit best = hits[0];
			for (int i = 1; i < hits.Length && hits[i].distance - hits[0].distance < 1e-4f; ++i)
			{
				if (DrawnAbove(hits[i].collider.transform, best.collider.transform)) best = hits[i];
			}

			lastHit = best;
			current = uc;
			return best.collider.gameObject;
		}
		return null;
	}

	/// <summary>
	/// True when a is drawn above b: its widget has the greater depth, or at equal depth it comes
	/// later in the hierarchy (a child after its parent, a later sibling after an earlier one).
	/// </summary>
	static bool DrawnAbove(Transform a, Transform b)
	{
		int da = WidgetDepth(a), db = WidgetDepth(b);
		if (da != db) return da > db;

		List<int> pa = HierarchyPath(a), pb = HierarchyPath(b);
		for (int i = 0; i < pa.Count && i < pb.Count; ++i)
		{
			if (pa[i] != pb[i]) return pa[i] > pb[i];
		}
		return pa.Count > pb.Count;
	}

	static int WidgetDepth(Transform t)
	{
		UIWidget w = t.GetComponent<UIWidget>();
		return (w != null) ? w.depth : 0;
	}

	static List<int> HierarchyPath(Transform t)
	{
		List<int> path = new List<int>();
		for (; t != null; t = t.parent) path.Insert(0, t.GetSiblingIndex());
		return path;
	}
}

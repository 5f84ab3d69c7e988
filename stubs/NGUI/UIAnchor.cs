// Stand-in for the NGUI UI library: keeps its object at a point of a camera's view, a side of the
// view moved by relativeOffset (a fraction of the view's width and height).
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	public enum Side
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	/// <summary>The camera whose view the anchor follows; the nearest camera above it when unset.</summary>
	public Camera uiCamera;
	public Side side = Side.Center;
	public Vector2 relativeOffset = Vector2.zero;

	void Update()
	{
		if (uiCamera == null) uiCamera = FindCamera(transform.parent);
		if (uiCamera == null) return;

		// The anchor keeps its own distance from the camera.
		Vector2 v = SidePoint(side) + relativeOffset;
		Vector3 pos = transform.position;
		float depth = uiCamera.WorldToViewportPoint(pos).z;
		Vector3 world = uiCamera.ViewportToWorldPoint(new Vector3(v.x, v.y, depth));
		if (world != pos) transform.position = world;
	}

	static Camera FindCamera(Transform t)
	{
		for (; t != null; t = t.parent)
		{
			Camera cam = t.GetComponent<Camera>();
			if (cam != null) return cam;
		}
		return null;
	}

	/// <summary>The side as a point of the view, (0,0) bottom left to (1,1) top right.</summary>
	static Vector2 SidePoint(Side s)
	{
		switch (s)
		{
			case Side.TopLeft: return new Vector2(0f, 1f);
			case Side.Top: return new Vector2(0.5f, 1f);
			case Side.TopRight: return new Vector2(1f, 1f);
			case Side.Left: return new Vector2(0f, 0.5f);
			case Side.Right: return new Vector2(1f, 0.5f);
			case Side.BottomLeft: return new Vector2(0f, 0f);
			case Side.Bottom: return new Vector2(0.5f, 0f);
			case Side.BottomRight: return new Vector2(1f, 0f);
			default: return new Vector2(0.5f, 0.5f);
		}
	}
}

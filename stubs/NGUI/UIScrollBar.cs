// Stand-in for the NGUI UI library: a scroll bar. The foreground (the thumb, barSize of the
// background's length) sits at scrollValue (0 to 1) along the background; a press on the background
// centres the thumb there and a drag moves it. Background and foreground (its children "Background"
// and "Foreground" when unset) are drawn from their left (horizontal) or top (vertical) edge.
// onChange is called whenever scrollValue changes.
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
	public enum Direction
	{
		Horizontal,
		Vertical,
	}

	public delegate void OnScrollBarChange(UIScrollBar sb);

	public Transform background;
	public Transform foreground;
	public Direction direction = Direction.Horizontal;
	public OnScrollBarChange onChange;

	float mValue = 0f;
	float mSize = 1f;

	public float scrollValue
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v) return;
			mValue = v;
			UpdateForeground();
			if (onChange != null) onChange(this);
		}
	}

	/// <summary>Length of the thumb as a fraction (0 to 1) of the background's length.</summary>
	public float barSize
	{
		get { return mSize; }
		set
		{
			mSize = Mathf.Clamp01(value);
			UpdateForeground();
		}
	}

	void Awake()
	{
		if (background == null) background = transform.Find("Background");
		if (foreground == null) foreground = transform.Find("Foreground");

		// The events reach the bar through listeners on its parts (on itself when it has none).
		if (background == null && foreground == null)
		{
			UIEventListener self = UIEventListener.Get(gameObject);
			self.onPress += OnPressBackground;
			self.onDrag += OnDragForeground;
			return;
		}
		if (background != null)
		{
			UIEventListener bg = UIEventListener.Get(background.gameObject);
			bg.onPress += OnPressBackground;
			bg.onDrag += OnDragForeground;
		}
		if (foreground != null)
		{
			UIEventListener.Get(foreground.gameObject).onDrag += OnDragForeground;
		}
	}

	void UpdateForeground()
	{
		if (background == null || foreground == null) return;

		Vector3 bgPos = background.localPosition;
		Vector3 bgScale = background.localScale;
		Vector3 pos = foreground.localPosition;
		Vector3 scale = foreground.localScale;

		if (direction == Direction.Horizontal)
		{
			scale.x = bgScale.x * mSize;
			pos.x = bgPos.x + bgScale.x * (1f - mSize) * mValue;
		}
		else
		{
			scale.y = bgScale.y * mSize;
			pos.y = bgPos.y - bgScale.y * (1f - mSize) * mValue;
		}
		foreground.localScale = scale;
		foreground.localPosition = pos;
	}

	Transform Track()
	{
		return (background != null) ? background : transform;
	}

	/// <summary>Where the world point lies along the track, 0 at its start and 1 at its end.</summary>
	float Fraction(Vector3 world)
	{
		Transform track = Track();
		Vector3 local = track.InverseTransformPoint(world);
		BoxCollider box = track.GetComponent<BoxCollider>();
		Vector3 center = (box != null) ? box.center : Vector3.zero;
		Vector3 size = (box != null) ? box.size : Vector3.one;

		if (direction == Direction.Horizontal)
		{
			return (size.x != 0f) ? (local.x - (center.x - size.x * 0.5f)) / size.x : 0f;
		}
		return (size.y != 0f) ? ((center.y + size.y * 0.5f) - local.y) / size.y : 0f;
	}

	/// <summary>Length of the track on the screen, in pixels.</summary>
	float TrackPixels()
	{
		UICamera uc = UICamera.current;
		if (uc == null || uc.cachedCamera == null) return 0f;

		Transform track = Track();
		BoxCollider box = track.GetComponent<BoxCollider>();
		Vector3 size = (box != null) ? box.size : Vector3.one;
		Vector3 a = track.TransformPoint(Vector3.zero);
		Vector3 b = track.TransformPoint((direction == Direction.Horizontal) ? new Vector3(size.x, 0f, 0f) : new Vector3(0f, size.y, 0f));
		Camera cam = uc.cachedCamera;
		Vector3 sa = cam.WorldToScreenPoint(a);
		Vector3 sb = cam.WorldToScreenPoint(b);
		return new Vector2(sb.x - sa.x, sb.y - sa.y).magnitude;
	}

	void OnPressBackground(GameObject go, bool isPressed)
	{
		if (!isPressed || go == (foreground != null ? foreground.gameObject : null)) return;
		if (mSize >= 1f) return;

		float f = Fraction(UICamera.lastHit.point);
		scrollValue = (f - mSize * 0.5f) / (1f - mSize);
	}

	void OnDragForeground(GameObject go, Vector2 delta)
	{
		if (mSize >= 1f) return;

		float px = TrackPixels();
		if (px <= 0f) return;

		float move = (direction == Direction.Horizontal) ? delta.x : -delta.y;
		scrollValue = mValue + move / px / (1f - mSize);
	}
}

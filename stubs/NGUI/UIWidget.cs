// Stand-in for the NGUI UI library: base of every drawn element (sprite, label). It keeps what the
// game sets (colour, alpha, depth, pivot, material) so a run can read what a window shows; the
// element's size is its transform's local scale, as the game sizes its widgets.
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public enum Pivot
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

	protected Color mColor = Color.white;
	protected Pivot mPivot = Pivot.Center;
	protected int mDepth = 0;
	protected Material mMat;
	Transform mTrans;

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	public float alpha
	{
		get { return mColor.a; }
		set { Color c = mColor; c.a = value; mColor = c; }
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	public Pivot pivot
	{
		get { return mPivot; }
		set { mPivot = value; }
	}

	public virtual Material material
	{
		get { return mMat; }
		set { mMat = value; }
	}

	public Transform cachedTransform
	{
		get { if (mTrans == null) mTrans = transform; return mTrans; }
	}

	/// <summary>
	/// Called after the widget is moved in the hierarchy. This stand-in draws nothing and caches no
	/// parent panel, so there is nothing to refresh.
	/// </summary>
	public void CheckParent()
	{
	}
}

// Stand-in for the NGUI UI library: moves the button's target (its own transform when unset) by
// the hover or pressed offset while the pointer is over or presses it. Only acts while enabled.
using UnityEngine;

public class UIButtonOffset : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 hover = Vector3.zero;
	public Vector3 pressed = Vector3.zero;

	Vector3 mPos;
	bool mStarted;
	bool mHover;

	void Start()
	{
		if (tweenTarget == null) tweenTarget = transform;
		mPos = tweenTarget.localPosition;
		mStarted = true;
	}

	void OnPress(bool isPressed)
	{
		if (!enabled) return;
		if (!mStarted) Start();
		tweenTarget.localPosition = isPressed ? mPos + pressed : (mHover ? mPos + hover : mPos);
	}

	void OnHover(bool isOver)
	{
		if (!enabled) return;
		if (!mStarted) Start();
		mHover = isOver;
		tweenTarget.localPosition = isOver ? mPos + hover : mPos;
	}

	void OnDisable()
	{
		if (mStarted && tweenTarget != null) tweenTarget.localPosition = mPos;
		mHover = false;
	}
}

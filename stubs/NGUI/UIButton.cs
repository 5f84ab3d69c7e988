// Stand-in for the NGUI UI library: a button that tints its target widget (the first widget on or
// under its object when unset) with defaultColor.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public UIWidget tweenTarget;

	Color mDefaultColor = Color.white;

	/// <summary>Colour of the button's target widget.</summary>
	public Color defaultColor
	{
		get { return mDefaultColor; }
		set
		{
			mDefaultColor = value;
			if (tweenTarget == null) tweenTarget = GetComponentInChildren<UIWidget>();
			if (tweenTarget != null) tweenTarget.color = value;
		}
	}
}

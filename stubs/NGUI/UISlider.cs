// Stand-in for the NGUI UI library: a bar whose foreground (its child "Foreground" when unset) is
// sliderValue (0 to 1) of fullSize wide.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public Transform foreground;
	/// <summary>Size of the foreground at value 1, in the foreground's local scale.</summary>
	public Vector2 fullSize = Vector2.zero;

	float mValue = 1f;

	public float sliderValue
	{
		get { return mValue; }
		set
		{
			mValue = Mathf.Clamp01(value);
			if (foreground == null) foreground = transform.Find("Foreground");
			if (foreground != null)
			{
				foreground.localScale = new Vector3(fullSize.x * mValue, fullSize.y, foreground.localScale.z);
			}
		}
	}
}

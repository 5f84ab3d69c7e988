// Stand-in for the NGUI UI library: the root of a UI tree. It scales itself so that activeHeight
// pixels of the UI fill the height seen by an orthographic camera of size 1 under it.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	/// <summary>True: one UI pixel is one screen pixel. False: manualHeight UI pixels fill the screen height.</summary>
	public bool automatic = true;
	public int manualHeight = 800;

	/// <summary>UI pixels shown over the screen's height.</summary>
	public int activeHeight
	{
		get
		{
			int h = automatic ? Screen.height : manualHeight;
			return (h > 0) ? h : 1;
		}
	}

	void Start()
	{
		UpdateScale();
	}

	void Update()
	{
		UpdateScale();
	}

	void UpdateScale()
	{
		float s = 2f / activeHeight;
		Vector3 ls = transform.localScale;
		if (ls.x != s || ls.y != s || ls.z != s)
		{
			transform.localScale = new Vector3(s, s, s);
		}
	}
}

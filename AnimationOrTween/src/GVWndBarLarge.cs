/*
 * A bar window that sets its minimum padding to 8 pixels, as a fraction of its width, before the
 * base bar setup runs.
 */
using UnityEngine;

public class GVWndBarLarge : WndBar
{
	private void Start() {
	}
	
	private void Update() {
		base.Update();
	}
	
	public override void OnCreate()
    {
        m_fMinPad = 8.0f / m_infoInit.WIDTH;
        base.OnCreate();
    }

    public static GVWndBarLarge CreateFunc(InfoWnd _info)
    {
        return MgrWnd.CreateWindow<GVWndBarLarge>(_info);
    }
}

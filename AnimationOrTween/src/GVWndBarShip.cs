/*
 * A bar window with no behavior of its own beyond the base bar, created through the window
 * manager.
 */
using UnityEngine;

public class GVWndBarShip : WndBar
{
	private void Start() {
	}
	
	private void Update() {
		base.Update();
	}
	
	public override void OnCreate()
    {
        base.OnCreate();
    }

    public static GVWndBarShip CreateFunc(InfoWnd _info)
    {
        return MgrWnd.CreateWindow<GVWndBarShip>(_info);
    }
}

/*
 * Declares a fixed 100 by 100 preview child; its constructor and Unity and OnCreate hooks only
 * forward to ChildBase.
 */
using UnityEngine;

public class GVChildDockyardEnhancePreview : ChildBase {
	// ==================================================
	//		PUBLIC
	// ==================================================
	public GVChildDockyardEnhancePreview() {}

	// ==================================================
	//		PROTECTED
	// ==================================================
	//Start
	void Start () { base.Start();	}
	// Update is called once per frame
	void Update () { base.Update(); }

	// OnCreate
	public override void OnCreate() { base.OnCreate(); }
	
	// 画面の幅を得る
	public static new int CalcWidth(){
		// The static CalcWidth and CalcHeight use new to hide ChildBase's versions, so callers get
		// 100 only when they call through this type.
		return 100;
	}
	// 画面の高さを得る
	public static new int CalcHeight(){
		return 100;
	}
}

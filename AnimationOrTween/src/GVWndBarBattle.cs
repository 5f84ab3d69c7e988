using UnityEngine;

/// <summary>
/// 戦闘ボタン バー
/// </summary>
public class GVWndBarBattle : WndBar {
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start (  ) 
	{
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update (  ) 
	{
		// Calls the base Update so the bar behavior keeps running, because this method hides the
		// base one.
		base.Update (  );
	}
	
	//==============================================
	// ウィンドウ処理
	//==============================================
	/// <summary>
	/// Raises the create event.
	/// </summary>
	public override void OnCreate (  ) 
	{             
		// Adds nothing to the base setup, and exists so that it has a point where it can be
		// extended.
		base.OnCreate (  );
	} 
	
	/// <summary>
	/// Creates the func.
	/// </summary>
	/// <returns>The func.</returns>
	/// <param name="_info">Info.</param>
	public static GVWndBarBattle CreateFunc( InfoWnd _info )
	{
		// The window manager creates the window, so it is not built directly with new.
		return MgrWnd.CreateWindow< GVWndBarBattle >( _info );
	}
}

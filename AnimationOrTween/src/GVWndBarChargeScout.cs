using UnityEngine;

/// <summary>
/// 旗艦選択 臨時旗艦ボタン
/// </summary>
public class GVWndBarChargeScout : WndBar {
	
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
		// Must be set before base.OnCreate so that the base setup sees the charge scout flag.
		m_bChargeScout = true;
		base.OnCreate (  );
	} 
	
	/// <summary>
	/// Creates the func.
	/// </summary>
	/// <returns>The func.</returns>
	/// <param name="_info">Info.</param>
	public static GVWndBarChargeScout CreateFunc( InfoWnd _info )
	{
		// The window manager creates the window, so it is not built directly with new.
		return MgrWnd.CreateWindow< GVWndBarChargeScout >( _info );
	}
}

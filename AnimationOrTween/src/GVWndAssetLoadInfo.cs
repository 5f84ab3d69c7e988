/*
 * Shows a fixed 424x100 window with one label at 96,34 that holds a fixed status text, built in
 * OnCreate before the base call.
 */
using UnityEngine;

/// <summary>
/// アセットのロードが遅延した時に表示する画面を作成
/// モーダルを作成する時に使うウィンドウを有効にさせておくパーツだけを作成
/// </summary>
public class GVWndAssetLoadInfo : WndBase
{
	public GVWndAssetLoadInfo ()
	{
	}

	// ----- 定数 -----
	private int ID_LBL_TITLE = MgrWnd.GetNewWindowID ();	

	public void Start ()
	{
		//親：自身
		base.Start ();
	}
	
	public void Update ()
	{
		base.Update ();
	}
	
	public override void OnCreate ()
	{
		// ラベル
		string LBL_TITLE = "正在加載資源，請稍候...";
		InfoWndLbl lbl_title_info = new InfoWndLbl (ID_LBL_TITLE, LBL_TITLE, DefsCol.UI, 96, 34, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl (lbl_title_info);
		
		// 親処理呼び出し
		base.OnCreate ();
	}

	public static int CalcWidth ()
	{
		return 424;
	}
	public static int CalcHeight ()
	{
		return 100;
	}
}

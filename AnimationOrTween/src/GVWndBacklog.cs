/*
 * Modal that lists the app's backlog entries in a four-row child list with a return button that
 * closes it. OpenBacklogModeal is the static entry point: it destroys any window with ID 22, opens
 * this class as a modal under that ID and sets window 2, if present, to alpha 0.7. OnCreate copies
 * MgrGVApp.BACKLOG into numbered GVSPItemBackLog items for the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndBackLog : WndBase
{
	private int ID_CHILD_LIST = MgrWnd.GetNewWindowID ();
	private int ID_BTN_RETURN = MgrWnd.GetNewWindowID ();

	//==========================================
	// public

	public GVWndBackLog ()
	{
	}

	public void Start ()
	{
		//親：自身
		base.Start ();
	}

	public void Update ()
	{
		base.Update ();
	}

	//==========================================
	// override : WndBase
	
	public override void OnCreate ()
	{
		// 戻るボタン作成
		InfoWnd info_btn_back = new InfoWnd( ID_BTN_RETURN, 792, 534, 0, 0, this);
		string message = MgrGVFix.GetMes (E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		info_btn_back.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, message );
		GVWndComBtn.CreateFunc(info_btn_back);

		// バックログリストの作成
		List<GVSPItemBackLog> list_item = new List<GVSPItemBackLog> ();
		// Entries are numbered from 1 in MgrGVApp.BACKLOG order.
		int nBacklogNum = MgrGVApp.BACKLOG.Count;
		for(int i = 0; i < nBacklogNum; i++){
			S_INFO_BACKLOG back_log = MgrGVApp.BACKLOG [i];

			GVSPItemBackLog item = new GVSPItemBackLog (i+1, back_log.NAME, back_log.MES);
			list_item.Add (item);
		}

		// 1ページの表示行数は4行とする。
		int child_w = GVChildListBackLog.CalcWidth ();
		// The list shows four rows per page; the same 4 goes into GVSPListBackLog.
		int child_h = GVChildListBackLog.CalcHeight (4);
		GVChildListBackLog info_list = MgrWnd.CreateWindow <GVChildListBackLog> (new InfoWnd (
				ID_CHILD_LIST, 
				221, 
				34, 
				child_w, 
				child_h, 
				this){ PARAM = new GVSPListBackLog (4, list_item.Count, list_item)});

		// バックログが4件を超える場合はスクロールボタンのROLDを1にして一行スクロールできるように対応
		if (nBacklogNum > 4) {
			info_list.SetScroll (1.0f);
		}

		RegCommand (ID_BTN_RETURN, FUNC_BTN_RETURN);

		// 親処理呼び出し
		base.OnCreate ();
	}
	
	/// <summary>
	/// `new` hides the base class's static CalcWidth and CalcHeight; the size is fixed at 960x600.
	/// </summary>
	public static new int CalcWidth ()
	{
		return 960;
	}
	public static new int CalcHeight ()
	{
		return 600;
	}

	/// <summary>
	/// モーダル作成処理
	/// </summary>
	public static void OpenBacklogModeal (WndBase wndParent)
	{
		int width =  GVWndBackLog.CalcWidth ();
		int height = GVWndBackLog.CalcHeight ();

		// Destroying window 22 first lets a repeated open replace the earlier modal instead of
		// creating a second window with the same ID.
		MgrWnd.FindDestroy (22);

		// The sub-UI parameter covers the same 0,0 to width, height area as the modal itself.
		MgrWnd.CreateModal<GVWndBackLog>(new InfoWnd (
			22, 
			0, 
			0, 
			width, 
			height, 
			wndParent)
			{
			PARAM_SUBUI = new WndParamSubUI (
				0, 
				0, 
				width, 
				height, 
				wndParent)
			}, null, true);
		
		// This is a no-op when no window with ID 2 exists.
		WndBase wnd = MgrWnd.Find (2);
		if (wnd != null) {
			wnd.SetAlpha (0.7f);
		}
	}

	#region ===== ボタン処理 =====
	
	protected bool FUNC_BTN_RETURN (int _type, object _param)
	{
		if (_type == System.Convert.ToInt32 (E_COMMAND_TYPE.COMMAND)) {
			// モーダル削除
			MgrWnd.CloseModal (true);
			return true;
		}

		return false;
	}	
	#endregion
}

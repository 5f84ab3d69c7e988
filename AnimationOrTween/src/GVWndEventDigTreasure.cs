/*
 * Shows the outcome of a dig event on one window in two states: first the single dig result, then
 * a total result with a red tips line. OnCreate and Rebuild both run MakeLabels, MakeTreasureList
 * and MakeButtons, and each of them reads m_eState to choose its texts and the parameters for the
 * child treasure list. The confirm button's handler is the only place the state changes. From
 * DIG_RESULT it switches to TOTAL_RESULT and flags a rebuild, and from TOTAL_RESULT it requests
 * the port scene. The dig end data must be set as this window's parameter, or no treasure list is
 * built.
 */
using UnityEngine;

public class GVWndEventDigTreasure : WndBase 
{
	// ↑親ウインドウの原点からの座標

	// タイトル
	private const int X_TITLE		= 24;
	private const int X_TITLE_BACK	= 152;
	private const int Y_TITLE		= 23;
	private const int Y_TITLE_BACK	= Y_TITLE;
	private const int W_TITLE_BACK	= 600;
	private const int H_TITLE_BACK	= 23;
	// トレジャーリスト
	private const int X_TREASURE_LIST	= 25;
	private const int Y_TREASURE_LIST	= 61;
	// TIPS
	private const int X_TIPS = 24;
	private const int Y_TIPS = 363;
	// 確定ボタン
	private const int X_BTN_CONFIRM	= 610;
	private const int Y_BTN_CONFIRM	= 351;
	private const int W_BTN_CONFIRM	= 164;
	private const int H_BTN_CONFIRM	= 48;
	
	/// <summary>
	/// IDs are drawn once per instance, so Rebuild recreates the parts under the same IDs it
	/// destroys.
	/// </summary>
	private int ID_LBL_TITLE		= MgrWnd.GetNewWindowID();
	private int ID_BTN_CONFIRM		= MgrWnd.GetNewWindowID();
	private int ID_WND_SUBJECT_BACK	= MgrWnd.GetNewWindowID();
	private int ID_LBL_SUBJECT		= MgrWnd.GetNewWindowID();
	private int ID_CHILD_TREASURE	= MgrWnd.GetNewWindowID();
	private int ID_LBL_TIPS			= MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// ステート
	/// </summary>
	public enum E_STATE
	{
		DIG_RESULT,	// 発掘結果
		TOTAL_RESULT,	// 総合結果
	}
	// イベント自体のステート
	private E_STATE m_eState;

	//---------------------------------------------------
	public GVWndEventDigTreasure()
	{
	}

	//---------------------------------------------------
	public void Start()
	{
		base.Start();
	}
	
	//---------------------------------------------------
	public void Update()
	{
		base.Update();
	}

	//---------------------------------------------------
	public override void OnCreate()
	{
		// ラベル配置
		MakeLabels();
		// トレジャーリスト
		MakeTreasureList();
		// ボタン配置
		MakeButtons();
		base.OnCreate();
	}

	//---------------------------------------------------
	public override void Rebuild()
	{
		MakeLabels();
		MakeTreasureList();
		MakeButtons();
		base.Rebuild();
	}

	//---------------------------------------------------
	public static int CalcWidth()
	{
		return 807;
	}
	
	//---------------------------------------------------
	public static int CalcHeight()
	{
		return 415;
	}

	//---------------------------------------------------
	protected void MakeLabels()
	{
		MgrWnd.FindDestroy(ID_LBL_TITLE);
		
		// タイトル
		string title = string.Empty;
		// tips stays empty for DIG_RESULT and is only used when the tips label is created for
		// TOTAL_RESULT.
		string tips = string.Empty;
		switch (m_eState)
		{
		// 発掘結果
		case E_STATE.DIG_RESULT:
				title = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_RESULT);
			break;
		// 総合結果
		case E_STATE.TOTAL_RESULT:
				title = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_PROCESS_DIALOG_TITLE);
				tips = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG__TOPLIMIT_TIPS);
			break;
		}
		InfoWndLbl infoL1 = new InfoWndLbl(ID_LBL_TITLE, title, DefsCol.UI,
											X_TITLE, Y_TITLE,
											MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(infoL1);
		
		// 注意
		if (m_eState == E_STATE.TOTAL_RESULT)
		{
			InfoWndLbl infoL3 = new InfoWndLbl(ID_LBL_TIPS, tips, DefsCol.UI_RED,
											X_TIPS, Y_TIPS,
											MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(infoL3);
		}
		
		// サブジェクト下地
		MgrWnd.FindDestroy(ID_WND_SUBJECT_BACK);
		// The backing frame is created before the subject label because the label is parented to
		// the returned window wnd, at 0,0 in its coordinates.
		InfoWnd infoW = new InfoWnd(ID_WND_SUBJECT_BACK,
									MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD,
									X_TITLE_BACK, Y_TITLE_BACK,
									W_TITLE_BACK, H_TITLE_BACK, this);
		WndBase wnd = MgrWnd.CreateWindow<WndColNull>(infoW);
		
		// サブジェクト
		MgrWnd.FindDestroy(ID_LBL_SUBJECT);

		// The subject text comes from the player's dig-event data, not from this window's
		// parameter, so it does not depend on the state.
		string subjectStr = MgrGVPlayer.EVENT_DIG.GetSubjectStr();

		InfoWndLblC infoL = new InfoWndLblC(ID_LBL_SUBJECT, subjectStr, DefsCol.UI,
											0, 0, MgrSystem.FS_W14, wnd);
		MgrWnd.CreateLbl(infoL);
	}

	//---------------------------------------------------
	protected void MakeTreasureList()
	{
		// 情報取得
		S_RECV_EVENT_DIG_END_DATA recvData = GetParam<S_RECV_EVENT_DIG_END_DATA>();
		// Without dig end data the method returns before the destroy below, so any previous child
		// list stays in place.
		if (recvData == null) { return; }
	
		S_UT_EVENT_DIG_RESULT result = recvData.GET_EVENT_DIG_RESULT();

		// 一旦削除
		MgrWnd.FindDestroy(ID_CHILD_TREASURE);

		int x = X_TREASURE_LIST;
		int y = Y_TREASURE_LIST;
		int wc = GVChildEventDigTreasure.CalcWidth();
		int hc = GVChildEventDigTreasure.CalcHeight();
		
		GVCPEventDigTreasure param = null;
		
		// 施されている状態によって差異有り
		switch (m_eState)
		{
		// 発掘結果
		case E_STATE.DIG_RESULT:
				// Only the dig result passes the dug treasure ID and count; the total view passes
				// just its kind.
				param = new GVCPEventDigTreasure(GVCPEventDigTreasure.E_KIND.DIG_RESULT);
				param.SetResult(result.TREASURE_ID, result.TREASURE_NUM);
			break;
		// 総合結果
		case E_STATE.TOTAL_RESULT:
				param = new GVCPEventDigTreasure(GVCPEventDigTreasure.E_KIND.DIG_TOTAL);
			break; 
		}
		
		// The child's size comes from the child class itself, and it sits at a fixed offset of
		// 25,61 inside this window.
		InfoWnd info = new InfoWnd(ID_CHILD_TREASURE, x, y, wc, hc, this);
		info.PARAM = param;
		MgrWnd.CreateWindow<GVChildEventDigTreasure>(info);
	}
	
	//---------------------------------------------------
	protected void MakeButtons()
	{
		MgrWnd.FindDestroy(ID_BTN_CONFIRM);
		
		// 文言
		string text = string.Empty;
		switch (m_eState)
		{
		// 発掘結果
		case E_STATE.DIG_RESULT:
				text = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM);
			break;
		// 総合結果
		case E_STATE.TOTAL_RESULT:
				text = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE);
			break;
		}
		
		// 確定ボタン
		InfoWnd infoC = new InfoWnd(ID_BTN_CONFIRM, X_BTN_CONFIRM, Y_BTN_CONFIRM, 0, 0, this);
		GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, text);
		param.SetSize(W_BTN_CONFIRM, H_BTN_CONFIRM);
		infoC.PARAM = param;
		GVWndComBtn.CreateFunc(infoC);

		// コマンド
		RegCommand(ID_BTN_CONFIRM, new CmdTable(FUNC_BTN_CONFIRM));
	}

	//---------------------------------------------------
	protected bool FUNC_BTN_CONFIRM(int nType, object rParam)
	{
		switch (nType)
		{
		case (int)E_COMMAND_TYPE.COMMAND:		// タッチ解放
			{
				switch (m_eState)
				{
				// 発掘結果
				case E_STATE.DIG_RESULT:
						// In the dig result, confirm closes nothing: it moves to the total view,
						// and the invalidate flag has the window rebuilt with the new title, tips,
						// list and button text.
						m_eState = E_STATE.TOTAL_RESULT;
						m_bInvalidate = true;	// 再構築
					break;
				
				// 総合結果
				case E_STATE.TOTAL_RESULT:
						// A second press, in the total view, leaves the event by requesting the
						// port scene.
						MgrScene.SetNext((int)E_SYS_SCENE.PORT);
					break;
				}
				return true;
			}
		}

		// Other command types are reported as unhandled.
		return false;
	}

	//---------------------------------------------------
	protected bool FUNC_BTN_CLOSE(int nType, object rParam)
	{
		switch (nType)
		{
		case (int)E_COMMAND_TYPE.COMMAND:		// タッチ解放
			// Goes to the port scene on release, whatever the current state.
			MgrScene.SetNext((int)E_SYS_SCENE.PORT);
			return true;
		}
		return false;
	}
}

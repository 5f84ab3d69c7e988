/*
 * Main screen for obtaining key maps. It shows a list of key maps in the ENABLE_GET state, a chart
 * sprite for the selected one, and a receive button that is enabled only when that selection can
 * be obtained. Selecting a list row stores its ID and redraws the chart and button through
 * MakeKeyMap. Receiving sends KEYMAP_GET; the reply reloads the key map list, takes a window lock
 * and starts the GVProductChartGet effect. When a tracked effect window reports PRODUCT_END,
 * FUNC_WND_PRODUCT releases the lock, destroys the window and sets the invalidation flag, and
 * Rebuild redraws both the chart and the list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// キーマップ入手システムのメインウィンドウ.
/// </summary>
public class GVWndKeyMapGet : WndBase
{
	private const int X_WINDOW = 6;
	private const int X_LIST = 419;
	private const int X_INFO = 489;
	private const int X_RETURN = 264 + 500;
	private const int Y_RETURN = 398;

	private const int X_CHART = -256;
	private const int Y_CHART = -6;

	private const int Y_WINDOW = 114;
	private const int Y_LIST = 79;
	private const int Y_INFO = 18;

	private const int X_BTN = 789;
	private const int Y_BTN = 25;
	private const int W_BTN = 64 + 32;
	private const int H_BTN = 50;

	private const int X_LBL_SEAMAP = 419;
	private const int Y_LBL_SEAMAP = 51;

	private const int NUM_KEYMAP = 4;

	/// <summary>
	/// ID of the selected key map. It stays zero until a row is chosen and is sent as a byte in the
	/// KEYMAP_GET request.
	/// </summary>
	private int m_nSelectKeyMapID;

	private int ID_CHILD_QUEST_LIST = MgrWnd.GetNewWindowID();
	private int ID_BTN_RECEIVE = MgrWnd.GetNewWindowID();
	private int ID_BTN_RETURN = MgrWnd.GetNewWindowID();
	private int ID_SPR_CHART = MgrWnd.GetNewWindowID();
	private int ID_SPR_FOG = MgrWnd.GetNewWindowID();
	private int ID_PRODUCT_RECEIVE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Control IDs of effect windows whose PRODUCT_END is handled by FUNC_WND_PRODUCT; OnCreate
	/// adds PRODUCT_CHART_GET.
	/// </summary>
	private List<E_USER_CTRL> m_arFlashAll = new List<E_USER_CTRL>();

	public void Start()
	{
		//	親クラスのStart関数を実行
		base.Start();
	}

	public void Update()
	{
		//	親クラスのUpdate関数を実行
		base.Update();
	}

	public override void OnCreate()
	{
		// βボトム戻る
		MgrWnd.FindDestroy(ID_BTN_RETURN);
		var strReturn = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		var infoRtn = new InfoWnd(ID_BTN_RETURN, X_RETURN, Y_RETURN, 0, 0, this);
		infoRtn.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, strReturn, GVWPComBtnFlex.E_SIZE.SP);
		var gVWndComBtn = GVWndComBtn.CreateFunc(infoRtn);
		gVWndComBtn.ExpandColSize(1.0f, 1.5f);

		// βチャート
		var lbl_Seamap = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_CHART), DefsCol.UI, X_LBL_SEAMAP, Y_LBL_SEAMAP, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lbl_Seamap);

		// βボタン
		var infoBtn = new IWBtnBtn(ID_BTN_RECEIVE, 1, X_BTN, Y_BTN, W_BTN, H_BTN, this);
		infoBtn.PARAM = 0;		//   ボタン押された通知.
		infoBtn.TITLE = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_RECEIPT); // quest
		WndBase wndBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>(infoBtn);
		// The button starts disabled; MakeKeyMap enables it only for a selection in the ENABLE_GET
		// state.
		wndBtn.SetEnable(false, true);

		//	子ウィンドウコンテンツ生成
		MakeContents();

		RegCommand(ID_CHILD_QUEST_LIST, FUNC_CHILD_QUEST_LIST);
		RegCommand(ID_BTN_RETURN, FUNC_BTN_RETURN);
		RegCommand(ID_BTN_RECEIVE, FUNC_BTN_RECEIVE);
		RegCommand(ID_PRODUCT_RECEIVE, FUNC_WND_PRODUCT);

		// Registering each tracked control ID lets commands from a window with that ID reach
		// FUNC_WND_PRODUCT.
		m_arFlashAll.Add(E_USER_CTRL.PRODUCT_CHART_GET);
		for (int i = 0; i < m_arFlashAll.Count; i++)
		{
			RegCommand((int)m_arFlashAll[i], FUNC_WND_PRODUCT);
		}

		base.OnCreate();
	}

	public override void Rebuild()
	{
		// キーマップ表示を作り直し
		MakeKeyMap();

		//	子ウィンドウコンテンツ作り直し
		MakeContents();

		base.Rebuild();
	}

	public static int CalcWidth()
	{
		return 951;
	}

	public static int CalcHeight()
	{
		return 460;
	}

	public static GVWndKeyMapGet Create(int nID, WndBase wndParent, InfoWnd.E_OPEN_ANIME eAnime = InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA)
	{
		int nW = CalcWidth();
		int nH = CalcHeight();
		return MgrWnd.CreateWindow<GVWndKeyMapGet>(new InfoWnd(nID, X_WINDOW, Y_WINDOW, nW, nH, wndParent) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE, ANIME_TYPE = eAnime });
	}

	// キーマップ
	protected void MakeKeyMap()
	{
		// The chart and fog sprites are removed first, so every early return below leaves no chart
		// shown.
		MgrWnd.FindDestroy(ID_SPR_CHART);
		MgrWnd.FindDestroy(ID_SPR_FOG);

		var wBtn = MgrWnd.Find(ID_BTN_RECEIVE);
		// Nothing more happens if the receive button does not exist yet.
		if (wBtn == null)
		{
			return;
		}

		//   情報取得
		var info = MgrGVPlayer.KEYMAP_LIST.GetInfoFromID(m_nSelectKeyMapID);
		// A missing info entry or any state other than ENABLE_GET disables the button and leaves
		// the chart empty.
		if (info == null || info.STATE != E_KEYMAP_STATE.ENABLE_GET)
		{
			wBtn.SetEnable(false, true);
			return;
		}

		wBtn.SetEnable(true, true);
		
		//   マスターデータ
		var product = MgrGVFix.FindDataKeyMap(info.ID);
		if (product == null) { return; }

		//   チャート背景
		var chart = new IWChartSprC(ID_SPR_CHART, (int)product.SEAMAP_ID, 101, X_CHART, Y_CHART, (WndBase)this);
		MgrWnd.CreateSpr(chart);

	}
	// 子ウィンドウ生成
	protected void MakeContents()
	{
		MgrWnd.FindDestroy(ID_CHILD_QUEST_LIST);

		//   リスト作成Info
		var info = new InfoWnd(ID_CHILD_QUEST_LIST, X_LIST, Y_LIST, GVChildListKeyMap.CalcWidth(), GVChildListKeyMap.CalcHeight(NUM_KEYMAP), this);

		//   リスト用の中身
		var spList = new List<GVSPItemKeyMap>();


		//   キーマップリストから作成
		//   情報取得
		foreach (var nfo in MgrGVPlayer.KEYMAP_LIST.KEYMAP_ARRAY)
		{
			// Only ENABLE_GET key maps are listed, in KEYMAP_ARRAY order.
			if (nfo.STATE != E_KEYMAP_STATE.ENABLE_GET) { continue; }

			var sp2 = new GVSPItemKeyMap(nfo);
			spList.Add(sp2);
		}
		

		//   足りない項目は、空アイテムを追加
		for (int i = spList.Count; i < NUM_KEYMAP; i++)
		{
			var sp2 = new GVSPItemKeyMap(0);
			sp2.SetEnable(false);
			spList.Add(sp2);
		}

		info.PARAM = new GVSPListKeyMap(NUM_KEYMAP, spList.Count, spList);
		info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		
		MgrWnd.CreateWindow<GVChildListKeyMap>(info);
		
	}

	/// <summary>
	/// 関数[戻る]
	/// </summary>
	protected bool FUNC_BTN_RETURN(int _type,object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			PostCommand(ID, (int)E_COMMAND_TYPE.COMMAND, _param);
		}

		return false;
	}
	/// <summary>
	/// 子ウィンドウコマンド.
	/// </summary>
	protected bool FUNC_CHILD_QUEST_LIST(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.LIST_SELECT)
		{
			// The row ID arrives as text. Storing it and calling MakeKeyMap updates only the chart
			// and the button, not the list.
			int nID = int.Parse(_param.ToString());
			//   選択情報の更新
			m_nSelectKeyMapID = nID;

			MakeKeyMap();
		}

		return false;
	}
	/// <summary>
	/// ボタンコマンド.
	/// </summary>
	protected bool FUNC_BTN_RECEIVE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// 選択アイテム情報取得して送信.
			var sendInfo = new S_SEND_KEYMAP_GET_DATA();
			sendInfo.KEYMAP_ID = (byte)m_nSelectKeyMapID;

			// The callback is registered just before each send so the reply reaches
			// CB_KEYMAP_RECEIVE_S.
			MgrGVProtcol.RegCallBack(E_PROTO.KEYMAP_GET, CB_KEYMAP_RECEIVE_S, null);	// キーマップ取得
			MgrGVProtcol.Send(E_PROTO.KEYMAP_GET, sendInfo);
			return true;
		}

		return false;
	}
	/// <summary>
	/// キーマップ受け取り完了.
	/// </summary>
	/// <param name="_proto">_proto.</param>
	/// <param name="_param">_param.</param>
	protected bool CB_KEYMAP_RECEIVE_S(E_PROTO _proto, object _param)
	{
		var recieveInfo = _param as S_RECV_KEYMAP_GET_DATA;
		// The list is reloaded from the reply before the effect starts. The lock taken next is
		// released in FUNC_WND_PRODUCT.
		MgrGVPlayer.KEYMAP_LIST.Init(recieveInfo.GET_KEYMAP(), false);

		//  演出
		MgrWnd.LockAdd();
		GVProductChartGet.Emit(this);

		return true;
	}

	/// <summary>
	/// 演出フラグ
	/// </summary>
	protected bool FUNC_WND_PRODUCT(int _type, object _param)
	{
		// For each tracked ID that has a live window, the lock is released once, and the window is
		// destroyed unless it is PRODUCT_COMPLETE.
		if (_type == (int)GVProductBase.E_COM.PRODUCT_END)
		{
			for (int i = 0; i < m_arFlashAll.Count; i++)
			{
				var childWindow = MgrWnd.Find((int)m_arFlashAll[i]);
				if (childWindow != null)
				{
					MgrWnd.LockDel();
					// 演出後動作
					if (m_arFlashAll[i] != E_USER_CTRL.PRODUCT_COMPLETE)
					{
						childWindow.Destroy();
					}
				}
			}
			m_bInvalidate = true;
			return true;
		}
		return false;
	}
}

/*
 * Builds the screen where the player's fleet picks a homebase conquest target and sends the
 * request to the server. OnCreate places a sea chart centred on the window, plus a return button,
 * and routes the chart's point clicks into either a ruin confirm dialog or a city info dialog. The
 * clicked point is kept in m_nSelectPointID, which later dialogs and SendConquest read.
 * MgrWnd.LockAdd is called before each dialog and before each send, and the matching LockDel runs
 * in the dialog command handlers and in both protocol callbacks. A server success stores the
 * conquest data and posts UPDATED.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndHomeBaseDeptConquest : WndBase
{
	// いくつかのウィンドの定数定義 //
	public const int WIDTH_CHART = 528;
	public const int HEIGHT_CHART = 368;
	private const int CX_CHART = 292;
	private const int CY_CHART = 206;
	private const int WIN_SELECT_X = 255;
	private const int WIN_SELECT_Y = 24;
	private const int BTL_INFO_X = 0;
	private const int BTL_INFO_Y = 19;
	private const int X_BATTLE = 0;
	private const int Y_BATTLE = 32;
	private const int W_BATTLE = 480;
	private const int H_BATTLE = 282;
	private const int X_SYMBOL = 32;
	private const int Y_SYMBOL = 48;
	private const int X_RETURN = 22;
	private const int Y_RETURN = 9;
	private const int MARGIN_Y = 40;

	// コマンド一覧定義
	public enum E_COM : int
	{
		/// <summary>
		/// Values start at 22, so UPDATED is 23 and RETURN is 24, and they are posted under this
		/// window's ID.
		/// </summary>
		INVALID = 22,
		UPDATED,
		RETURN,
	}

	// エリアindex
	private int m_nIdentify;

	// 選択中の地点ID
	private int m_nSelectPointID;

	// チャート
	private int ID_CHILD_CHART = MgrWnd.GetNewWindowID();

	// 遺跡一覧へのボタン
	private int ID_WND_RUININFO = MgrWnd.GetNewWindowID();

	// 都市サブウィンドウ
	private int ID_WND_CITYINFO = MgrWnd.GetNewWindowID();

	// 遺跡一覧ウィンドウ
	private int ID_WND_RUIN_LIST = MgrWnd.GetNewWindowID();

	// 戦闘モードのウィンドウ
	private int ID_WND_BATTLE = MgrWnd.GetNewWindowID();

	// もどるボタン
	private int ID_BTN_RETURN = MgrWnd.GetNewWindowID();


	/// <summary>
	/// 拠点制圧部隊・初回起動処理
	/// </summary>
	public GVWndHomeBaseDeptConquest() { }
	public void Start() { base.Start(); }
	public void Update() { base.Update();	}



	//
	//	生成処理
	//
	public override void OnCreate()
	{
		GVCPHomebaseDeptConquest param = GetParam<GVCPHomebaseDeptConquest>();
		// Without a parameter nothing is built, and base.OnCreate is also skipped.
		if (param == null) return;

		S_RECV_HOMEBASE_CONQUEST_DEPT_READY_DATA recv_data = param.DEPT_READY_DATA;
		
		int nSeaMapID = 0;
		int nPointID = MgrGVPlayer.FLEET.POINT_ID;		// 現在の地点IDを使って、エリアIDを読む
		S_FIX_POINT Point = MgrGVFix.FindDataPoint(nPointID);
		if (Point != null) {
			nSeaMapID = Point.SEAMAP_ID;
		} else {
			nSeaMapID = MgrGVPlayer.FLEET.SEAMAP_ID;
		}
		// The sea map ID becomes an index via Util.IDtoIDX, and the server-sent slot at that index
		// is passed to the chart parameter below as the area index.
		m_nIdentify = recv_data.SEAMAP_SLOT[Util.IDtoIDX(nSeaMapID)];	// エリアインデックス

		// 拠点情報保存
		MgrGVPlayer.POINT.SetDiscover(recv_data.GET_POINT());

		// チャートウィンドウを生成
		int nChartX = CX_CHART;
		int nChartY = CY_CHART;
		// The chart size may depend on the sea map. It is then placed so that its centre falls on
		// CX_CHART/CY_CHART. For example, a 528x368 chart gets a top-left corner of 292-264=28 and
		// 206-184=22.
		int width	= GVChildHomebaseChart.CalcWidth(nSeaMapID, WIDTH_CHART, HEIGHT_CHART);
		int height	= GVChildHomebaseChart.CalcHeight(nSeaMapID, WIDTH_CHART, HEIGHT_CHART);
		InfoWnd childInfo = new InfoWnd(ID_CHILD_CHART, 0, 0, width, height, this);
		GVCPHomebaseChart cp = new GVCPHomebaseChart(this.ID, (GVCPHomebaseChart.E_MODE)param.MODE, nSeaMapID, this.m_nIdentify);
		cp.SetShowSize(WIDTH_CHART, HEIGHT_CHART);
		childInfo.PARAM			= cp;
		childInfo.PARAM_SUBUI	= new WndParamSubUI(nChartX - width / 2, nChartY - height / 2, width, height, this, false);
		// Commands from the chart arrive at FUNC_CHILD_CHART, which is registered below.
		MgrWnd.CreateSubUI<GVChildHomebaseChart>(childInfo, 2);

		// もどる
		int width_btn = GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_SQU);
		int height_btn = GVWPComBtnFlex.HeightBtn(E_SYS_BTN.GENERIC_SQU);
		string return_txt = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME);
		InfoWndRB childRButton = new InfoWndRB(ID_BTN_RETURN, X_RETURN, Y_RETURN, width_btn, height_btn, this);
		childRButton.PARAM		= new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, return_txt);
		GVWndComBtn.CreateFunc(childRButton);

		// コマンド設定
		RegCommand(ID_CHILD_CHART, new CmdTable(FUNC_CHILD_CHART));
		RegCommand(ID_WND_RUIN_LIST, new CmdTable(FUNC_WND_RUIN_LIST));
		RegCommand(ID_BTN_RETURN, new CmdTable(FUNC_BTN_RETURN));
		RegCommand(ID_WND_RUININFO, new CmdTable(FUNC_WND_RUININFO));
		RegCommand(ID_WND_CITYINFO, new CmdTable(FUNC_WND_CITYINFO));

		// プロトコルコールバック設定
		MgrGVProtcol.RegCallBack(E_PROTO.HOMEBASE_CONQUEST, CB_HOMEBASE_CONQUEST_S, CB_HOMEBASE_CONQUEST_F);

		// フッダー表示切り替え
		GVWndFooter wnd = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		E_SYS_MES eMsg = E_SYS_MES.INVALID;
		// Each of the three modes selects its own footer guide text. Any other mode leaves eMsg at
		// INVALID, so the footer guide is left unchanged.
		switch (param.MODE) {
		case GVCPHomebaseDeptConquest.E_MODE.BATTLE:
			eMsg = E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_CONQ_04;
			break;
		case GVCPHomebaseDeptConquest.E_MODE.INVITE:
			eMsg = E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_CONQ_05;
			break;
		case GVCPHomebaseDeptConquest.E_MODE.EXPLORE:
			eMsg = E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_CONQ_06;
			break;
		}
		if (eMsg != E_SYS_MES.INVALID) {
			wnd.ChangeGuideMsg(MgrGVFix.GetMes(eMsg));
		}
		
		// 親クラスを呼び出し
		base.OnCreate();
	}


	//
	// 必要ウインドウ幅を計算
	//
	static public int CalcWidth()
	{
		// The size is fixed and does not follow the sea map or the mode.
		return 592;
	}

	//
	// 必要ウインドウ高さを計算
	//
	static public int CalcHeight()
	{
		return 452;
	}


	//
	// 戦闘モード
	//
	public void MakeHomebaseConquestBattle(WndBase wndTarget, float fParam)
	{
		// 先に同じウインドを破棄しておく
		MgrWnd.FindDestroy(ID_WND_BATTLE);
		
		// Shows the battle confirmation with the sea name, the risk degree and Yes/No buttons, all
		// built inside a sub window that opens with EXPAND.
		S_RECV_HOMEBASE_CONQUEST_DEPT_READY_DATA recv_data = GetParam<GVCPHomebaseDeptConquest>().DEPT_READY_DATA;

		InfoWnd childInfo = new InfoWnd(ID_WND_BATTLE, X_BATTLE, Y_BATTLE, W_BATTLE, H_BATTLE, this);
		childInfo.ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND;
		childInfo.PARAM_SUBUI	= new WndParamSubUIC(X_BATTLE, 0, W_BATTLE, H_BATTLE + Y_BATTLE);
		WndBase subWnd			= MgrWnd.CreateSubUI<WndBase>(childInfo, 2);

		// 情報地点情報取得
		int nPointType = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT Point = MgrGVFix.FindDataPoint(nPointType);
		// As in OnCreate, the fleet's own sea map stands in when its point is not known.
		int nSeaMapID = (Point != null) ? Point.SEAMAP_ID : MgrGVPlayer.FLEET.SEAMAP_ID;
		// Unlike OnCreate, the slot number is read from the player's chart data rather than from
		// the server reply.
		int nMapSlot = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(nSeaMapID)];
		S_FIX_SEA dataSea = MgrGVFix.FindDataSea(nSeaMapID);
		if (dataSea == null) return;
		int nWidth = 240;
		string str = dataSea.NAME;
		// When the slot is 101 the sea name stands alone. Any other slot is appended after a
		// middle dot.
		if (nMapSlot != 101) {
			str += MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MIDDLE_DOT) + nMapSlot;
		}
		// This label is right-pivoted at x 240 and the next is left-pivoted at the same x, so the
		// name and "( risk" meet at that point.
		InfoWndLbl lbl = new InfoWndLbl(MgrWnd.GetNewWindowID(), str, DefsCol.UI, nWidth, Y_SYMBOL, MgrSystem.FS_W18, subWnd, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(lbl);
		string str2 = "( " + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DEGREE_OF_RISK);
		InfoWndLbl lbl2 = new InfoWndLbl(MgrWnd.GetNewWindowID(), str2, DefsCol.UI, nWidth, Y_SYMBOL, MgrSystem.FS_W18, subWnd, MgrWnd.E_INNER_PIVOT.LEFT);
		MgrWnd.CreateLbl(lbl2);
		int nDegree = recv_data.DEGREE;
		Color col = DefsCol.UI;
		// A risk of 70 or more is drawn in red. For example, 70 is red and 69 uses the normal UI
		// colour.
		if (nDegree >= 70) col = DefsCol.UI_RED;
		string str3 = nDegree.ToString() + "%";
		InfoWndLbl lbl3 = new InfoWndLbl(MgrWnd.GetNewWindowID(), str3, col, nWidth + 112, Y_SYMBOL, MgrSystem.FS_W18, subWnd);
		MgrWnd.CreateLbl(lbl3);
		// The closing parenthesis goes just past the percentage text, whose left edge is at
		// 240+112. Its x is therefore the measured label width plus 352.
		int nWidth2 = lbl3.WIDTH + 112;
		string str4 = " )";
		InfoWndLbl lbl4 = new InfoWndLbl(MgrWnd.GetNewWindowID(), str4, DefsCol.UI, nWidth2 + nWidth, Y_SYMBOL, MgrSystem.FS_W18, subWnd);
		MgrWnd.CreateLbl(lbl4);
		string str5 = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_TIME_YN, 6);
		InfoWndLbl lbl5 = new InfoWndLbl(MgrWnd.GetNewWindowID(), str5, DefsCol.UI, 240, 80, MgrSystem.FS_W18, subWnd, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(lbl5);

		int BTN_WIDTH = GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_SQU);

		int nX = 240;
		int nY = 202;
		int nXOffset = 71;
		// The No button is mirrored around x 240. With a 100-wide button, nGap is 240-171=69 and
		// No starts at 309. Yes then spans 71..171 and No spans 309..409, each outer edge 169 from
		// the centre.
		int nGap = nX - (nXOffset + BTN_WIDTH);
		int nXNo = nX + nGap;
		int nId1 = MgrWnd.GetNewWindowID();
		string str1 = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES);
		GVWndComBtn.CreateFunc(new InfoWnd(nId1, nXOffset, nY, 0, 0, subWnd) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, str1) });
		int nId2 = MgrWnd.GetNewWindowID();
		string str2_2 = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO);
		GVWndComBtn.CreateFunc(new InfoWnd(nId2, nXNo, nY, 0, 0, subWnd) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, str2_2) });

		// コマンド設定
		RegCommand(nId1, new CmdTable(FUNC_BTN_BATTLE));
		// Yes sends the battle request, while No reuses the return handler and posts RETURN.
		RegCommand(nId2, new CmdTable(FUNC_BTN_RETURN));
	}


	//
	// 遺跡一覧作成
	//
	protected void CreateRuinList(E_LIST_RTS _eType, int _nRuinID)
	{
		// Any existing list is removed first, so the fixed window ID is only used by one list at a
		// time.
		MgrWnd.FindDestroy(ID_WND_RUIN_LIST);

		if (_eType == E_LIST_RTS.RUIN_SELECT)
		{
			List<S_FIX_RUIN_BASE> ruinList = MgrGVPlayer.RUIN_LIST.GetEnableExploreList(m_nSelectPointID, true);
			// When the selected point has no explorable ruin, a message box is shown and no list
			// is built. Its callback releases a lock and reopens the ruin confirm dialog.
			if (ruinList.Count == 0) {
				string msg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ADV_INFO_NO_RUIN);
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, msg, DefsCol.UI), new WndYesNo.YesNoCallBack(FUNC_RUIN_NONE_CALLBACK), null);
				return;
			}
		}

		int width = GVWndRuinList.CalcWidth(_eType);
		int height = GVWndRuinList.CalcHeight(_eType);
		InfoWnd childInfo = new InfoWnd(ID_WND_RUIN_LIST, 0, 0, width, height, this);
		GVWPRuinList wp = new GVWPRuinList(_eType, _nRuinID, E_LIST_RCS.DEPT, m_nSelectPointID, null, null);
		childInfo.PARAM = wp;
		// The sub window is taller than the list by the button margin. Its position is the fixed
		// WIN_SELECT_X/Y corner.
		childInfo.PARAM_SUBUI = new WndParamSubUI(WIN_SELECT_X, WIN_SELECT_Y, width, height+GVWndRuinList.CalcBtnMargin(), null, false);
		childInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		MgrWnd.CreateSubUI<GVWndRuinList>(childInfo, 2);
	}


	//
	// 遺跡選択ダイアログ作成
	//
	protected void CreateRuinSelectDialog()
	{
		// The lock taken here is released by whichever command FUNC_WND_RUININFO handles.
		MgrWnd.LockAdd();
		MgrWnd.CreateSubUI<GVWndRuinConfirm>(
			new InfoWnd(ID_WND_RUININFO, 0, 0, GVWndRuinConfirm.CalcWidth(), GVWndRuinConfirm.CalcHeight(), this)
			{ANIME_TYPE=InfoWnd.E_OPEN_ANIME.EXPAND, 
				PARAM = new GVWPRuinConfirm(m_nSelectPointID, GVWPRuinConfirm.E_MODE.CONQUEST), 
				PARAM_SUBUI = new WndParamSubUIC(0, BTL_INFO_Y, GVWndRuinConfirm.CalcWidth(), GVWndRuinConfirm.CalcHeight())
			}, 2);
	}


	//
	// 都市選択ダイアログ作成
	//
	protected void CreateCitySelectDialog()
	{
		// The window is sized for the port info plus MARGIN_Y, while the sub UI uses the dialog
		// size set further below.
		InfoWnd childInfo = new InfoWnd(ID_WND_CITYINFO, 0, 0, GVChildPortInfo.CalcWidth(), GVChildPortInfo.CalcHeight() + MARGIN_Y, this);
		childInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;

		// アルバムの中から対象となる都市を検索
		GVSPItemPort sp = null;
		S_RECV_HOMEBASE_CONQUEST_DEPT_READY_DATA recv_data = GetParam<GVCPHomebaseDeptConquest>().DEPT_READY_DATA;
		for (int i = 0; i < recv_data.ALBUM_PORT_ID.Length; ++i) {
			S_FIX_POINT_BASE pb = MgrGVFix.FindDataPointBase(recv_data.GET_ALBUM_PORT().ID[i]);
			// Ports of type 7 or 8 are skipped. The break only leaves the inner loop, so if
			// several ports hold the selected point, the last one scanned is used.
			if (pb.TYPE == 7 || pb.TYPE == 8) continue;
			foreach (int nPointID in pb.POINT) {
				if (m_nSelectPointID == nPointID) {
					sp					= new GVSPItemPort(recv_data.ALBUM_PORT_ID[i]);
					sp.ACTIVE_POINT_ID	= recv_data.ALBUM_PORT_ACTIVE_POINT[i];
					sp.ALLIANCE_PORT	= recv_data.ALBUM_PORT_ALLIANCE_PORT[i];
					sp.INVESTMENT		= recv_data.ALBUM_PORT_INVESTMENT[i];
					sp.CITY_LV			= recv_data.ALBUM_PORT_CITY_LV[i];
					sp.INTIMACY[0]		= recv_data.ALBUM_PORT_INTIMACY1[i];	// 親密度
					sp.INTIMACY[1]		= recv_data.ALBUM_PORT_INTIMACY2[i];	// 親密度
					sp.INTIMACY[2]		= recv_data.ALBUM_PORT_INTIMACY3[i];	// 親密度
					sp.INTIMACY[3]		= recv_data.ALBUM_PORT_INTIMACY4[i];	// 親密度
					sp.INTIMACY[4]		= recv_data.ALBUM_PORT_INTIMACY5[i];	// 親密度
					sp.NAME				= pb.NAME;								// 都市名称
					sp.SEAMAP_ID		= pb.SEAMAP_ID;							// 海域ID
					sp.CITY_TYPE		= pb.TYPE;								// タイプ
					sp.MODE				= GVSPItemPort.E_MODE.CONQUEST;
					break;
				}
			}
		}
		// No lock has been taken yet on this path. The message box callback does nothing.
		if (sp == null) {
			// 地点に投資情報がないため、
			// エラーメッセージ/アラート表示
			string msg = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_NOT_ARRIVAL);
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, msg, DefsCol.UI), new WndYesNo.YesNoCallBack(FUNC_CONFIRM_CALLBACK), null);
			return;
		}
		// The lock is taken only once the dialog really opens. FUNC_WND_CITYINFO releases it on
		// CONQUEST.
		MgrWnd.LockAdd();
		childInfo.PARAM = sp;
		childInfo.PARAM_SUBUI = new WndParamSubUIC(0, BTL_INFO_Y, GVChildPortInfo.CalcDialogWidth(), GVChildPortInfo.CalcDialogHeight());
		MgrWnd.CreateSubUI<GVChildPortInfo>(childInfo, 2);
	}


	//
	// 確認ダイアログ生成
	//
	protected void MakeConfirmMsgBox(string strDispMsg)
	{
		// This message box only confirms. Its callback is the empty FUNC_CONFIRM_CALLBACK.
		WndParamYesNo wp = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strDispMsg, DefsCol.UI);
		GVWndYesNo.Create(wp, new WndYesNo.YesNoCallBack(FUNC_CONFIRM_CALLBACK), null);
	}


	//
	// 支配要請
	//
	protected void SendConquest(E_HOMEBASE_CONQUEST_TYPE eConquestType, int nPoint)
	{
		// The lock stays held until CB_HOMEBASE_CONQUEST_S or CB_HOMEBASE_CONQUEST_F runs.
		MgrWnd.LockAdd();

		S_FIX_POINT Point = MgrGVFix.FindDataPoint(nPoint);
		if (Point == null) return;
		
		// 支配要請
		S_SEND_HOMEBASE_CONQUEST_DATA sendData = new S_SEND_HOMEBASE_CONQUEST_DATA();
		// The conquest type goes in as a byte, and the area and point-base IDs are narrowed to
		// ushort.
		sendData.CATEGORY = (byte)eConquestType;
		sendData.COMMAND = 8;
		sendData.AREA_ID = (ushort)Point.SEAMAP_ID;
		sendData.POINT_ID = (ushort)Point.POINT_BASE_ID;

		MgrGVProtcol.Send(E_PROTO.HOMEBASE_CONQUEST, sendData);
	}


	/// <summary>
	/// 拠点制圧部隊/コールバック
	/// </summary>
	/// <returns>booleanの値</returns>
	protected bool FUNC_CHILD_CHART(int _type, object _param)
	{
		switch (_type) {
		// A ruin point click opens the ruin confirm dialog for the clicked point, while a city point opens
		// the city dialog instead. Once the chart reports IS_FINISH, both are ignored.
		case (int)GVChildHomebaseChart.E_COM.RUINPOINT:
			{
				GVChildHomebaseChart wnd = MgrWnd.Find(ID_CHILD_CHART) as GVChildHomebaseChart;
				if (wnd != null && wnd.IS_FINISH) {
					return true;
				}
			}
			{
				// The selected point is stored before the dialog is created because the dialog
				// builders read m_nSelectPointID.
				S_INFO_POS pos = _param as S_INFO_POS;
				m_nSelectPointID = pos.POINT_ID;
				CreateRuinSelectDialog();
			}
			return true;
		case (int)GVChildHomebaseChart.E_COM.CITYPOINT:
			{
				GVChildHomebaseChart wnd = MgrWnd.Find(ID_CHILD_CHART) as GVChildHomebaseChart;
				if (wnd != null && wnd.IS_FINISH) {
					return true;
				}
			}
			{
				S_INFO_POS pos = _param as S_INFO_POS;
				m_nSelectPointID = pos.POINT_ID;
				CreateCitySelectDialog();
			}
			return true;
		}
		// Other chart commands are returned as unhandled.
		return false;
	}

	/// <summary>
	/// 拠点制圧部隊/コールバック
	/// </summary>
	/// <returns>booleanの値</returns>
	protected bool FUNC_BTN_RETURN(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			// Only the COMMAND event type forwards RETURN, and the original parameter is passed
			// through unchanged.
			PostCommand(ID, (int)E_COM.RETURN, _param);
			return true;
		}
		return false;
	}


	/// <summary>
	/// 拠点制圧部隊/コールバック
	/// </summary>
	/// <returns>booleanの値</returns>
	protected bool FUNC_BTN_BATTLE(int _type, object _param) //戦力
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// The battle sub window is closed before the request is sent. The request always
			// targets the fleet's current point, not m_nSelectPointID.
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_BATTLE);
			SendConquest(E_HOMEBASE_CONQUEST_TYPE.BATTLE, MgrGVPlayer.FLEET.POINT_ID);
			return true;
		}

		return false;
	}


	/// <summary>
	/// 探索遺跡確認ウィンドコールバック
	/// </summary>
	/// <returns>booleanの値</returns>
	protected bool FUNC_WND_RUININFO(int _type, object _param)
	{
		switch (_type) {
		case (int)GVWndRuinConfirm.E_COM.DEPT_GO:
			MgrWnd.LockDel();
			S_FIX_POINT pnt = MgrGVFix.FindDataPoint(m_nSelectPointID);
			// The lock has already been released here. If the point or its base is missing, false
			// is returned and the confirm window stays open.
			if (pnt == null) return false;
			S_FIX_POINT_BASE pnt_base = MgrGVFix.FindDataPointBase(pnt.POINT_BASE_ID);
			if (pnt_base == null) return false;
			MgrWnd.FindDestroy(ID_WND_RUININFO);
			Show();

			// The exploration request uses the point chosen on the chart.
			SendConquest(E_HOMEBASE_CONQUEST_TYPE.ADVENTURE, m_nSelectPointID);
			return true;
		case (int)GVWndRuinConfirm.E_COM.DEPT_CANCEL:
			// ウィンドを破棄して、遺跡選択の確認ダイアログに戻る
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_RUININFO);
			Show();
			return true;
		case (int)GVWndRuinConfirm.E_COM.DETAIL:
			// ウィンドを破棄して、一覧ダイアログを作る
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_RUININFO);
			// The lock is taken again for the ruin list. If the list turns out empty,
			// FUNC_RUIN_NONE_CALLBACK releases it.
			MgrWnd.LockAdd();
			CreateRuinList(E_LIST_RTS.RUIN_SELECT, 0);
			return true;
		}
		return false;
	}


	/// <summary>
	/// 都市詳細確認ウィンドコールバック
	/// </summary>
	/// <returns>booleanの値</returns>
	protected bool FUNC_WND_CITYINFO(int _type, object _param)
	{
		if (_type == (int)GVChildPortInfo.E_COM.CONQUEST) {
			MgrWnd.LockDel();
			// The dialog lock is released before the Yes/No prompt. Only the Yes callback,
			// CB_CONFIRM_CITYINFO, closes the city window and sends.
			string msg = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_TIME_YN, 6);
			WndParamYesNo wp = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, msg, DefsCol.UI);
			
			GVWndYesNo.Create(wp, new WndYesNo.YesNoCallBack(CB_CONFIRM_CITYINFO), null);
			return true;
		}
		return false;
	}


	/// <summary>
	/// 商圏支配確認ダイアログ/コールバック
	/// </summary>
	protected void CB_CONFIRM_CITYINFO(object _param)
	{
		// The city dialog is closed first, and then the commerce request is sent for the selected
		// point, which takes a new lock.
		MgrWnd.FindDestroy(ID_WND_CITYINFO);

		// サーバに問い合わせ
		SendConquest(E_HOMEBASE_CONQUEST_TYPE.COMMERCE, m_nSelectPointID);
	}


	/// <summary>
	/// 遺跡選択確認ダイアログ/コールバック
	/// </summary>
	protected void FUNC_RUIN_NONE_CALLBACK(object _param)
	{
		MgrWnd.LockDel();
		// The lock from the ruin list path is released, and CreateRuinSelectDialog then takes a
		// new one.
		CreateRuinSelectDialog();
	}


	/// <summary>
	/// 遺跡一覧/コールバック
	/// </summary>
	/// <returns>booleanの値</returns>
	protected bool FUNC_WND_RUIN_LIST(int _type, object _param)
	{
		if (_type == (int)GVWndRuinList.E_COM.UPDATE)
		{
			// UPDATE rebuilds the list in level select mode, using the ruin ID read from the
			// parameter's text.
			CreateRuinList(E_LIST_RTS.LEVEL_SELECT, int.Parse(_param.ToString()));
			return true;
		}

		if (_type == (int)GVWndRuinList.E_COM.CLOSE)
		{
			// On CLOSE the ruin confirm dialog reopens, but false is still returned to the caller.
			CreateRuinSelectDialog();
		}
		return false;
	}


	/// <summary>
	/// 支配要請コールバック(正常)
	/// </summary>
	protected bool CB_HOMEBASE_CONQUEST_S(E_PROTO _proto, object _param)
	{
		MgrWnd.LockDel();

		S_RECV_HOMEBASE_CONQUEST_DATA recv_data = _param as S_RECV_HOMEBASE_CONQUEST_DATA;
		// The received conquest data is stored in the player's homebase state before UPDATED is
		// posted, so handlers of UPDATED see the new data.
		MgrGVPlayer.HOMEBASE.InitHomebaseConquest(recv_data.GET_HOMEBASE_CONQUEST());

		PostCommand(ID, (int)E_COM.UPDATED, _param);
		return true;
	}


	/// <summary>
	/// 支配要請コールバック(エラー)
	/// </summary>
	protected bool CB_HOMEBASE_CONQUEST_F(E_PROTO _proto, object _param)
	{
		MgrWnd.LockDel();

		// On failure only the lock is released. No message is shown and the windows are left as
		// they are.
		return true;
	}


	//
	// 確認ダイアログ/コールバック
	//
	protected static void FUNC_CONFIRM_CALLBACK(object _param)
	{
	}
}

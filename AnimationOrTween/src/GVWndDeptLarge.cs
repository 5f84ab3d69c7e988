/*
 * Runs the departure screen, where the player plots a sailing route on a chart and then sets sail.
 * OnCreate reads the ready data given as the window parameter, seeds the player managers, builds
 * the GVChildChart sub-window, buttons, ship gauges and an info panel, and registers UI handlers
 * and protocol callbacks. Route edits from the chart, undo, clear and the supply screen refresh
 * m_rSetting and raise m_bInvalidateSetting, so the next Update rebuilds the info labels and the
 * depart button state. Confirming departure sends one of several dept-exec requests, and the
 * matching callback loads the log, syncs vital and queues the sea scene. Battle departures may
 * first detour through an anti-macro window or a MATCH_START round trip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//	========================================================
//  protocol.xlsx
//  SRC	:dept_exec_explore
//  SRC	:dept_exec_port
//  SRC	:dept_exec_battle
//  SRC	:dept_exec_event
//  DST	:MgrGVPlayer.CHART.LAST_ROUTE[]
//	========================================================
public class GVWndDeptLarge : WndBase
{
	//UI-Constant
	public const int WIDTH_CHART = 646;	// チャートウィンドウサイズ（横）
	/// <summary>
	/// Visible chart size; OnCreate passes it to GVChildChart.CalcWidth/CalcHeight and to
	/// GVCPChart.SetShowSize.
	/// </summary>
	public const int HEIGHT_CHART = 450;	// チャートウィンドウサイズ（縦）
	
	/// <summary>
	/// Centre point of the chart sub-window. OnCreate subtracts half the computed chart size from
	/// it, so a chart 646 wide would start at x = 341 - 323 = 18.
	/// </summary>
	private const int CX_CHART = 341;
	private const int CY_CHART = 241;

	/// <summary>
	/// Offset passed to WndParamSubUIC for the battle, match and ruin confirmation windows.
	/// </summary>
	private const int BTL_INFO_X = 0;
	private const int BTL_INFO_Y = 19;

	/// <summary>
	/// One window ID per sortie slot, allocated in OnCreate. Index i matches position i in
	/// FLEET.GetSortieArray().
	/// </summary>
	private int[] ID_WND_SHIP_INDEX;
	private int[] ID_WND_SHIP_GAUGE;

	//Member
	private int m_nIdentify;
	/// <summary>
	/// IDs of the labels built by the last MakeDeptInfo call. The next call destroys and clears
	/// them first, so rebuilds do not stack duplicate labels.
	/// </summary>
	private List<int> ID_LBL_INFO_LIST;
	/// <summary>
	/// Equipped item IDs as ints. They are narrowed to ushort[] on every send and reloaded from
	/// ITEM_LIST.ITEM_EQUIP_ARRAY when the supply screen closes.
	/// </summary>
	private List<int> m_arItemEquip;
	/// <summary>
	/// Route summary read from the chart through GetSetting: sail and max length, needed food,
	/// kind, end name and last route. It drives the info labels, guide text, button state and which
	/// request is sent.
	/// </summary>
	private S_DEPT_SETTING m_rSetting;
	/// <summary>
	/// Dirty flag. Update consumes it, so several invalidations in one frame cause a single
	/// rebuild.
	/// </summary>
	private bool m_bInvalidateSetting;
	/// <summary>
	/// S_INFO_POS picked on the chart for a battle, quest or ruin. It is handed to the chart's
	/// SetRoute only when the confirm window's go/decide command arrives.
	/// </summary>
	private object m_rTargetInfo;
	/// <summary>
	/// Point of the selected ruin, used by the ruin confirm dialog and the ruin list.
	/// </summary>
	private int m_nSelectPointID;
	/// <summary>
	/// Event request held while MATCH_START is in flight. CB_MATCH_START_S sends it once the match
	/// data has arrived.
	/// </summary>
	private S_SEND_DEPT_EXEC_EVENT_DATA m_rEvent;
	/// <summary>
	/// Last non-event battle request. FUNC_WND_ANTIMACRO copies its route and equipment into
	/// rSendExecBtl2, adds the player's answer and resends it.
	/// </summary>
	private S_SEND_DEPT_EXEC_BATTLE_DATA rSendExecBtl = new S_SEND_DEPT_EXEC_BATTLE_DATA();
	private S_SEND_DEPT_EXEC_BATTLE_DATA rSendExecBtl2 = new S_SEND_DEPT_EXEC_BATTLE_DATA();

	//ID
	private int ID_CHILD_CHART = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Window IDs are allocated per instance when the object is built. Each one keys a RegCommand
	/// handler and/or a Find/FindDestroy lookup in this class.
	/// </summary>
	private int ID_WND_BTLINFO = MgrWnd.GetNewWindowID();
	private int ID_WND_MATCHINFO = MgrWnd.GetNewWindowID();
	private int ID_WND_ANTIMACRO = MgrWnd.GetNewWindowID();
	private int ID_BTN_RETURN = MgrWnd.GetNewWindowID();
	private int ID_BTN_UNDO = MgrWnd.GetNewWindowID();
	private int ID_BTN_CLEAR = MgrWnd.GetNewWindowID();
	private int ID_BTN_DEPT = MgrWnd.GetNewWindowID();
	private int ID_BTN_ORGANIZE = MgrWnd.GetNewWindowID();
	private int ID_BTN_TREASURE_MAP =  MgrWnd.GetNewWindowID();
	private int ID_BTN_SETTINGS = MgrWnd.GetNewWindowID();
	private int ID_WND_SETTINGS = MgrWnd.GetNewWindowID();
	private int ID_WND_RUININFO = MgrWnd.GetNewWindowID();
	private int ID_WND_RUIN_LIST =  MgrWnd.GetNewWindowID();
	private int ID_WND_VITAL = MgrWnd.GetNewWindowID();
	private int ID_LBL_CONDITION = MgrWnd.GetNewWindowID();
	private int ID_DISP_FEVER = MgrWnd.GetNewWindowID();
	
	//ID: Const
	private int WIN_SELECT_X = 255;
	/// <summary>
	/// Together with WIN_SELECT_X, the top-left position used for the ruin list sub-window in
	/// CreateRuinList.
	/// </summary>
	private int WIN_SELECT_Y = 24;

	//-------------------------------------------------------------
	//継承
	//-------------------------------------------------------------
	//***********************************************************
	//WndBaseからの継承
	public override void OnCreate()
	{
		//レポートから情報取得
		S_RECV_DEPT_READY_DATA rReady = GetParam<S_RECV_DEPT_READY_DATA>();
		// Match basic data is loaded from the ready report before the rest of the screen is set
		// up.
		MgrGVPlayer.MATCH.InitBasic( rReady.GET_MATCH_BASIC() );

		// Starts empty; the chart fills it through GetSetting further down, before the first
		// MakeDeptInfo.
		m_rSetting = new S_DEPT_SETTING();

		// Both arrays are sized to the current sortie count, so the gauge loop below can index
		// them by slot.
		ID_WND_SHIP_INDEX = new int[MgrGVPlayer.FLEET.GetSortieArray().Count];
		ID_WND_SHIP_GAUGE = new int[MgrGVPlayer.FLEET.GetSortieArray().Count];
		for (int i = 0; i < ID_WND_SHIP_INDEX.Length; i++) {
			ID_WND_SHIP_INDEX[i] = MgrWnd.GetNewWindowID();
			ID_WND_SHIP_GAUGE[i] = MgrWnd.GetNewWindowID();
		}

		ID_LBL_INFO_LIST = new List<int>();

		//Identify
		int nSeaMapID = 0;
		// Takes the sea map from the fixed data of the fleet's current point if that point exists,
		// otherwise from FLEET.SEAMAP_ID.
		int nCurrPointID = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT rFP = MgrGVFix.FindDataPoint(nCurrPointID);
		if (rFP != null) {
			nSeaMapID = rFP.SEAMAP_ID;
		}
		else {
			nSeaMapID = MgrGVPlayer.FLEET.SEAMAP_ID;
		}
		// The ready report's SEAMAP_SLOT entry for this sea map becomes the chart's identify value
		// in GVCPChart.
		m_nIdentify = rReady.SEAMAP_SLOT[Util.IDtoIDX(nSeaMapID)];

		//発見地点
		MgrGVPlayer.POINT.SetDiscover( rReady.GET_POINT() );

		//宝の地図
		MgrGVPlayer.TREASURE_MAP_LIST.Init( rReady.GET_TREASURE_MAP() );

		//海域探索
		MgrGVPlayer.SEA_SEARCH.Init( rReady.GET_SEA_SEARCH() );
		
		//ウィンドウID
		//***********************************************************
		int wid_x = CX_CHART;
		int wid_y = CY_CHART;
		int wid_w = GVChildChart.CalcWidth(nSeaMapID, WIDTH_CHART, HEIGHT_CHART);
		int wid_h = GVChildChart.CalcHeight(nSeaMapID, WIDTH_CHART, HEIGHT_CHART);
		InfoWnd rParent = new InfoWnd(ID_CHILD_CHART, 0, 0, wid_w, wid_h, this);

		GVCPChart rParam = new GVCPChart(ID, GVCPChart.E_MODE.DEPT, nSeaMapID, m_nIdentify);
		rParam.SetShowSize(WIDTH_CHART, HEIGHT_CHART);
		rParam.SetLength(rReady.LENGTH);
		// Battle point and deck IDs reach the chart only when both arrays are present and each has
		// at most 10 entries; otherwise they are not set on the chart parameter.
		if (rReady.BATTLE_INFO_POINT_ID != null && rReady.BATTLE_INFO_DECK_ID != null
			&& rReady.BATTLE_INFO_POINT_ID.Length <= 10 && rReady.BATTLE_INFO_DECK_ID.Length <= 10) {

			rParam.BATTLE_POINT_ID = rReady.BATTLE_INFO_POINT_ID;
			rParam.BATTLE_DECK_ID = rReady.BATTLE_INFO_DECK_ID;
		}
		
		rParent.PARAM = rParam;
		rParent.PARAM_SUBUI = new WndParamSubUI(wid_x - wid_w / 2, wid_y - wid_h / 2, wid_w, wid_h, this, false);
		// The chart must exist before GetSetting below and before MakeDeptInfo and the handlers
		// look it up by ID_CHILD_CHART.
		GVChildChart rCPChart = MgrWnd.CreateSubUI<GVChildChart>(rParent, 2);		


		//装備の初期化
		MgrGVPlayer.ITEM_LIST.Clear();
		// The item list is cleared and rebuilt from the report, and the ushort equip IDs are
		// widened to int for m_arItemEquip.
		MgrGVPlayer.ITEM_LIST.Init(rReady.ITEM_ID, rReady.ITEM_NUM);
		m_arItemEquip = new List<int>();
		foreach (ushort wItemID in rReady.ITEM_EQUIP) {
			m_arItemEquip.Add( (int)wItemID );
		}
		MgrGVPlayer.ITEM_LIST.InitEquipItem(m_arItemEquip);

		//記録取得
		rCPChart.GetSetting(ref m_rSetting);
		
		// First build of the info panel, using the setting just read from the chart.
		MakeDeptInfo( m_rSetting );

		//ボタンサイズ
		//***********************************************************
		int cx = 162;
		// cx/cy size the square bottom-row buttons; cw/ch size the round buttons in the right
		// column.
		int cy = 46;
		int cw = 142;
		int ch = 45; //ボタンなので1ドット大きくしている
			
		//UNDO
		//***********************************************************
		//ボタンのID	InfoWnd
		//ボタンの位置
		int nBtnX = 27;
		// Bottom row shares y 508, with undo, clear, supply and depart at x 27, 192, 357 and 764.
		// 192 - 27 = 165 leaves 3 pixels between 162-wide buttons.
		int nBtnY = 508;//590-69-10-3
		string strBtnMin = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND__MOVE_UNDO);
		InfoWnd rInfoUndo = new InfoWnd(ID_BTN_UNDO, nBtnX, nBtnY, 0, 0, this);
		GVWPComBtn rWPUndo = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strBtnMin);
			rWPUndo.SetSize(cx, cy);
		rInfoUndo.PARAM = rWPUndo;
		GVWndComBtn.CreateFunc(rInfoUndo);

		//CLEAR
		//***********************************************************
		//ボタンのID	InfoWnd
		//ボタンの位置
		nBtnX = 192;
		nBtnY = 508;//590-69-10-3
		string strBtnMin2 = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND__MOVE_CLEAR);
		InfoWnd rInfoClear = new InfoWnd(ID_BTN_CLEAR, nBtnX, nBtnY, 0, 0, this);
		GVWPComBtn rWPClear = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strBtnMin2);
			rWPClear.SetSize(cx, cy);
		rInfoClear.PARAM = rWPClear;
		GVWndComBtn.CreateFunc(rInfoClear);

		//補給
		//***********************************************************
		//ボタンのID	InfoWnd
		//ボタンの位置
		nBtnX = 357;
		nBtnY = 508;//590-69-10-3
		string strBtnSupply = MgrGVFix.GetMes(E_SYS_MES.General_MSG_CommandSP_Supply);
		// The supply button uses ID_BTN_SETTINGS; FUNC_BTN_SETTINGS opens the supply modal from
		// it.
		InfoWnd rInfoSupply = new InfoWnd(ID_BTN_SETTINGS, nBtnX, nBtnY, 0, 0, this);
		GVWPComBtn rWPSupply = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strBtnSupply);
		rWPSupply.SetSize(cx, cy);
		rInfoSupply.PARAM = rWPSupply;
		WndBase rSupply = GVWndComBtn.CreateFunc(rInfoSupply);

		// During the DEPT_FLEET tutorial step, arrows point at both the supply and the organize
		// buttons.
		if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.DEPT_FLEET)) {
			TBL_TUTORIAL.SetArrow(rSupply, true);
		}

		//RETURN
		//***********************************************************
		//ボタンのID	InfoWnd
		//ボタンの位置
		nBtnX = 737;
		// Right-column round buttons sit at x 737: organize at y 13, treasure map at y 63, return
		// at y 113, 50 pixels apart.
		nBtnY = 113;
		string strReturn = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		InfoWnd rInfoReturn = new InfoWnd(ID_BTN_RETURN, nBtnX, nBtnY, 0, 0, this);
		GVWPComBtn rWPReturn = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, strReturn);
			rWPReturn.SetSize(cw, ch);
		rInfoReturn.PARAM = rWPReturn;
		GVWndComBtn.CreateFunc(rInfoReturn);

		//航海開始ボタン
		//***********************************************************
		//ボタンのID	InfoWnd
		//ボタンの位置
		nBtnX = 764;
		nBtnY = 508;//590-69-10-3
		InfoWnd rInfoDept = new InfoWnd(ID_BTN_DEPT, nBtnX, nBtnY, 0, 0, this);
		GVWPComBtn rWPDept = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SAIL_BUTTON));
		rWPDept.SetSize(cx, cy);
		rInfoDept.PARAM = rWPDept;
		GVWndComBtn.CreateFunc(rInfoDept);

		//出航準備へ
		//***********************************************************
		//ボタンのID	InfoWnd
		//ボタンの位置
		nBtnX = 737;
		nBtnY = 13;
		string strFormat = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_FORMATION );
		InfoWnd rInfoFormat = new InfoWnd(ID_BTN_ORGANIZE, nBtnX, nBtnY, 0, 0, this);
		GVWPComBtn rWPFormat = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, strFormat);
		rWPFormat.SetSize(cw, ch);
		rInfoFormat.PARAM = rWPFormat;
		WndBase rWFormat = GVWndComBtn.CreateFunc(rInfoFormat);

		if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.DEPT_FLEET)) {
			TBL_TUTORIAL.SetArrow(rWFormat, true);
		}

		//海域探索中は不可
		if(MgrGVPlayer.SEA_SEARCH.TOWING_STATUS > 0) {
			// Organizing is disabled while sea-search towing status is above zero.
			rWFormat.SetEnable(false, true);
		}

		//宝の地図ボタン
		//***********************************************************
		if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.EVENT_INFO) &&
			MgrGVPlayer.EVENT_LIST.IsActive() == false) {
			// The treasure map button exists only once the EVENT_INFO tutorial is open and no
			// event is active. Its handler is registered either way.
			int cx2 = 737;
			int cy2 = 63;
			InfoWnd rInfoTreasureMap = new InfoWnd(ID_BTN_TREASURE_MAP, cx2, cy2, 0, 0, this);
			GVWPComBtn rWPTreasureMap = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP));
			rWPTreasureMap.SetSize(cw, ch);
			rInfoTreasureMap.PARAM = rWPTreasureMap;
			WndBase rTreasureMap = GVWndComBtn.CreateFunc(rInfoTreasureMap);
		}

		UpdateDeptButton();
		
		//ステータス確認
		//***********************************************************
		int nVitalX = 696;
		int nVitalY = 170;
		// The vital panel is opened in DEPT mode at a fixed position with its own computed size.
		int nVitalW = GVChildVital.CalcWidth();
		int nVitalH = GVChildVital.CalcHeight();
		MgrWnd.CreateWindow<GVChildVital>(new InfoWnd(ID_WND_VITAL, nVitalX, nVitalY, nVitalW, nVitalH, this) {
			PARAM = GVChildVital.E_TYPE.DEPT
		});

		//***********************************************************
		//主人公の背景
		int nFrameX = 686;
		int nFrameY = 213;
		int nFrameW = 244;
		int nFrameH = 223;
		// Decorative frame behind the vital area. Its ID is not kept, so nothing here looks it up
		// again.
		InfoWnd rInfoFrame = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, nFrameX, nFrameY, nFrameW, nFrameH, this);
		MgrWnd.CreateWindow<WndColNull>(rInfoFrame);

		//***********************************************************
		//体力状態ラベル
		int nLablX = 90;
		int nLablY = 476;
		InfoWndLbl rInfoLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CONDITION), DefsCol.UI, nLablX, nLablY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT);
		MgrWnd.CreateLbl(rInfoLbl);

		List<S_INFO_UID> arSortieList = MgrGVPlayer.FLEET.GetSortieArray();
		// Ships that cannot be found by UID are skipped, but slot i is still used for position.
		// Slot 2, for example, puts its icon at x 390 and its bar at x 415.
		for (int i = 0; i < arSortieList.Count; i++) {
			S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( arSortieList[i] );
			if (rShip == null) {
				continue;
			}
			//体力ゲージ
			int nIconX = 170 + (110 * (i));

			int nIconY = nLablY;
			// The sprite index is 93 plus the slot number, using the slot's ID from
			// ID_WND_SHIP_INDEX.
			IWIconSpr rIcon = new IWIconSpr(ID_WND_SHIP_INDEX[i], 93 + (i), nIconX, nIconY, 23, 22, this);
			MgrWnd.CreateSpr(rIcon);

			//ゲージ
			int nBarCnt = rShip.CONDITION;
			// The bar runs 0–100 and is filled with the ship's CONDITION. A value under 50 adds a
			// warning sprite as a child of the bar.
			int nBarX = 195 + (110 * (i));
			int nBarY = nLablY + 9;
			InfoWndBar rBar = new InfoWndBar(ID_WND_SHIP_GAUGE[i], nBarX, nBarY, 52, 4, 0, nBarCnt, 100, this);
			GVWndBarSmall rBarWnd = GVWndBarSmall.CreateFunc(rBar, DefsCol.SHIP_HP);

			if (nBarCnt < 50) {
				IWIconSprC rWarn = new IWIconSprC(64, 0, 0, rBarWnd);
				MgrWnd.CreateSpr(rWarn);
			}
			
		}

		//VIP			
		bool isOpen = MgrGVPlayer.STATUS.IsVictoryChance();
		// The fever banner appears under gold rush or victory chance. It defaults to message 102;
		// under victory chance each active event kind may replace it.
		if (MgrGVPlayer.STATUS.IsGoldRash(false) || isOpen) {

			int nPosX = 165;
			int nPosY = 240;

			//VIP表示
			int nMessageType = 102;
			// The event checks run in order battle, match, trade, dig, cate, so if several are
			// true the last match wins. Trade, dig and cate values without a case leave the
			// current number unchanged.
			if (isOpen) {
				if (MgrGVPlayer.EVENT_LIST.IsBattleEvent()) {
					switch (MgrGVPlayer.STATUS.EVENT_BTL_FERVER) {
						case E_EVENT_BTL_FEVER.DOUBLE_CHANCE:
							nMessageType = 110;
							break;
						case E_EVENT_BTL_FEVER.ATTACK_CHANCE:
							nMessageType = 122;
							break;
						case E_EVENT_BTL_FEVER.HEAL_CHANCE:
							nMessageType = 120;
							break;
						default:
							Debug.LogError("undifined_type:" + MgrGVPlayer.STATUS.EVENT_BTL_FERVER);
							break;
					}
				}
				if (MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
					switch(MgrGVPlayer.STATUS.EVENT_MATCH_FERVER){
						case E_EVENT_MATCH_FEVER.ECONOMY_CHANCE:
							nMessageType = 136;
							break;
						case E_EVENT_MATCH_FEVER.SKILL_CHANCE:
							nMessageType = 140;
							break;
						case E_EVENT_MATCH_FEVER.ASTRAL_CHANCE:
							nMessageType = 134;
							break;
						case E_EVENT_MATCH_FEVER.DOUBLE_CHANCE:
							nMessageType = 112;
							break;
						case E_EVENT_MATCH_FEVER.GUILD_CHANCE:
							nMessageType = 138;
							break;
						default:
							// An unknown match fever keeps the current message.
							Debug.LogError("undifined_type:" + MgrGVPlayer.STATUS.EVENT_MATCH_FERVER);
							break;
					}
				}
				if (MgrGVPlayer.EVENT_LIST.IsTradeEvent()) {
					switch (MgrGVPlayer.STATUS.EVENT_INVEST_FERVER) {
						case E_EVENT_INVEST_FEVER.NEXT_CHANCE:
							nMessageType = 114;
							break;
						case E_EVENT_INVEST_FEVER.THREE_CHANCE:
							nMessageType = 116;
							break;
						case E_EVENT_INVEST_FEVER.ZERO_CHANCE:
							nMessageType = 118;
							break;
						case E_EVENT_INVEST_FEVER.DOUBLE_CHANCE:
							nMessageType = 112;
							break;
					}

				}
				if(MgrGVPlayer.EVENT_LIST.IsDigEvent()){
					switch (MgrGVPlayer.STATUS.EVENT_DIG_FERVER) {
						case E_EVENT_DIG_FEVER.DOUBLE_CHANCE:
							nMessageType = 112;
							break;
						case E_EVENT_DIG_FEVER.ECONOMY_CHANCE:
							nMessageType = 136;
							break;
						case E_EVENT_DIG_FEVER.POINT_CHANCE:
							nMessageType = 146;
							break;
						case E_EVENT_DIG_FEVER.COLORFUL_CHANNCE:
							nMessageType = 144;
							break;
					}
				}
				if(MgrGVPlayer.EVENT_LIST.IsCateEvent()){
					switch (MgrGVPlayer.STATUS.EVENT_CATE_FERVER) {
						case E_EVENT_CATE_FEVER.DOUBLE_CHANCE:
							nMessageType = 112;
							break;
						case E_EVENT_CATE_FEVER.ECONOMY_CHANCE:
							nMessageType = 136;
							break;
					}
				}
			}

			// The banner is created as a SLAVE child sprite of this window at 165,240.
			WndBase rFever = MgrWnd.CreateSpr(new IWTextCGSprC(nMessageType, nPosX, nPosY, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});

		}

		//レジスト
		//***********************************************************
		//経路設定レイアウト
		RegCommand(ID_CHILD_CHART, FUNC_CHILD_CHART);

		//一次元描画関連
		RegCommand(ID_BTN_CLEAR, FUNC_BTN_CLEAR);
		// Each RegCommand routes commands for a window ID to its handler. Undo and clear both work
		// on the chart's route.
		RegCommand(ID_BTN_UNDO, FUNC_BTN_UNDO);
		
		//出航ボタン
		RegCommand(ID_BTN_DEPT, FUNC_BTN_DEPT);

		//出航準備へ
		RegCommand(ID_BTN_ORGANIZE, FUNC_BTN_ORGANIZE);

		//宝の地図
		RegCommand(ID_BTN_TREASURE_MAP, FUNC_BTN_TREASURE_MAP);
		
		//遺跡レイアウト
		RegCommand(ID_WND_RUIN_LIST, FUNC_WND_RUIN_LIST);

		//出撃前アンチマクロ情報ウィンドウ
		RegCommand(ID_WND_ANTIMACRO, FUNC_WND_ANTIMACRO);

		//RETURNボタン
		RegCommand(ID_BTN_RETURN, FUNC_BTN_RETURN);

		//補給
		RegCommand(ID_BTN_SETTINGS, FUNC_BTN_SETTINGS);
		// Both the supply button and the supply window it opens get handlers: one opens the modal,
		// the other handles its CLOSE.
		RegCommand(ID_WND_SETTINGS, FUNC_WND_SETTINGS);


		//***********************************************************
		//プロトコル-登録
		//***********************************************************
		//港
		if (TBL_TUTORIAL.IsDeptExecTutorial()) {
			// The tutorial check here matches the one in SendProtocolDept, so the registered
			// callback pair is the pair whose requests will be sent.
			MgrGVProtcol.RegCallBack(E_PROTO.DEPT_EXEC_PORT_TUTORIAL, CB_DEPT_EXEC_PORT_TUTORIAL_S);
			MgrGVProtcol.RegCallBack(E_PROTO.DEPT_EXEC_EXPLORE_TUTORIAL, CB_DEPT_EXEC_EXPLORE_TUTORIAL_S);
		} else {
			MgrGVProtcol.RegCallBack(E_PROTO.DEPT_EXEC_PORT, CB_DEPT_EXEC_PORT_S);
			MgrGVProtcol.RegCallBack(E_PROTO.DEPT_EXEC_EXPLORE, CB_DEPT_EXEC_EXPLORE_S);
		}
		//クエスト
		MgrGVProtcol.RegCallBack(E_PROTO.DEPT_EXEC_QUEST, CB_DEPT_EXEC_QUEST_S);
		//海戦
		MgrGVProtcol.RegCallBack(E_PROTO.DEPT_EXEC_BATTLE, CB_DEPT_EXEC_BATTLE_S);
		//イベント
		MgrGVProtcol.RegCallBack(E_PROTO.DEPT_EXEC_EVENT, CB_DEPT_EXEC_EVENT_S);
		
		//対人
		MgrGVProtcol.RegCallBack(E_PROTO.MATCH_START, CB_MATCH_START_S);

		// The base setup runs last, after every child window and handler is in place.
		base.OnCreate();
	}

	//static
	public static int CalcWidth()
	{
		// Fixed outer size of this window: 951 by 572.
		return 951;
	}
	public static int CalcHeight()
	{
		return 572;
	}
	//自身に介入
	public void UpdateInvalidate()
	{
	    // Asks for a deferred rebuild; the next Update rebuilds the info panel and the depart
	    // button.
	    m_bInvalidateSetting = true;
	}

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		// The base update runs first, then any pending rebuild.
		base.Update();

		// The flag is cleared only after both rebuild steps, so a rebuild requested during them is
		// dropped.
		if( m_bInvalidateSetting ) {
	        MakeDeptInfo(m_rSetting);
	        UpdateDeptButton();

	        m_bInvalidateSetting = false;
		}
	}

	protected void UpdateDeptButton()
	{
		// Check order: no button means do nothing; tutorial DEPT_EXEC not open means disabled; a
		// tutorial marker that decides the state wins; a null setting or zero sail length means
		// disabled; otherwise enabled.
		WndBase rBtn = MgrWnd.Find(ID_BTN_DEPT);
		if (rBtn == null) {
			return;
		}
		if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.DEPT_EXEC) == false) {
			rBtn.SetEnable(false, true);
			return;
		}

		// CheckTutorialMarker returns true when it has already set the button state for a tutorial
		// quest.
		if (CheckTutorialMarker(rBtn) == true) {
			return;
		}

		if (m_rSetting == null) {
			rBtn.SetEnable(false, true);
			return;
		}

		// No plotted distance means there is nothing to sail, so departure stays disabled.
		if (m_rSetting.nSailLength == 0)
		{
			rBtn.SetEnable(false, true);
			return;
		}
		rBtn.SetEnable(true, true);
	}

	protected void MakeDeptInfo(S_DEPT_SETTING rSetting)
	{
		// Removes the previous panel's labels by ID before new ones are made.
		foreach (int nWID in ID_LBL_INFO_LIST) {
			MgrWnd.FindDestroy(nWID);
		}
		ID_LBL_INFO_LIST.Clear();


		//食糧依存部分は参昇格バフだけは補給画面を開く度に変化するように変更
		if( MgrGVPlayer.STATUS.VIP_LEVEL > 1 ) {
			if( MgrGVPlayer.FLEET.IsFleetOnTheDepot() || MgrGVPlayer.FLEET.IsFleetOnThePort() || MgrGVPlayer.FLEET.IsFleetOnTheEventPort() ){
				MgrGVPlayer.STATUS.SetFood(MgrGVPlayer.STATUS.FOOD_MAX,MgrGVPlayer.STATUS.FOOD_MAX); //setしないと消えてしまう
			}
		}

		//食料
		int nFood = MgrGVPlayer.STATUS.FOOD;
		// Food and crew are read from live player state; route figures come from the rSetting
		// argument.
		int nFoodMax = MgrGVPlayer.STATUS.FOOD_MAX;

		// Every rebuild allocates 15 fresh label IDs and records them all in ID_LBL_INFO_LIST so
		// the next call can remove them.
		int ID_LBL_BASE_T2 = MgrWnd.GetNewWindowID();
		int ID_LBL_BASE_V2 = MgrWnd.GetNewWindowID();
		
		//クルー
		int nCrew = MgrGVPlayer.FLEET.CREW_NUM;
		int nCrewMax = MgrGVPlayer.FLEET.GetTotalCrewMax();

		int ID_LBL_BASE_T3 = MgrWnd.GetNewWindowID();
		int ID_LBL_BASE_V3 = MgrWnd.GetNewWindowID();
		int ID_LBL_VITAL_T = MgrWnd.GetNewWindowID();
		int ID_LBL_VITAL_V = MgrWnd.GetNewWindowID();
		int ID_LBL_SAFTY = MgrWnd.GetNewWindowID();
		int ID_LBL_CONDITION_T = MgrWnd.GetNewWindowID();
		int ID_LBL_CONDITION_V = MgrWnd.GetNewWindowID();
		int ID_LBL_BASE_T1 = MgrWnd.GetNewWindowID();
		int ID_LBL_BASE_V1 = MgrWnd.GetNewWindowID();
		int ID_LBL_INTEREST_T = MgrWnd.GetNewWindowID();
		int ID_LBL_INTEREST_V = MgrWnd.GetNewWindowID();
		int ID_LBL_TIDE_T = MgrWnd.GetNewWindowID();
		int ID_LBL_TIDE_V = MgrWnd.GetNewWindowID();


		ID_LBL_INFO_LIST.Add(ID_LBL_BASE_T2);
		ID_LBL_INFO_LIST.Add(ID_LBL_BASE_V2);

		ID_LBL_INFO_LIST.Add(ID_LBL_BASE_T3);
		ID_LBL_INFO_LIST.Add(ID_LBL_BASE_V3);
		ID_LBL_INFO_LIST.Add(ID_LBL_VITAL_T);
		ID_LBL_INFO_LIST.Add(ID_LBL_VITAL_V);
		ID_LBL_INFO_LIST.Add(ID_LBL_SAFTY);
		ID_LBL_INFO_LIST.Add(ID_LBL_CONDITION_T);
		ID_LBL_INFO_LIST.Add(ID_LBL_CONDITION_V);
		ID_LBL_INFO_LIST.Add(ID_LBL_BASE_T1);
		ID_LBL_INFO_LIST.Add(ID_LBL_BASE_V1);
		ID_LBL_INFO_LIST.Add(ID_LBL_INTEREST_T);
		ID_LBL_INFO_LIST.Add(ID_LBL_INTEREST_V);
		ID_LBL_INFO_LIST.Add(ID_LBL_TIDE_T);
		ID_LBL_INFO_LIST.Add(ID_LBL_TIDE_V);

		//-------------------------------------------------------------
		//内容
		//-------------------------------------------------------------
		string _str_base_t1 = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_NEED_WATER);//"必要海水";
		// The needed-water figure comes from GetNeedVital on the route's sail length.
		string _str_base_v1 = string.Format("{0}", GetNeedVital(rSetting.nSailLength));
		
		string _str_base_t2 = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE);//"航海可能距離";
		string _str_base_v2 = string.Format("{0}/{1}", rSetting.nSailLength, rSetting.nMaxLength);
		
		string _str_base_t3 = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_NEED_FOOD);	//"必要食糧";
		string _str_base_v3 = string.Format("{0}", rSetting.nNeedFood);

		string _str_vital_t = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_STOCK_FOOD);	//"所持食糧";
		string _str_vital_v = string.Format("{0}/{1}", nFood, nFoodMax);

		string _str_interest_t = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_SAILOR);	//"船乗り";
		string _str_interest_v = string.Format("{0}/{1}", nCrew, nCrewMax);

		string _str_tide_t = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_MORALE);	//"士気";
		// Morale text is produced by a message template filled with CREW_QUALITY.
		string _str_tide_v = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_X_PERCENT, MgrGVPlayer.FLEET.CREW_QUALITY);
		/////////////////////////////////////////////////
		//表示個数と食料がおかしくならないように表記を変更
		int basevital = 0;
		{
			// basevital is the max food without bonus, clamped to 10..50. With a base max of 40
			// and FOOD_MAX 60, 60 > 40, so the max is wrapped in {CB}{CE} and passed through
			// Util.ReplaceMsg.
			int maxfood = MgrGVPlayer.STATUS.GetMaxFoodWithoutBonus();
			basevital = Mathf.Clamp(maxfood, 10, 50);
		}
		if (nFoodMax > basevital) {
			_str_vital_v = string.Empty;
			string foodmax = "{CB}" + nFoodMax.ToString() + "{CE}";
			_str_vital_v = string.Format("{0}/{1}", nFood, foodmax);
			_str_vital_v = Util.ReplaceMsg(_str_vital_v);
		}
		
		string _str_hoge = string.Empty;

		// The red warning text is set only when the safety rate is below 60. Having 1 food spare
		// gives 55 and shows it; 2 spare gives 60 and hides it.
		if (GetSafetyRate(rSetting.nNeedFood, nFood) < 60)
		{
			_str_hoge = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SAIL_RISK); //"※食糧が足りないと事故のリスクが高まるかもしれません。";
		}
		else
		{
			_str_hoge = "";
		}


		//-------------------------------------------------------------
		//ウィンドウ生成
		//-------------------------------------------------------------
		//情報ビューア
		int nWordSize = MgrSystem.FS_W14;

		InfoWndLbl ifoWndLbl = new InfoWndLbl(ID_LBL_BASE_T1, _str_base_t1, DefsCol.UI, nWordSize, this);
		InfoWndLbl ifoWndLbl_v1 = new InfoWndLbl(ID_LBL_BASE_V1, _str_base_v1, DefsCol.UI, nWordSize, this);
		InfoWndLbl ifoWndLbl_t2 = new InfoWndLbl(ID_LBL_BASE_T2, _str_base_t2, DefsCol.UI, nWordSize, this);
		// The sail length value uses the larger FS_W20 font; the other labels use FS_W14.
		InfoWndLbl ifoWndLbl_v2 = new InfoWndLbl(ID_LBL_BASE_V2, _str_base_v2, DefsCol.UI, MgrSystem.FS_W20, this);
		
		InfoWndLbl ifoWndLbl_t3 = new InfoWndLbl(ID_LBL_BASE_T3, _str_base_t3, DefsCol.UI, nWordSize, this);
		InfoWndLbl ifoWndLbl_v3 = new InfoWndLbl(ID_LBL_BASE_V3, _str_base_v3, DefsCol.UI, nWordSize, this);
		InfoWndLbl ifoWndLbl_vt = new InfoWndLbl(ID_LBL_VITAL_T, _str_vital_t, DefsCol.UI, nWordSize, this);
		InfoWndLbl ifoWndLbl_vv = new InfoWndLbl(ID_LBL_VITAL_V, _str_vital_v, DefsCol.UI, nWordSize, this);

		InfoWndLbl ifoWndLbl_c = new InfoWndLbl(ID_LBL_SAFTY, _str_hoge, DefsCol.UI_RED, nWordSize, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		InfoWndLbl ifoWndLbl_cr = new InfoWndLbl(ID_LBL_INTEREST_T, _str_interest_t, DefsCol.UI, nWordSize, this);
		InfoWndLbl ifoWndLbl_cv = new InfoWndLbl(ID_LBL_INTEREST_V, _str_interest_v, DefsCol.UI, nWordSize, this);
		InfoWndLbl ifoWndLbl_i = new InfoWndLbl(ID_LBL_TIDE_T, _str_tide_t, DefsCol.UI, nWordSize, this);
		InfoWndLbl ifoWndLbl_iv = new InfoWndLbl(ID_LBL_TIDE_V, _str_tide_v, DefsCol.UI, nWordSize, this);

		//------------------------------------------------
		//安全度を取得
		//------------------------------------------------
		int nMapID = 0;
		int nDanger = 0;
		// Chart ID lookup: the chart's sea map, then its image ID in CHART.SEA_MAP, then
		// FindChartIDByID. Without the chart window nMapID stays 0.
		GVChildChart rParent = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
		if (rParent != null ) {
			int wid = rParent.GetSeaMapID();
			int nImageID = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(wid)];
			nMapID = MgrGVFix.GetArrayChart().FindChartIDByID(wid, nImageID);
		}

		bool bDisp = true;
		// With fixed chart data, an active event uses the fixed DANGER and otherwise the player's
		// chart danger. Without fixed data the player's danger is used only when nMapID > 0;
		// otherwise danger stays 0.
		S_FIX_CHART rFC = MgrGVFix.FindDataChart(nMapID);
		if (rFC != null) {
			if (MgrGVPlayer.EVENT_LIST.IsActive()) {
				nDanger = rFC.DANGER;
				if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
					bDisp = false;
				}
			}
			else {
				nDanger = MgrGVPlayer.CHART.GetDanger(nMapID);
			}
		} else if (nMapID > 0) {
			//-----------
			nDanger = MgrGVPlayer.CHART.GetDanger(nMapID);
			//-----------
		}
		// The percent text goes to the CONDITION_V label and the risk title to CONDITION_T. Both
		// turn red at 70 or more.
		string _str_condition_t = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PERCENT, nDanger);
		string _str_condition_v = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DEGREE_OF_RISK);
		Color color_condition = DefsCol.UI;
		if(nDanger >= 70){
			color_condition = DefsCol.UI_RED;
		}
		InfoWndLbl ifoWndLbl_cn = new InfoWndLbl(ID_LBL_CONDITION_T, _str_condition_v, color_condition, nWordSize, this);
		InfoWndLbl ifoWndLbl_civ = new InfoWndLbl(ID_LBL_CONDITION_V, _str_condition_t, color_condition, nWordSize, this);


		//-------------------------------------------------------------
		//配置
		//-------------------------------------------------------------
		m_Sizer = new WndSizer();
		// Rows are built as title plus right-aligned value inside a shared vertical stack; 194 is
		// the flex width given to every value.
		int cx = 194;
		
		m_Sizer.BeginHorizontal();
		m_Sizer.BeginVertical();
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, ifoWndLbl);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, ifoWndLbl_v1, cx);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertVBlank(10);
		
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, ifoWndLbl_t3);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, ifoWndLbl_v3, cx);
		m_Sizer.EndHorizontal();

		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, ifoWndLbl_vt);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, ifoWndLbl_vv, cx);
		m_Sizer.EndHorizontal();

		// The food warning line is right-aligned at width 206 (cx + 12) and sits under the food
		// rows.
		m_Sizer.InsertR(WndLbl.CreateFunc, ifoWndLbl_c, cx + 12);
		m_Sizer.InsertVBlank(3);

		m_Sizer.BeginHorizontal();
			m_Sizer.BeginVertical();
			m_Sizer.InsertFlexVBlank(105);
			m_Sizer.Insert(WndLbl.CreateFunc, ifoWndLbl_t2);
		m_Sizer.EndVertical();
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, ifoWndLbl_v2, cx);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertVBlank(10);


		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, ifoWndLbl_cr);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, ifoWndLbl_cv, cx);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank(7 * 2);

		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, ifoWndLbl_i);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, ifoWndLbl_iv, cx);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank(11 * 2);
		//---
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, ifoWndLbl_cn);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, ifoWndLbl_civ, cx);
		m_Sizer.EndHorizontal();
		//---
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();

		// The layout is placed at 708, 225, to the right of the chart.
		m_Sizer.Create(708, 210+15);

		//食糧不足の警告を点滅
		WndBase upb = MgrWnd.Find(ID_LBL_SAFTY);
		// The safety label pulses in scale, up to 1.5 over a 1.0 cycle in a loop. This happens
		// even when the label text is empty.
		if (upb != null) {
			upb.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.5f, 1.5f), 1.0f);
		}


		//-------------------------------------------------------------
		//ID
		//-------------------------------------------------------------
		//海戦出航ポップアップメニュー
		RegCommand(ID_WND_BTLINFO, FUNC_WND_BTLINFO);

		//対人出航ポップアップメニュー
		RegCommand(ID_WND_MATCHINFO, FUNC_WND_MATCHINFO); 
		
		//遺跡ポップアップメニュー
		RegCommand(ID_WND_RUININFO, FUNC_WND_RUININFO);

	}

	//出撃に必要な体力算出関数
	protected int GetNeedVital(int nSailLength)
	{
		// Returns 0 when IsDeptBonusLessThanLv is true; FUNC_BTN_DEPT skips its vital check under
		// the same condition.
		if( MgrGVPlayer.STATUS.IsDeptBonusLessThanLv() ) {
			return 0;
		}
		int nAveragePower = MgrGVPlayer.FLEET.GetAveragePower( E_OFFICER_POW_KIND.AP, false, true );
		// Max(2000, power)/200 is at least 10, so the rate is at most 100% and at least 50%. Power
		// 1500 gives 110 - 10 = 100, and a sail of 30 needs 30. Power 14000 gives 40, raised to
		// 50, so a sail of 30 needs 15.
		int nNeedWater = ( nSailLength * Mathf.Max( 50, 110 - Mathf.Max( 2000, nAveragePower ) / 200 ) ) / 100;

		// Halves the part above 10 with integer division: 30 becomes 20, and 15 becomes 13.
		if (nNeedWater > 10) {
			int nOffset = nNeedWater - 10;
			int nHalf = nOffset / 2;
			nNeedWater -= nHalf;
		}
		// Never below 1, so an empty route (0) still reports 1.
		nNeedWater = Math.Max( 1, nNeedWater );

		return nNeedWater;
	}
	//安全度算出関数
	protected int GetSafetyRate(int nNeedFood, int nHaveFood)
	{
		// nDiff is spare food: held minus needed.
		int nDiff = nHaveFood - nNeedFood;

		// 10 or more spare gives 100.
		if (10 <= nDiff) {
			return 100;
		}
		else if (0 <= nDiff) {
			// 0–9 spare gives 50–95 in steps of 5.
			return 50 + nDiff * 5;
		}
		else {
			// A shortfall lowers 50 by one point per missing food, with a floor of 10: -5 gives
			// 45, and -40 or worse gives 10.
			return Math.Max( 10, 50 + nDiff );
		}
	}

	//-------------------------------------------------------------
	//ステータス数値を元にガイドメッセージの更新
	//-------------------------------------------------------------
	//メッセージ表示
	protected void UpdateGuideMsg()
	{
		// Window ID 16 is looked up and cast to GVWndFooter to show the guide text.
		GVWndFooter ifoFooter = MgrWnd.Find(16) as GVWndFooter;
		// The base text is the city message; the sea message replaces it at sea, and a set goal
		// name replaces both.
		string strGuide = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_CITY_SP);
		if (MgrGVPlayer.FLEET.IsFleetOnTheSea()) {
			strGuide = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_OCEAN);	//目的地を決めましょう
		}
		if (m_rSetting.strEndName != string.Empty) {
			strGuide = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_SET_GOAL, m_rSetting.strEndName);	//[値]へ向かいますか？
		}
		// The if/else chain sets priority: water shortage, then explore target, then food shortage
		// (safety under 50 and food not full), then no remaining length.
		if (GetNeedVital(m_rSetting.nSailLength) > GVWndPlayerStatus.GetPlayerStatusCurVital()) {
			strGuide = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_WATER_SHORT);	//海水が足らないようです。
		} else if (m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.EXPLORE) {
			strGuide = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_SET_SEARCH, m_rSetting.strEndName);	//[値]周辺を探索しますか？
		} else if (GetSafetyRate(m_rSetting.nNeedFood, MgrGVPlayer.STATUS.FOOD) < 50 && MgrGVPlayer.STATUS.FOOD < MgrGVPlayer.STATUS.FOOD_MAX) {
			strGuide = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_FOOD_SHORT);	//食糧が足りないようです。
		} else if (m_rSetting.nMaxLength - m_rSetting.nSailLength == 0) {
			strGuide = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_NO_MORE);		//これ以上は行けません
		}
		ifoFooter.ChangeGuideMsg(strGuide);
	}

	//-------------------------------------------------------------
	//コールバック
	//-------------------------------------------------------------
	//チャート
	protected bool FUNC_CHILD_CHART(int _type, object _param)
	{
		// Handles commands from the chart child. Types without a case return false.
		switch (_type) {
		//一時停止機能
		case (int)GVChildChart.E_COM.REBUILD:
			// A REBUILD from the chart only refreshes the depart button state.
			UpdateDeptButton();
			break;

		//ルートを決定した時の挙動
		case (int)GVChildChart.E_COM.UPDATED:
			GVChildChart rParent = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if (rParent != null) {
				// A fresh setting object is filled from the chart; the guide updates at once and
				// the panel rebuild waits for Update.
				m_rSetting = new S_DEPT_SETTING();
				//描画中かどうかで出力内容が違って来る
				rParent.GetSetting(ref m_rSetting);	//記録参照
				UpdateGuideMsg();
				m_bInvalidateSetting = true;	//割り込み
			}
			return true;

		//遺跡選択
		case (int)GVChildChart.E_COM.RUINPOINT:

			{
				//リザルト中は起動しない
				GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
				// Ruin selection is ignored while the chart reports IS_FINISH.
				if (rChart != null && rChart.IS_FINISH) {
					return true;
				}
			}

			// This window hides while the ruin confirm dialog is open; the ruin handlers Show it
			// again.
			Hide();

			S_INFO_POS rRouteDecision1 = _param as S_INFO_POS;
			m_rTargetInfo = rRouteDecision1;
			m_nSelectPointID = rRouteDecision1.POINT_ID;

			//遺跡選択ダイアログ
			CreateRuinSelectDialog();
			return true;

		//海戦確認
		case (int)GVChildChart.E_COM.BTLPOINT:

			// Outside events, a fleet at sea cannot target battle points; only a message box
			// appears.
			if (!MgrGVPlayer.EVENT_LIST.IsActive() && MgrGVPlayer.FLEET.IsFleetOnTheSea()) {//on the seaは探索以外はできない
				MakeConfirmMsgBox(MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_TARGET_CANNOT_RESEARCH));	//探索はでません
				return true;
			}

			//リザルト中は起動しない
			GVChildChart rChart2 = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if (rChart2 != null && rChart2.IS_FINISH) {
				return true;
			}


			Hide();

			S_INFO_POS rRouteBattle = _param as S_INFO_POS;
			m_rTargetInfo = rRouteBattle;
			// The confirm window's go and cancel handlers (FUNC_WND_BTLINFO) remove this lock.
			MgrWnd.LockAdd();


			// A match event opens the match confirm, and anything else opens the battle confirm,
			// both built from the point's BATTLE_DECK_ID.
			if (MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
				MgrWnd.CreateSubUI<GVWndMatchConfirm>(new InfoWnd(ID_WND_MATCHINFO, 0, 0, GVWndMatchConfirm.CalcWidth(), GVWndMatchConfirm.CalcHeight(), this) {
					ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
					PARAM = new GVWPMatchConfirm(rRouteBattle.BATTLE_DECK_ID, GVWPMatchConfirm.E_MODE.EVENT_DEPT),
					PARAM_SUBUI = new WndParamSubUIC(BTL_INFO_X, BTL_INFO_Y, GVWndMatchConfirm.CalcWidth(), GVWndMatchConfirm.CalcHeight())
				}, 2);

				
			}
			else {
				MgrWnd.CreateSubUI<GVWndBtlConfirm>(new InfoWnd(ID_WND_BTLINFO, 0, 0, GVWndBtlConfirm.CalcWidth(), GVWndBtlConfirm.CalcHeight(), this) {
					ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
					PARAM = new GVWPBtlConfirm(rRouteBattle.BATTLE_DECK_ID),
					PARAM_SUBUI = new WndParamSubUIC(BTL_INFO_X, BTL_INFO_Y, GVWndBtlConfirm.CalcWidth(), GVWndBtlConfirm.CalcHeight())
				}, 2);
			}
			return true;

		//クエスト選択
		case (int)GVChildChart.E_COM.QUESTPOINT:

			if (!MgrGVPlayer.EVENT_LIST.IsActive() && MgrGVPlayer.FLEET.IsFleetOnTheSea()) {//on the seaは探索以外はできない
				MakeConfirmMsgBox(MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_TARGET_CANNOT_RESEARCH));	//探索はでません
				return true;
			}
			
			//リザルト中は起動しない
			GVChildChart rChart3 = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if (rChart3 != null && rChart3.IS_FINISH) {
				return true;
			}

			S_INFO_POS rQuest = _param as S_INFO_POS;

			// A quest point whose quest is missing from fixed data is ignored without hiding or
			// locking.
			S_FIX_QUEST rFQuest = MgrGVFix.FindDataQuest(rQuest.QUEST_ID);
			if( rFQuest == null ) {
				return true;
			}

			// Hide, lock and confirm follow the battle path. The quest confirm reports through
			// ID_WND_BTLINFO, so FUNC_WND_BTLINFO handles its go and cancel too.
			Hide();
			m_rTargetInfo = rQuest;
			MgrWnd.LockAdd();
			MgrWnd.CreateSubUI<GVWndBtlConfirm>(new InfoWnd(ID_WND_BTLINFO, 0, 0, GVWndBtlConfirm.CalcWidth(), GVWndBtlConfirm.CalcHeight(), this) {
				ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
				PARAM = new GVWPBtlConfirm(rQuest.QUEST_ID, E_LOGBOOK_KIND.BATTLE_QUEST),
				PARAM_SUBUI = new WndParamSubUIC(BTL_INFO_X, BTL_INFO_Y, GVWndBtlConfirm.CalcWidth(), GVWndBtlConfirm.CalcHeight())
			}, 2);
			return true;
		}
		return (false);
	}

	//クリアボタン
	protected bool FUNC_BTN_CLEAR(int _type, object _param)
	{
		switch(_type){
			case (int)E_COMMAND_TYPE.COMMAND:
				// The cancel sound plays even when the clear is then refused because drawing is in
				// progress.
				MgrGVSE.Play(E_SE.CANCEL,1.0f);
				
				GVChildChart rParent = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
				if (rParent != null) {

					//描画中だったら戻れないようにしている
					if (rParent.IsDrawing()) {
						return true;
					}

					// The route is cleared, then re-read so m_rSetting reflects the empty route.
					rParent.ClearRoute();

					//記録参照
					rParent.GetSetting(ref m_rSetting);
				
					// The guide text is reset directly to the city or ocean message instead of
					// going through UpdateGuideMsg.
					GVWndFooter ifoFooter = MgrWnd.Find(16) as GVWndFooter;
					string strGuide = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_CITY_SP);
					if (MgrGVPlayer.FLEET.IsFleetOnTheSea()) {
						strGuide = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_OCEAN);	//目的地を決めましょう
					}
					ifoFooter.ChangeGuideMsg(strGuide);
					
					m_bInvalidateSetting = true;	//割り込み
				}
				return true;
		}
		return (false);
	}

	//元に戻すボタン
	protected bool FUNC_BTN_UNDO(int _type, object _param)
	{
		switch(_type){
			case (int)E_COMMAND_TYPE.COMMAND:
				MgrGVSE.Play(E_SE.CANCEL,1.0f);
				
				GVChildChart rParent = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
				if (rParent != null) {

					//描画中だったら戻れないようにしている
					if (rParent.IsDrawing()) {
						// Undo is refused while the chart is drawing.
						return true;
					}
					//戻る処理
					rParent.Undo();

					rParent.GetSetting(ref m_rSetting);
			
					// The guide is recomputed from the route after undo; the info panel waits for
					// the next Update.
					UpdateGuideMsg();

					m_bInvalidateSetting = true;	//割り込み
				}
				return true;
		}
		return (false);
	}

	//RETURN時
	protected bool FUNC_BTN_RETURN(int _type, object _param)
	{
		switch (_type) {
			case (int)E_COMMAND_TYPE.COMMAND:
				// Queues scene 6 for the scene manager.
				MgrScene.SetNext(6);
				return true;
		}
		return (false);
	}

	//補給画面-開く
	protected bool FUNC_BTN_SETTINGS(int _type, object _param)
	{
		switch(_type) {
			case (int)E_COMMAND_TYPE.COMMAND:
				// Any earlier supply window is destroyed before a new modal opens, so only one
				// exists.
				MgrWnd.FindDestroy( ID_WND_SETTINGS );
				int wid = GVChildDeptSettings.CalcWidth();
				int hei = GVChildDeptSettings.CalcHeight();
				// The modal receives the current m_rSetting object as its parameter, with a sub-UI
				// area of 960 by 600.
				MgrWnd.CreateModal<GVChildDeptSettings>(new InfoWnd(ID_WND_SETTINGS, 220, 39, wid, hei, this) {PARAM = m_rSetting, PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false) }, null, true);
				return true;
		}
		return (false);
	}
	
	//補給画面-戻る
	protected bool FUNC_WND_SETTINGS(int _type, object _param)
	{
		switch (_type) {
			case (int)GVChildDeptSettings.E_COM.CLOSE:	// 装備設定画面から戻る
				// The modal is closed and destroyed, and equipment is reloaded from ITEM_LIST
				// before the chart is read again.
				MgrWnd.CloseModal(true);
				MgrWnd.FindDestroy( ID_WND_SETTINGS );
				
				//装備を読み込む
				m_arItemEquip = MgrGVPlayer.ITEM_LIST.ITEM_EQUIP_ARRAY;

				//---------
				GVChildChart rCPChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
				if (rCPChart != null) {
					// While the chart is drawing, the panel is not rebuilt here.
					if (rCPChart.IsDrawing()) {
						return true;
					}
					//読み込み後にレイアウト上で必要な部分を再計算して反映
					rCPChart.GetSetting(ref m_rSetting);
					MakeDeptInfo(m_rSetting);
				}
				//---------
				return true;
		}
		return (false);
	}
	
	//出航プロトコル送信
	protected bool SendProtocolDept(S_DEPT_SETTING.E_KIND _type)
	{
		S_SEND_DEPT_EXEC_PORT_DATA rPort;
		S_SEND_DEPT_EXEC_EXPLORE_DATA rExplore;
		S_SEND_DEPT_EXEC_QUEST_DATA rQuest;
		// Without the chart nothing is sent. The method returns true on every path.
		GVChildChart rParent = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
		if (rParent == null) {
			return true;
		}
		
		//装備
		ushort[] arItemEquip = new ushort[m_arItemEquip.Count];
		// Each equipped ID is narrowed to ushort for the request payload.
		for (int i = 0; i < arItemEquip.Length; i++) {
			arItemEquip[i] = (ushort)m_arItemEquip[i];
		}

		// Each Get*Data call fills the request from the chart's route, and the request is sent
		// only when that call returns true.
		switch (_type) {
		case S_DEPT_SETTING.E_KIND.PORT:
			
			// Port and explore have tutorial request types; quest and battle do not.
			if (TBL_TUTORIAL.IsDeptExecTutorial()) {
				S_SEND_DEPT_EXEC_PORT_TUTORIAL_DATA rPortT = new S_SEND_DEPT_EXEC_PORT_TUTORIAL_DATA();
				rPortT.ITEM_EQUIP = arItemEquip;
				if (rParent.GetExecPortData(ref rPortT) == true) {
					MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_PORT_TUTORIAL, rPortT);
				}
			} else {
				rPort = new S_SEND_DEPT_EXEC_PORT_DATA();
				rPort.ITEM_EQUIP = arItemEquip;
				if (rParent.GetExecPortData(ref rPort) == true) {
					MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_PORT, rPort);
				}
			}
			break;

		case S_DEPT_SETTING.E_KIND.EXPLORE:
			if (TBL_TUTORIAL.IsDeptExecTutorial()) {
				S_SEND_DEPT_EXEC_EXPLORE_TUTORIAL_DATA rExploreT = new S_SEND_DEPT_EXEC_EXPLORE_TUTORIAL_DATA();
				rExploreT.ITEM_EQUIP = arItemEquip;
				if (rParent.GetExecExploreData(ref rExploreT) == true) {
					MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_EXPLORE_TUTORIAL, rExploreT);
				}
			} else {
				rExplore = new S_SEND_DEPT_EXEC_EXPLORE_DATA();
				rExplore.ITEM_EQUIP = arItemEquip;
				if (rParent.GetExecExploreData(ref rExplore) == true) {
					MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_EXPLORE, rExplore);
				}
			}
			break;

		case S_DEPT_SETTING.E_KIND.QUEST:
			rQuest = new S_SEND_DEPT_EXEC_QUEST_DATA();
			rQuest.ITEM_EQUIP = arItemEquip;
			if (rParent.GetExecQuestData(ref rQuest) == true) {
				MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_QUEST, rQuest);
			}
			break;

		case S_DEPT_SETTING.E_KIND.BATTLE:
			// During an active event, a battle departure becomes an event request and the normal
			// battle path below is skipped.
			if (MgrGVPlayer.EVENT_LIST.IsActive() && MgrGVPlayer.EVENT_LIST.GetCurrentEvent() != null) {
				//海戦イベントとしてプロトコルを送る
				S_SEND_DEPT_EXEC_EVENT_DATA rRequest = new S_SEND_DEPT_EXEC_EVENT_DATA();
				if (rParent.GetExecEventData(ref rRequest) == true) {
					// Match events send MATCH_START first. The event request waits in m_rEvent
					// until CB_MATCH_START_S sends it.
					if(MgrGVPlayer.EVENT_LIST.GetCurrentEvent().TYPE == E_EVENT_TYPE.MATCH ){
						//対戦相手が変更できるようにする処理
						m_rEvent = rRequest;
						S_SEND_MATCH_START_DATA matchcal = new S_SEND_MATCH_START_DATA();
						// The opponent in BATTLE_INFO[1] is found among the match player IDs, and
						// its position becomes the MATCH_START index.
						int idx = Array.IndexOf(MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID, rRequest.BATTLE_INFO[1]);
						matchcal.INDEX = (byte)idx;
						//-------------------------------------ボス敵特攻の為の情報追加
						int pid = MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID[idx];
						// For player IDs under 10000, an NPC deck of TYPE 5 or 6 also sets BOSSID.
						if (pid < 10000) {
							S_FIX_NPC_DECK npcdeck = MgrGVFix.FindDataNPCDeck(pid);
							if (npcdeck.TYPE == 6 || npcdeck.TYPE == 5) {
								matchcal.BOSSID = (uint)pid;
							}
						}
						//-------------------------------------
						m_rEvent.BATTLE_INFO[1] = MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID[idx];
						MgrGVProtcol.Send(E_PROTO.MATCH_START, matchcal);
					}else{
						MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_EVENT, rRequest);
					}
				}
				return true;
			}
			// The normal battle request is stored in a field so the anti-macro path can resend it
			// with the player's answer.
			rSendExecBtl = new S_SEND_DEPT_EXEC_BATTLE_DATA();
			rSendExecBtl.ANTIMACRO_PARAM = Convert.ToInt32( E_FLEET_ANTIMACRO_CLI_ANS.NONE );
			rSendExecBtl.ITEM_EQUIP = arItemEquip;
			if (rParent.GetExecBattleData(ref rSendExecBtl) == true) {
				MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_BATTLE, rSendExecBtl);
			}
			break;
		}
		return true;
	}
	
	//航海開始ボタン
	protected bool FUNC_BTN_DEPT(int _type, object _param)
	{
		switch (_type) {
		case (int)E_COMMAND_TYPE.COMMAND:
			// Depart handler: each failed gate shows a message or does nothing, and only the final
			// dialog's yes leads to a send.
			GVChildChart rParent = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if (rParent == null) {
				return true;
			}

			//描画中だったら戻れないようにしている
			if (rParent.IsDrawing()) {
				return true;
			}

			//出発できるか体力の確認
			S_DEPT_SETTING rSetting = new S_DEPT_SETTING();
			// A fresh setting is read for the vital and food checks; the kind and end name shown
			// below come from m_rSetting.
			rParent.GetSetting(ref rSetting);

			// The last route is stored before any check, so it is recorded even when departure is
			// then refused.
			MgrGVPlayer.CHART.LAST_ROUTE = rSetting.arLastRoute;
						
			//------------------------------------------------
			//体力が足りない場合は通信エラーが起こる前に介入を行う。
			//------------------------------------------------
			if (!MgrGVPlayer.STATUS.IsDeptBonusLessThanLv() && GetNeedVital(rSetting.nSailLength) > GVWndPlayerStatus.GetPlayerStatusCurVital()) {
				// When needed water exceeds current vital, the vital charge window opens before
				// any request is sent.
				string _str_msg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
				GVChargeVital.Create(null, null, this, _str_msg);
				return true;
			}

			//------------------------------------------------
			//航海海域チェック
			//	主にイベントクエストのルール
			//------------------------------------------------
			if (MgrGVPlayer.EVENT_LIST.IsActive()) {
				// An event restriction above INVALID must be met by the current fleet.
				E_EVENT_BONUS_CONDITION aCond = MgrGVPlayer.EVENT_LIST.GetCurrentEvent().RESTRICTION;
				if (aCond > E_EVENT_BONUS_CONDITION.INVALID) {
					if (MgrGVPlayer.FLEET.ChkCurFleetRestriction(aCond) == false) {
						MakeConfirmMsgBox(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION_NOT_LEAVING));	//編制条件を満たしていません。出撃できません
						return true;
					}
				}
			}
			else {
				// Outside events, a battle departure from the open sea is refused.
				if (MgrGVPlayer.FLEET.IsFleetOnTheSea() && m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.BATTLE) {
					MakeConfirmMsgBox(MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_TARGET_CANNOT_RESEARCH));	//イベント外で海の上からであれば海戦できない
					return true;
				}
			}

			//------------------------------------------------
			//食料不足の確認
			//------------------------------------------------
			int nosafty = GetSafetyRate(rSetting.nNeedFood, MgrGVPlayer.STATUS.FOOD);
			//満タンじゃなくても、食糧が足りている場合もある
			if (nosafty < 50 && MgrGVPlayer.STATUS.FOOD < MgrGVPlayer.STATUS.FOOD_MAX) {
				// Reached when safety is under 50 and food is not full; needing 20 with 15 held
				// gives 45. A yes here sends without the route confirm below.
				string _str_msg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_SEARCH_FOOD_SHORT);
				WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, _str_msg, DefsCol.UI);
				GVWndYesNo.Create(param, FUNC_BTN_DEPT_YES, null, false, true);
				return true;
			}

			string _str_dept_msg = string.Empty;
			//###############################################
			if (m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.PORT) {
				// The confirm text depends on the kind; quest uses the battle wording.
				_str_dept_msg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_PORT_FINAL_OK, m_rSetting.strEndName);	//%へ帰投しますか？
			} else if (m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.EXPLORE) {
				_str_dept_msg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_SEARCH_FINAL_OK, m_rSetting.strEndName);	//%を探索しますか？
			} else if (m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.BATTLE || m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.QUEST) {
				_str_dept_msg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_BATTLE_FINAL_OK, m_rSetting.strEndName);	//%と戦闘しますか？
			}

			//爆雷
			if (m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.BATTLE) {
				//イベント中は表示しない
				if (MgrGVPlayer.EVENT_LIST.IsActive() && MgrGVPlayer.EVENT_LIST.GetCurrentEvent() != null) {
					//なにもしない
				} else {
					// For battle departures during an active event the notice is left out; outside
					// that, equipping item ID 116 appends the notice line.
					foreach (ushort wItemID in m_arItemEquip) {
						if (wItemID == 116) {
							_str_dept_msg += "\n";
							_str_dept_msg += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SPECIAL_BOMB_NOTICE);
							break;
						}
					}
				}
			} else {
				foreach (ushort wItemID in m_arItemEquip) {
					if (wItemID == 116) {
						_str_dept_msg += "\n";
						_str_dept_msg += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SPECIAL_BOMB_NOTICE);
						break;
					}
				}
			}
			_str_dept_msg = Util.ReplaceMsg(_str_dept_msg);
			WndParamYesNo param2 = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, _str_dept_msg, DefsCol.UI);
			GVWndYesNo.Create(param2, FUNC_BTN_DEPT_YES, null, false, true);
			return true;
		}
		return (false);
	}
	protected void FUNC_BTN_DEPT_YES(object _param)
	{
		// Sends using m_rSetting's kind, so a route changed between the dialog and this yes is
		// sent with its new kind.
		SendProtocolDept(m_rSetting.m_eKind);
	}

	//「出撃準備」ボタン
	protected bool FUNC_BTN_ORGANIZE(int _type, object _param)
	{
		switch(_type){
			case (int)E_COMMAND_TYPE.COMMAND:
				// Posts a command under this window's own ID with DEPARTURE as the transit value.
				PostCommand(ID, _type, GVWndPierView.E_TRANSIT.DEPARTURE);
				return true;
		}
		return (false);
	}

	//「宝の地図」ボタン
	protected bool FUNC_BTN_TREASURE_MAP(int _type, object _param)
	{
		switch (_type) {
		case (int)E_COMMAND_TYPE.COMMAND:
			// Posts a command under this window's own ID with TREASURE_MAP as the transit value.
			PostCommand(ID, _type, GVWndPierView.E_TRANSIT.TREASURE_MAP);
			return true;
		}
		return (false);
	}
	/// <summary>
	/// Callback for info-only dialogs; it does nothing, so any lock and confirm window stay as they
	/// were.
	/// </summary>
	protected void FUNC_EVENT_CALLBACK(object _param)
	{
	}


	//	アドベンチャー海戦ウィンドウコールバック
	protected bool FUNC_WND_BTLINFO(int _type, object _param)
	{
		switch (_type) {

		case (int)GVWndBtlConfirm.E_COM.DEPT_GO:

			// With an active BTL event and DRIVE_POINT 0, go is refused and the confirm window
			// stays open, still locked.
			if (MgrGVPlayer.EVENT_LIST.IsActive() && MgrGVPlayer.EVENT_LIST.GetCurrentEvent() != null &&
				MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.BTL && MgrGVPlayer.STATUS.DRIVE_POINT == 0) {
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_NO_ATRACK_POINT);
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI), FUNC_EVENT_CALLBACK, null, false, true);
				return true;
			}

			// Releases the lock taken when the confirm opened, closes it, shows this window and
			// commits the chosen point as the route.
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_BTLINFO);
			Show();

			GVChildChart rParent = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if (rParent != null) {
				rParent.SetRoute(m_rTargetInfo);
			}

			UpdateDeptButton();

			return true;

		case (int)GVWndBtlConfirm.E_COM.DEPT_CANCEL:
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_BTLINFO);
			Show();

			UpdateDeptButton();
			return true;
		}
		return false;
	}


	//	出航前アンチマクロ確認ウィンドウコールバック
	protected bool FUNC_WND_ANTIMACRO(int _type, object _param)
	{
		// Acts only on an E_FLEET_ANTIMACRO_CLI_ANS parameter; _type is not checked.
		if (_param is E_FLEET_ANTIMACRO_CLI_ANS == false) {
			return false;
		}

		MgrWnd.LockDel();
		MgrWnd.FindDestroy(ID_WND_ANTIMACRO);
		Show();
		// The resend copies battle info, nodes and equipment from the stored request and sets
		// ANTIMACRO_PARAM to the player's answer.
		rSendExecBtl2 = new S_SEND_DEPT_EXEC_BATTLE_DATA();
		rSendExecBtl2.BATTLE_INFO = rSendExecBtl.BATTLE_INFO;
		rSendExecBtl2.NODE_NUM = rSendExecBtl.NODE_NUM;
		rSendExecBtl2.NODE_SEAMAP_ID = rSendExecBtl.NODE_SEAMAP_ID;
		rSendExecBtl2.NODE_X = rSendExecBtl.NODE_X;
		rSendExecBtl2.NODE_Y = rSendExecBtl.NODE_Y;
		rSendExecBtl2.ITEM_EQUIP = rSendExecBtl.ITEM_EQUIP;
		rSendExecBtl2.ANTIMACRO_PARAM = Convert.ToInt32( _param );

		MgrGVProtcol.Send( E_PROTO.DEPT_EXEC_BATTLE, rSendExecBtl2 );
		return true;
	}
	
	//対人海戦出港コールバック
	protected bool FUNC_WND_MATCHINFO(int _type, object _param)
	{
		switch (_type) {

		case (int)GVWndMatchConfirm.E_COM.DECIDE:
			int matchBtlPoint = MgrGVPlayer.PVP.BTL_POINT;
			// Decide is refused when PVP battle points are 0 and the counts of items 41 and 40 are
			// both zero or less.
			if (matchBtlPoint == 0 && 0 >= MgrGVPlayer.ITEM_LIST.GetItemCount(41) && 0 >= MgrGVPlayer.ITEM_LIST.GetItemCount(40)) {
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_NOPOINT);
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI), FUNC_EVENT_CALLBACK, null, false, true);
				return true;
			}
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_MATCHINFO);
			Show();

			GVChildChart rParent = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if (rParent != null) {
				rParent.SetRoute(m_rTargetInfo);
			}

			UpdateDeptButton();

			return true;

		case (int)GVWndMatchConfirm.E_COM.CANCEL:
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_MATCHINFO);
			Show();

			UpdateDeptButton();
			return true;
		}
		return false;
	}
	

	//遺跡イベントコールバック
	protected bool FUNC_WND_RUININFO(int _type, object _param)
	{
		switch (_type) {

		//---通常の遺跡---
		case (int)GVWndRuinConfirm.E_COM.DEPT_GO:
			// Go and cancel release the confirm's lock and close it; only go sets the stored
			// target as the route.
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_RUININFO);
			Show();

			GVChildChart rParent = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if (rParent != null) {
				rParent.SetRoute(m_rTargetInfo);
			}

			UpdateDeptButton();

			return true;

		case (int)GVWndRuinConfirm.E_COM.DEPT_CANCEL:
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_RUININFO);
			Show();

			UpdateDeptButton();
			return true;

		case (int)GVWndRuinConfirm.E_COM.DETAIL:
			// The lock is released and taken again, so one lock stays held while the ruin list
			// replaces the confirm.
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_RUININFO);
			MgrWnd.LockAdd();

			CreateRuinList( E_LIST_RTS.RUIN_SELECT, 0 );
			return true;
		}
		return false;
	}

	protected void CreateRuinList(E_LIST_RTS _eType, int _nRuinID)
	{
		// Destroys any earlier list so only one ruin list window exists at a time.
		MgrWnd.FindDestroy(ID_WND_RUIN_LIST);

		//探索先の遺跡のタイプ取得を行うために、ポイントのID、遺跡の選択リストが空のときは戻る
		if( _eType == E_LIST_RTS.RUIN_SELECT ) {
			// In selection mode an empty explorable list shows a message instead. That message's
			// callback releases a lock and reopens the confirm dialog.
			List<S_FIX_RUIN_BASE> rRuinList = MgrGVPlayer.RUIN_LIST.GetEnableExploreList( m_nSelectPointID, true );
			if( rRuinList.Count == 0 ) {
				string strDispMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ADV_INFO_NO_RUIN);	//遺跡はありません

				GVWndYesNo.Create(
					new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strDispMsg, DefsCol.UI),
					FUNC_RUIN_NONE_CALLBACK, null, false, true);
				return;
			}
		}

		int nWidth = GVWndRuinList.CalcWidth( _eType );
		int nHeight = GVWndRuinList.CalcHeight( _eType );
		InfoWnd rInfoRuin = new InfoWnd(ID_WND_RUIN_LIST, 0, 0, nWidth, nHeight, this);
		GVWPRuinList rWPRuin = new GVWPRuinList( _eType, _nRuinID, E_LIST_RCS.DEPT, m_nSelectPointID, null, null );
		rInfoRuin.PARAM = rWPRuin;
		// The list's height includes GVWndRuinList.CalcBtnMargin.
		rInfoRuin.PARAM_SUBUI = new WndParamSubUI( WIN_SELECT_X, WIN_SELECT_Y, nWidth, nHeight + GVWndRuinList.CalcBtnMargin(), null, false );
		rInfoRuin.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		MgrWnd.CreateSubUI<GVWndRuinList>(rInfoRuin, 2 );
	}
	
	protected void FUNC_RUIN_NONE_CALLBACK(object _param)
	{
		// LockDel followed by CreateRuinSelectDialog's LockAdd leaves the lock count unchanged.
		MgrWnd.LockDel();
		CreateRuinSelectDialog();	//遺跡選択
	}

	protected bool FUNC_WND_RUIN_LIST(int _type, object _param)
	{
		switch(_type){
			case (int)GVWndRuinList.E_COM.UPDATE:
				//レベル選択へ
				CreateRuinList( E_LIST_RTS.LEVEL_SELECT, int.Parse( _param.ToString() ) );
				return true;

			// CLOSE reopens the ruin confirm dialog and returns false.
			case (int)GVWndRuinList.E_COM.CLOSE:
				CreateRuinSelectDialog();	//遺跡選択
				break;
		}
		return false;
	}

	protected void CreateRuinSelectDialog()
	{
		// Takes the lock that the ruin confirm's go, cancel and detail handlers release.
		MgrWnd.LockAdd();
		 MgrWnd.CreateSubUI<GVWndRuinConfirm>(new InfoWnd(ID_WND_RUININFO, 0, 0, GVWndRuinConfirm.CalcWidth(), GVWndRuinConfirm.CalcHeight(), this) {
			ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
			PARAM = new GVWPRuinConfirm(m_nSelectPointID, GVWPRuinConfirm.E_MODE.COMMON),
			PARAM_SUBUI = new WndParamSubUIC(BTL_INFO_X, BTL_INFO_Y, GVWndRuinConfirm.CalcWidth(), GVWndRuinConfirm.CalcHeight())
		}, 2);
	}

	//共通確認メッセージ
	protected void MakeConfirmMsgBox(string strDispMsg)
	{
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strDispMsg, DefsCol.UI);
		GVWndYesNo.Create(param, FUNC_CONFIRM_CALLBACK, null, false, true);
	}



	//-------------------------------------------------------------------------------
	//プロトコル-コールバックに登録
	//-------------------------------------------------------------------------------
	//	MATCH_START_S
	//
	protected bool CB_MATCH_START_S(E_PROTO eProto, object rParam)
	{
		// Loads the match target, basic data and wave resist value, then sends the event request
		// stored before MATCH_START.
		S_RECV_MATCH_START_DATA rFetch = rParam as S_RECV_MATCH_START_DATA;

		//---------------------------------------------------------
		//レポート作成
		MgrGVPlayer.MATCH.Init(rFetch.GET_MATCH_TARGET(), rFetch.GET_MATCH_BASIC(), rFetch.WAVE_RESIST_VAL);
		// Its reply arrives at CB_DEPT_EXEC_EVENT_S, which moves to the sea.
		MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_EVENT, m_rEvent);
		//---------------------------------------------------------
		return (true);
	}



	//	CB_DEPT_EXEC_PORT_S
	//
	protected bool CB_DEPT_EXEC_PORT_S(E_PROTO _proto, object _param)
	{
		S_RECV_DEPT_EXEC_PORT_DATA rFetch = _param as S_RECV_DEPT_EXEC_PORT_DATA;

		//---------------------------------------------------------
		//レポート作成
		MgrGVPlayer.LOG.Init(rFetch.GET_LOG());

		//-------------
		//シーン移動
		MgrScene.SetNext( (int)E_SYS_SCENE.SEA );

		//-------------
		//パラメーター反映
		//-------------
		MgrGVPlayer.STATUS.SetVital(rFetch.GET_SYNC_WATER());
		//---------------------------------------------------------
		return (true);
	}

	protected bool CB_DEPT_EXEC_PORT_TUTORIAL_S(E_PROTO _proto, object _param)
	{
		// The tutorial callbacks ignore _param and parse the protocol manager's last JSON with
		// LitJson into the normal port reply type.
		string strJson = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_DEPT_EXEC_PORT_DATA rFetch = LitJson.JsonMapper.ToObject<S_RECV_DEPT_EXEC_PORT_DATA>(strJson);

		//---------------------------------------------------------
		//レポート作成
		MgrGVPlayer.LOG.Init(rFetch.GET_LOG());

		//-------------
		//シーン移動
		MgrScene.SetNext( (int)E_SYS_SCENE.SEA );

		//-------------
		//パラメーター反映
		//-------------
		MgrGVPlayer.STATUS.SetVital(rFetch.GET_SYNC_WATER());
		//---------------------------------------------------------
		return (true);
	}

	//	CB_DEPT_EXEC_EXPLORE_S
	//
	protected bool CB_DEPT_EXEC_EXPLORE_S(E_PROTO _proto, object _param)
	{
		S_RECV_DEPT_EXEC_EXPLORE_DATA rFetch = _param as S_RECV_DEPT_EXEC_EXPLORE_DATA;

		//---------------------------------------------------------
		//レポート作成
		MgrGVPlayer.LOG.Init(rFetch.GET_LOG());

		//-------------
		//シーン移動
		MgrScene.SetNext( (int)E_SYS_SCENE.SEA );

		//-------------
		//パラメーター反映
		//-------------
		MgrGVPlayer.STATUS.SetVital(rFetch.GET_SYNC_WATER());

		//---------------------------------------------------------
		return (true);
	}


	protected bool CB_DEPT_EXEC_EXPLORE_TUTORIAL_S(E_PROTO _proto, object _param)
	{
		string strJson = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_DEPT_EXEC_EXPLORE_DATA rFetch = LitJson.JsonMapper.ToObject<S_RECV_DEPT_EXEC_EXPLORE_DATA>(strJson);

		//---------------------------------------------------------
		//レポート作成
		MgrGVPlayer.LOG.Init(rFetch.GET_LOG());

		//-------------
		//シーン移動
		MgrScene.SetNext( (int)E_SYS_SCENE.SEA );

		//-------------
		//パラメーター反映
		//-------------
		MgrGVPlayer.STATUS.SetVital(rFetch.GET_SYNC_WATER());

		//---------------------------------------------------------
		return (true);
	}

	protected bool CB_DEPT_EXEC_QUEST_S(E_PROTO _proto, object _param)
	{
		S_RECV_DEPT_EXEC_QUEST_DATA rFetch = _param as S_RECV_DEPT_EXEC_QUEST_DATA;

		//---------------------------------------------------------
		//レポート作成
		MgrGVPlayer.LOG.Init(rFetch.GET_LOG());

		//-------------
		//シーン移動
		MgrScene.SetNext( (int)E_SYS_SCENE.SEA );

		//-------------
		//パラメーター反映
		//-------------
		MgrGVPlayer.STATUS.SetVital(rFetch.GET_SYNC_WATER());

		//---------------------------------------------------------
		return (true);
	}

	protected bool CB_DEPT_EXEC_BATTLE_S(E_PROTO _proto, object _param)
	{
		Debug.Log("CB_DEPT_EXEC_BATTLE_S");
		S_RECV_DEPT_EXEC_BATTLE_DATA rFetch = _param as S_RECV_DEPT_EXEC_BATTLE_DATA;

		// The reply's anti-macro status chooses the outcome; values without a case do nothing.
		switch( (E_FLEET_ANTIMACRO_MEMC_STAT)rFetch.ANTIMACRO_MEMC_STAT ) {
		//アンチマクロ起動タイミングに該当ならウィンドウを生成
		case E_FLEET_ANTIMACRO_MEMC_STAT.NONE:
            // NONE hides this screen and opens the locked anti-macro window; its answer returns
            // through FUNC_WND_ANTIMACRO, which resends the battle request.
            Hide();
			MgrWnd.LockAdd();
			MgrWnd.CreateSubUI<GVWndAntimacro>(new InfoWnd(ID_WND_ANTIMACRO, 0, 0, GVWndAntimacro.CalcWidth(), GVWndAntimacro.CalcHeight(), this) {
				ANIME_TYPE = InfoWnd.E_OPEN_ANIME.STATIC,
				PARAM_SUBUI = new WndParamSubUIC(0, 0, GVWndAntimacro.CalcWidth(), GVWndAntimacro.CalcHeight())
			}, 2);			
			break;

		//出航
		case E_FLEET_ANTIMACRO_MEMC_STAT.CORRECT:

			//---------------------------------------------------------
			//レポート作成
			MgrGVPlayer.LOG.Init(rFetch.GET_LOG());

			//-------------
			//シーン移動
			MgrScene.SetNext( (int)E_SYS_SCENE.SEA );

			//-------------
			//パラメーター反映
			//-------------
			MgrGVPlayer.STATUS.SetVital(rFetch.GET_SYNC_WATER());
			break;

		//出航制限時間を表示
		case E_FLEET_ANTIMACRO_MEMC_STAT.WRONG:
			// The wait span in seconds is split into hours, minutes and seconds, each with two
			// digits. 3725 gives 01, 02 and 05.
			int nTime = rFetch.ANTIMACRO_MEMC_SPAN;
			string strSec = ( nTime % 60 ).ToString( "D2" );
			nTime /= 60;
            string strMin = (nTime % 60).ToString("D2");
			string strHour = ( nTime / 60 ).ToString( "D2" );
			//%時間%分%秒は冒険に出ないようにします。
			string strDispMsg = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ANTIMACRO_DO_NOT_GO, strHour, strMin, strSec );

			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strDispMsg, DefsCol.UI);
			GVWndYesNo.Create(param, FUNC_CONFIRM_CALLBACK, null, false, true);
			break;
		}
		return (true);
	}


	protected bool CB_DEPT_EXEC_EVENT_S(E_PROTO _proto, object _param)
	{
		S_RECV_DEPT_EXEC_EVENT_DATA rFetch = _param as S_RECV_DEPT_EXEC_EVENT_DATA;

		//---------------------------------------------------------
		//レポート作成
		MgrGVPlayer.LOG.Init(rFetch.GET_LOG());

		//パラメーター反映
		MgrGVPlayer.STATUS.SetVital(rFetch.GET_SYNC_WATER());

		//-------------
		//シーン移動
		MgrScene.SetNext((int)E_SYS_SCENE.SEA);

		return (true);
	}

	protected static void FUNC_CONFIRM_CALLBACK(object _param)
	{
	}

	/// <summary>
	/// Handles the depart button only during the DEPT_EXEC tutorial marker for quests 9, 25 and
	/// 30001. It returns true when it has set the button state, so UpdateDeptButton stops.
	/// </summary>
	protected bool CheckTutorialMarker(WndBase rBtn)
	{
		if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.DEPT_EXEC)) {
			S_INFO_TUTORIAL rInfo = MgrGVPlayer.QUEST_LIST.FindTutorialInfo();
			
			if (rInfo == null || rInfo.QUEST_ID == 0) {
				return false;
			}

			if (m_rSetting == null) {
				return false;
			}

			GVChildChart rParent = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if (rParent == null) {
				return false;
			}

			// For each quest the button is enabled with an arrow once the route ends at the target
			// point base. Otherwise the button is disabled and the chart points its arrow at the
			// target.
			switch (rInfo.QUEST_ID) {
			case 9:
				int nTarget1 = 5;	//城塞都市シュトーレス
				if (TutorialArrowState(S_DEPT_SETTING.E_KIND.PORT, nTarget1, rParent.GetEndPointID()) == true) {
					rBtn.SetEnable(true, true);
					TBL_TUTORIAL.SetArrow(rBtn, true, 0);
				} else {
					rBtn.SetEnable(false, true);
					rParent.SetArrow(nTarget1);
				}
				return true;

			case 25:
				int nTarget2 = 1;	//表口湊シーバンス
				if (TutorialArrowState(S_DEPT_SETTING.E_KIND.PORT, nTarget2, rParent.GetEndPointID()) == true) {
					rBtn.SetEnable(true, true);
					TBL_TUTORIAL.SetArrow(rBtn, true, 0);
				} else {
					rBtn.SetEnable(false, true);
					rParent.SetArrow(nTarget2);
				}
				return true;

			case 30001:
				int nTarget3 = 62;
				if (TutorialArrowState(S_DEPT_SETTING.E_KIND.QUEST, nTarget3, rParent.GetEndPointID()) == true) {
					rBtn.SetEnable(true, true);
					TBL_TUTORIAL.SetArrow(rBtn, true, 0);
				} else {
					rBtn.SetEnable(false, true);
					rParent.SetArrow(nTarget3);
				}
				return true;
			}
		}
		return false;
	}

	protected bool TutorialArrowState(S_DEPT_SETTING.E_KIND eKind, int nTargetPointID, int nEndPointID)
	{
		// True only for a non-zero route of the expected kind whose end point's fixed
		// POINT_BASE_ID equals the target.
		if (m_rSetting.nSailLength > 0
			&& m_rSetting.m_eKind == eKind
			&& nEndPointID != 0) {
			S_FIX_POINT rFT = MgrGVFix.FindDataPoint(nEndPointID);
			if (rFT.POINT_BASE_ID == nTargetPointID) {
				return true;
			}
		}
		return false;
	}
}

/*
 * Runs the departure screen, where the player plots a route on a chart child window, checks what
 * the trip costs, and sends the departure request. OnCreate loads the ready data and builds the
 * chart, the fleet condition strip, the info panel and the buttons, then registers commands and
 * server reply callbacks, so it must run before any other method touches the shared lists. Chart
 * notifications and button presses update m_rSetting from the chart and raise
 * m_bInvalidateSetting, and Update rebuilds the panel and the depart button once per frame.
 * Tapping a target on the chart opens a confirm dialog, with m_rTargetInfo held until the dialog
 * confirms and SetRoute applies it. Pressing depart checks water, event restrictions and food,
 * shows a yes/no dialog, and SendProtocolDept picks a protocol by kind; the reply callbacks then
 * switch to the sea or port scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVWndDept : WndBase
{
	/// <summary>
	/// Visible chart area. It is passed to the chart through SetShowSize and, together with the sea
	/// map, it sets the chart window size through GVChildChart.CalcWidth and CalcHeight.
	/// </summary>
	public const int			WIDTH_CHART	= 528;
	public const int			HEIGHT_CHART	= 368;
	/// <summary>
	/// Centre point inside this window. OnCreate centres the chart child on it.
	/// </summary>
	private const int			CX_CHART	= 292;
	private const int			CY_CHART	= 206;
	/// <summary>
	/// Offset handed to WndParamSubUIC for the battle, match and ruin confirm dialogs.
	/// </summary>
	private const int BTL_INFO_X = 0;
	private const int BTL_INFO_Y = 19;

	/// <summary>
	/// Slot value taken from SEAMAP_SLOT for the current sea map. It is passed to the chart
	/// parameter in OnCreate.
	/// </summary>
	private int					m_nIdentify;
	/// <summary>
	/// Point id of the last ruin target tapped on the chart. The ruin confirm dialog and the ruin
	/// list both read it, including when they are reopened.
	/// </summary>
	private int					m_nSelectPointID;

	//	情報等
	private int ID_CHILD_CHART		= MgrWnd.GetNewWindowID();	//	チャート

	/// <summary>
	/// Ids are taken once per instance when the fields initialise. The same id both creates a child
	/// window and routes its command to a FUNC handler through RegCommand.
	/// </summary>
	private int ID_WND_BTLINFO		= MgrWnd.GetNewWindowID();	//	出撃確認ダイアログ
	private int ID_WND_MATCHINFO	= MgrWnd.GetNewWindowID();	//	mission確認ダイアログ
	private int ID_WND_RUININFO		= MgrWnd.GetNewWindowID();	//	探索確認ダイアログ
	private int ID_WND_RUIN_LIST	= MgrWnd.GetNewWindowID();	//	遺跡情報ダイアログ
	private int ID_WND_ANTIMACRO	= MgrWnd.GetNewWindowID();	//	答え合わせダイアログ

	/// <summary>
	/// Ids of every window that MakeDeptInfo and MakeEventInfo build. Each MakeDeptInfo call
	/// destroys these windows first, so rebuilding never stacks labels. The list is created in
	/// OnCreate before the first MakeDeptInfo call.
	/// </summary>
	List<int> ID_LBL_INFO_LIST;					//	表示用手紙

	/// <summary>
	/// Position of the ruin list dialog opened by CreateRuinList.
	/// </summary>
	int WIN_SELECT_X = 255;
	int WIN_SELECT_Y = 24;

	/// <summary>
	/// The three charge buttons are destroyed by these fixed ids at the start of each MakeDeptInfo
	/// call and then made again. The change item button is made by MakeDeptInfo only outside battle
	/// and match events.
	/// </summary>
	private int					ID_BTN_CHARGE_VITAL		= MgrWnd.GetNewWindowID();
	private int					ID_BTN_CHARGE_FOOD		= MgrWnd.GetNewWindowID();
	private int					ID_BTN_CHARGE_SAILOR	= MgrWnd.GetNewWindowID();
	private int					ID_BTN_CHANGE_ITEM		= MgrWnd.GetNewWindowID();
	private int					ID_BTN_UNDO				= MgrWnd.GetNewWindowID();
	private int					ID_BTN_CLEAR			= MgrWnd.GetNewWindowID();	//	クリア
	private int					ID_BTN_DEPT				= MgrWnd.GetNewWindowID();	//	出撃
	private int					ID_BTN_EMERGENCY		= MgrWnd.GetNewWindowID();	//	座標保存解除

	private int ID_WND_CHANGE_ITEM	= MgrWnd.GetNewWindowID();	//	持込アイテム選択

	/// <summary>
	/// Item ids the fleet carries on departure. OnCreate fills the list from the ready data, the
	/// change item dialog replaces it, and SendProtocolDept narrows each id to ushort when sending.
	/// </summary>
	private List<int>			m_arItemEquip;	//	持ち込みアイテム
	/// <summary>
	/// Route summary copied out of the chart with GetSetting. The info panel, the depart button
	/// rules, the guide message and FUNC_BTN_DEPT_YES all read it.
	/// </summary>
	private S_DEPT_SETTING		m_rSetting;		//	行軍設定
	/// <summary>
	/// Set by handlers so that the next Update rebuilds the panel and the depart button.
	/// </summary>
	private bool				m_bInvalidateSetting;
	/// <summary>
	/// The S_INFO_POS of the tapped target. It is held while a confirm dialog is open and handed to
	/// SetRoute when the dialog confirms.
	/// </summary>
	private System.Object		m_rTargetInfo;	//	行き先の情報

	/// <summary>
	/// Event departure held while a MATCH_START request is pending. CB_MATCH_START_S sends it once
	/// the server replies.
	/// </summary>
	private S_SEND_DEPT_EXEC_EVENT_DATA m_rEvent;	//「対戦」送信用
	//------------------------------------------------

	private S_SEND_DEPT_EXEC_BATTLE_DATA rSendExecBtl = new S_SEND_DEPT_EXEC_BATTLE_DATA();
	/// <summary>
	/// rSendExecBtl keeps the last battle departure so that FUNC_WND_ANTIMACRO can resend it.
	/// rSendExecBtl2 is the new request that carries the player's answer.
	/// </summary>
	private S_SEND_DEPT_EXEC_BATTLE_DATA rSendExecBtl2 = new S_SEND_DEPT_EXEC_BATTLE_DATA();
	
	//	タスク
	public GVWndDept()
	{
		// 何もしない
	}

	/// <summary>
	/// Only forwards to the base Start.
	/// </summary>
	public new void Start()
	{
		base.Start();
	}

	public new void Update()
	{
		// The base update runs first, then any pending rebuild.
		base.Update();

		// Rebuilding is deferred to Update, so several changes in one frame cause a single rebuild
		// of the info panel and depart button.
		if( m_bInvalidateSetting )
		{
			// チャートの情報に更新
			GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			// If the chart is gone, the panel is rebuilt from the last m_rSetting that was copied.
			if( rChart != null )
			{
				rChart.GetSetting( ref m_rSetting );
			}

			//	情報欄更新
			MakeDeptInfo( m_rSetting );

			//	出撃ボタン更新
			UpdateDeptButton();

			// The flag is cleared only after the rebuild, so a change made during the rebuild is
			// not kept for the next frame.
			m_bInvalidateSetting = false;
		}
	}

	//	ウィンドウのクリエイト
	public override void OnCreate()
	{
		//	パラメータ受信
		S_RECV_DEPT_READY_DATA rParam = GetParam<S_RECV_DEPT_READY_DATA>();

		// 対戦チャートの拡張に伴い、基本情報のスピード等ではなく、戦闘配置に追加する形にしました。
		MgrGVPlayer.MATCH.InitBasic(rParam.GET_MATCH_BASIC());

		// A fresh setting object must exist before the chart fills it by ref further down.
		m_rSetting = new S_DEPT_SETTING();

		//	表示用手紙の初期化
		ID_LBL_INFO_LIST = new System.Collections.Generic.List<int>();

		//チャートの情報を作る段階では海域マップを使うが、
		//航路上のだめなところをなめて、詰所に戻った場合、海域マップが詰所になっていて、
		//そこで何かするとチャートの情報を作る段階で、クラッシュしてしまうので、
		//マップセットを見て、詰所じゃない場合は、海域マップを使用するようにする。

		int nSeaMapID = 0;
		// The fleet's current point id is checked in the fixed point data to choose the sea map.
		int id = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT fp = MgrGVFix.FindDataPoint(id);
		if (fp != null)
		{
			nSeaMapID = fp.SEAMAP_ID;
		}
		else
		{
			nSeaMapID = MgrGVPlayer.FLEET.SEAMAP_ID;
		}
		// The slot table is indexed by the sea map id converted with IDtoIDX. The map id comes
		// from the fixed point data when the fleet's point is found there, and from the fleet
		// otherwise.
		m_nIdentify = rParam.SEAMAP_SLOT[Util.IDtoIDX(nSeaMapID)];

		// Discovered points, treasure maps and sea search state are loaded from the ready data
		// before the chart child is created.
		MgrGVPlayer.POINT.SetDiscover(rParam.GET_POINT());
		MgrGVPlayer.TREASURE_MAP_LIST.Init(rParam.GET_TREASURE_MAP());

		MgrGVPlayer.SEA_SEARCH.Init(rParam.GET_SEA_SEARCH());


		//---------------
		//	チャート作る
		//---------------
		//	現在地装飾部

		int CENTER_X = CX_CHART;
		int CENTER_Y = CY_CHART;

		// The chart size depends on the sea map, bounded by the visible area constants.
		int								nWidth		= GVChildChart.CalcWidth(nSeaMapID,WIDTH_CHART,HEIGHT_CHART);
		int								nHeight		= GVChildChart.CalcHeight(nSeaMapID,WIDTH_CHART,HEIGHT_CHART);
		InfoWnd							rInfoChild	= new InfoWnd( ID_CHILD_CHART, 0, 0, nWidth, nHeight, this );
		// The chart is told its parent is this window, runs in DEPT mode, and receives the sea map
		// and the slot value.
		GVCPChart						rParamChild	= new GVCPChart( base.ID, GVCPChart.E_MODE.DEPT, nSeaMapID, m_nIdentify );
		rParamChild.SetShowSize(WIDTH_CHART, HEIGHT_CHART);
		rParamChild.SetLength( rParam.LENGTH );

		//	追従行動解除敵対戦音情報設定
		if (rParam.BATTLE_INFO_POINT_ID != null && rParam.BATTLE_INFO_DECK_ID != null
			&& rParam.BATTLE_INFO_POINT_ID.Length <= 10
			&& rParam.BATTLE_INFO_DECK_ID.Length <= 10)
		{
			rParamChild.BATTLE_POINT_ID = rParam.BATTLE_INFO_POINT_ID;
			rParamChild.BATTLE_DECK_ID = rParam.BATTLE_INFO_DECK_ID;
		}
		rInfoChild.PARAM			= rParamChild;
		// The chart is centred on CX_CHART/CY_CHART using its computed size. Example: a width of
		// 528 puts its left edge at 292 - 264 = 28.
		rInfoChild.PARAM_SUBUI		= new WndParamSubUI( CENTER_X - nWidth/2, CENTER_Y - nHeight/2, nWidth,nHeight, this );

		GVChildChart rChart = MgrWnd.CreateSubUI<GVChildChart>( rInfoChild, 2 );

		//	持ち込みアイテム初期化
		MakeShipCondition();
		// The list is cleared first so that counts from this ready data replace any earlier ones.
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init(rParam.ITEM_ID, rParam.ITEM_NUM);

		m_arItemEquip = new List<int>();
		// Equipped ids arrive as ushort and are widened to int for the local list.
		foreach (ushort nItemID in rParam.ITEM_EQUIP)
		{
			m_arItemEquip.Add(nItemID);
		}

		//	右側申請出し窓口
		int						nDetailID	= MgrWnd.GetNewWindowID();
		int						nDetailX	= 580;
		int						nDetailY	= 18;
		InfoWnd					rInfoDetail	= new InfoWnd( nDetailID, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, nDetailX,nDetailY, 288, 352, this, null, null );
		WndBase					rDetail		= MgrWnd.CreateWindow<WndBase>( rInfoDetail );
		rDetail.SetColTransparent( false );

		//	確定情報を出力
		rChart.GetSetting( ref m_rSetting );
		MakeDeptInfo( m_rSetting );

		//	操作部
		int						nBtnX		= 592;
		int						nBtnY		= 378;
		// Undo and clear sit at fixed points on one row. The depart and emergency buttons use
		// slots 0 and 1 of the ComX row computed from this window's size.
		InfoWnd					rFunc1Info	= new InfoWnd( ID_BTN_UNDO, nBtnX,nBtnY, 0,0, this );
		string					strCap1		= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_COMMAND__MOVE_UNDO );
		rFunc1Info.PARAM					= new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, strCap1 );
		GVWndComBtn					rUndo		= GVWndComBtn.CreateFunc( rFunc1Info );

		int						nBtn2X		= 731;
		int						nBtn2Y		= nBtnY;
		InfoWnd					rFunc2Info	= new InfoWnd( ID_BTN_CLEAR, nBtn2X,nBtn2Y, 0,0, this );
		string					strCap2		= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_COMMAND__MOVE_CLEAR );
		rFunc2Info.PARAM					= new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, strCap2 );
		GVWndComBtn					rClear		= GVWndComBtn.CreateFunc( rFunc2Info );

		int						nBtnDeptX	= GVWndComBtn.ComX( CalcWidth(), 7, 0 );
		int						nBtnDeptY	= GVWndComBtn.ComY( CalcHeight() );
		InfoWnd					rBtnDeptInfo= new InfoWnd( ID_BTN_DEPT, nBtnDeptX,nBtnDeptY, 0,0, this );
		rBtnDeptInfo.PARAM					= new GVWPComBtn( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_SAIL_BUTTON ) );
		GVWndComBtn					rDept		= GVWndComBtn.CreateFunc( rBtnDeptInfo );
		// This needs the depart button to exist already; UpdateDeptButton does nothing if Find
		// returns null.
		UpdateDeptButton();

		// 非常用引き戻し操作部
		if (MgrGVPlayer.FLEET.IsEnableEmergency())
		{
			int						nBtnEmergencyX		= GVWndComBtn.ComX(CalcWidth(), 7, 1);
			int						nBtnEmergencyY		= GVWndComBtn.ComY(CalcHeight());
			InfoWnd					rBtnEmergencyInfo	= new InfoWnd(ID_BTN_EMERGENCY, nBtnEmergencyX, nBtnEmergencyY, 0, 0, this);
			rBtnEmergencyInfo.PARAM						= new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EMERGENCY_RETUEN));
			GVWndComBtn				rBtnEmergency		= GVWndComBtn.CreateFunc(rBtnEmergencyInfo);
			rBtnEmergency.SetBackColor(DefsCol.BTN_RED);
		}

		//	コマンド登録
		RegCommand(ID_CHILD_CHART,	FUNC_CHILD_CHART		);
		RegCommand(ID_BTN_CLEAR,	FUNC_BTN_CLEAR			);
		RegCommand(ID_BTN_UNDO,		FUNC_BTN_UNDO			);
		RegCommand(ID_BTN_DEPT,		FUNC_BTN_DEPT			);
		RegCommand(ID_BTN_EMERGENCY, FUNC_BTN_EMERGENCY		);
		RegCommand(ID_WND_RUIN_LIST,FUNC_WND_RUIN_LIST);
		RegCommand(ID_WND_ANTIMACRO, this.FUNC_WND_ANTIMACRO);

		//	持込アイテム
		if (!TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.ITEM_EQUIP))
		{
			WndBase rComCtrl = MgrWnd.Find(ID_BTN_CHANGE_ITEM);
			if (rComCtrl != null)
			{
				rComCtrl.SetEnable(false);
			}
		}
		else
		{
			RegCommand(ID_BTN_CHANGE_ITEM, FUNC_BTN_CHANGE_ITEM);
			RegCommand(ID_WND_CHANGE_ITEM, FUNC_WND_CHANGE_ITEM);
		}
		
		//	サーバー結果
		if(TBL_TUTORIAL.IsDeptExecTutorial())
		{
			MgrGVProtcol.RegCallBack( E_PROTO.DEPT_EXEC_PORT_TUTORIAL,		CB_DEPT_EXEC_PORT_TUTORIAL_S,	null );
			MgrGVProtcol.RegCallBack( E_PROTO.DEPT_EXEC_EXPLORE_TUTORIAL,	CB_DEPT_EXEC_EXPLORE_TUTORIAL_S,null );
		}
		else
		{
			MgrGVProtcol.RegCallBack( E_PROTO.DEPT_EXEC_PORT,		CB_DEPT_EXEC_PORT_S,	null);
			MgrGVProtcol.RegCallBack( E_PROTO.DEPT_EXEC_EXPLORE,	CB_DEPT_EXEC_EXPLORE_S, null);
		}
		// Quest, battle, event, emergency and match start replies are handled the same way in both
		// tutorial states.
		MgrGVProtcol.RegCallBack( E_PROTO.DEPT_EXEC_QUEST,	CB_DEPT_EXEC_QUEST_S,	null);
		MgrGVProtcol.RegCallBack( E_PROTO.DEPT_EXEC_BATTLE,	CB_DEPT_EXEC_BATTLE_S,	null);
		MgrGVProtcol.RegCallBack( E_PROTO.DEPT_EXEC_EVENT,	CB_DEPT_EXEC_EVENT_S,	null);
		MgrGVProtcol.RegCallBack( E_PROTO.DEPT_EMERGENCY,	CB_DEPT_EMERGENCY_S,	null);
		MgrGVProtcol.RegCallBack( E_PROTO.MATCH_START,		CB_MATCH_START_S,		null);
			
		// Base creation runs last, after every child window and command is in place.
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		// Fixed outer size of the window. It is also used to place the bottom buttons through
		// ComX/ComY.
		return 505 + 386;
	}

	public static int CalcHeight()
	{
		// Fixed outer height, 416 + 18 = 434. ComY uses it for the bottom button row.
		return 416 + 18;
	}

	/// <summary>
	/// Public way to ask for a panel and button rebuild on the next Update.
	/// </summary>
	public void UpdateInvalidate()
	{
		m_bInvalidateSetting = true;
	}
	// 出撃ボタンの更新
	protected void UpdateDeptButton()
	{
		// The checks run in order: tutorial closed, tutorial marker, no setting, zero length. The
		// first one that applies decides the state, and only a route that passes all of them
		// enables the button.
		WndBase rOut =  MgrWnd.Find(ID_BTN_DEPT);
		if( rOut == null ){ return; }

		//チュートリアル状態
		if( !TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.DEPT_EXEC)){
			rOut.SetEnable(false);
			return;
		}

		//チュートリアルマーカー
		if(CheckTutorialMarker(rOut)){
			// A true result means CheckTutorialMarker has already set the enabled state and the
			// guide arrow.
			return;
		}
		if( m_rSetting == null )
		{
			rOut.SetEnable(false);
			return;
		}

		// A route length of 0 means nothing is plotted, and departure stays disabled.
		if( m_rSetting.nSailLength == 0 )
		{
			rOut.SetEnable(false);
			return;
		}

		rOut.SetEnable(true);
    }

	//	艦隊の状態
	protected void MakeShipCondition()
	{
		// Title of the fleet condition strip, right-aligned at 152,398.
		InfoWndLbl	rShipCondition	= new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_CONDITION ), DefsCol.UI,
													152,398, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		MgrWnd.CreateLbl( rShipCondition );
		// Ships are laid out in sortie order, one slot per entry in the array.
		List<S_INFO_UID> arUID = MgrGVPlayer.FLEET.GetSortieArray();
		for(int i = 0; i < arUID.Count; i++)
		{
			S_INFO_SHIP rShipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(arUID[i]);
			// Ships missing from the ship list are skipped, but the slot index i still advances.
			// The icon positions keep their gaps.
			if (rShipInfo == null)
			{
				continue;
			}

			//艦アイコン
			int			nX			= 161+80*i;
			int			nY			= 396;
			IWIconSpr	rBtlInfoSpr	= new IWIconSpr( 93 + i, nX, nY, this );
			MgrWnd.CreateSpr( rBtlInfoSpr );
			
			//耐久バー
			int nWX		= 181+80*i;
			int nWY		= 403;
			int nCond	= rShipInfo.CONDITION;
			// The bar maps condition from 0 to 100. Below 50 it also gets a warning mark.
			InfoWndBar					rWnd		= new InfoWndBar( MgrWnd.GetNewWindowID(), nWX, nWY, 52, 4, 0, nCond, 100, this );
			GVWndBarSmall rBar = GVWndBarSmall.CreateFunc(rWnd, DefsCol.SHIP_HP);

			//警告アイコン
			if (nCond < 50)
			{
				// The warning sprite is parented to the bar at 0,0, so it moves with the bar.
				IWIconSprC		rMarkSpr	= new IWIconSprC( 64, 0, 0, rBar );
				MgrWnd.CreateSpr( rMarkSpr );
			}
		}
	}

	//	行軍情報の表示
	protected void MakeDeptInfo( S_DEPT_SETTING rSetting )
	{
		//	前回作成分を削除
		foreach( int nWndID in ID_LBL_INFO_LIST )
		{
			// This also removes the event labels, because MakeEventInfo adds their ids to the same
			// list.
			MgrWnd.FindDestroy( nWndID );
		}
		ID_LBL_INFO_LIST.Clear();


		//____前回作成分を削除
		MgrWnd.FindDestroy(ID_BTN_CHARGE_VITAL);
		MgrWnd.FindDestroy(ID_BTN_CHARGE_FOOD);
		MgrWnd.FindDestroy(ID_BTN_CHARGE_SAILOR);


		//FOODチャージ
		if (MgrGVPlayer.STATUS.VIP_LEVEL > 1
			&& (MgrGVPlayer.FLEET.IsFleetOnTheDepot()
			|| MgrGVPlayer.FLEET.IsFleetOnThePort()
			|| MgrGVPlayer.FLEET.IsFleetOnTheEventPort())){
				MgrGVPlayer.STATUS.SetFood(MgrGVPlayer.STATUS.FOOD_MAX, MgrGVPlayer.STATUS.FOOD_MAX);
		}

		int nNowFood = MgrGVPlayer.STATUS.FOOD;
		int nMaxFood = MgrGVPlayer.STATUS.FOOD_MAX;
		int nNowCrew = MgrGVPlayer.FLEET.CREW_NUM;
		int nMaxCrew = MgrGVPlayer.FLEET.GetTotalCrewMax();

		// New ids are taken on every rebuild and all of them go into ID_LBL_INFO_LIST, so the next
		// call can destroy them.
		int ID_LBL_START_POS			= MgrWnd.GetNewWindowID();	//	出発地
		int ID_LBL_END_POS				= MgrWnd.GetNewWindowID();	//	目的地
		int ID_LBL_END_POS_NAME		= MgrWnd.GetNewWindowID();	//	目的名
		int ID_NUM_LEFT_DIS				= MgrWnd.GetNewWindowID();	//	残り航程
		int ID_LBL_CRUSING				= MgrWnd.GetNewWindowID();	//	行動
		int ID_LBL_CRUSING_BOARD		= MgrWnd.GetNewWindowID();	//	行動の黒板
		int ID_LBL_NEED_VITAL			= MgrWnd.GetNewWindowID();	//	消費水
		int ID_LBL_NEED_VITAL_NUM		= MgrWnd.GetNewWindowID();	//	消費水数値
		int ID_LBL_NEED_FOOD			= MgrWnd.GetNewWindowID();	//	消費食料
		int ID_LBL_NEED_FOOD_NUM		= MgrWnd.GetNewWindowID();	//	食料数値
		int ID_LBL_SUPPLY_FOOD			= MgrWnd.GetNewWindowID();	//	食料保有数
		int ID_LBL_SROUCE_FOOD			= MgrWnd.GetNewWindowID();	//	食料保有数
		int ID_LBL_SAFETY_RATE			= MgrWnd.GetNewWindowID();	//	航海安全度
		int ID_WND_SAFETY_RATE_NOTICE	= MgrWnd.GetNewWindowID();	//	航海安全度注釈
		int ID_LBL_SAILOR				= MgrWnd.GetNewWindowID();	//船員
		int ID_LBL_SAILOR_NUM			= MgrWnd.GetNewWindowID();	//船員数
		int ID_LBL_MORALE				= MgrWnd.GetNewWindowID();
		int ID_LBL_MORALE_NUM			= MgrWnd.GetNewWindowID();
		int ID_LBL_ITEM_EQUIP			= MgrWnd.GetNewWindowID();
		int ID_LBL_ITEM_EQUIP_BOARD		= MgrWnd.GetNewWindowID();	//	アイテム装備黒板
		int ID_WND_CREW					= MgrWnd.GetNewWindowID();	//	船員情報
		ID_LBL_INFO_LIST.Add( ID_LBL_START_POS );
		ID_LBL_INFO_LIST.Add( ID_LBL_END_POS );
		ID_LBL_INFO_LIST.Add( ID_LBL_END_POS_NAME );
		ID_LBL_INFO_LIST.Add( ID_NUM_LEFT_DIS );
		ID_LBL_INFO_LIST.Add( ID_LBL_CRUSING );
		ID_LBL_INFO_LIST.Add( ID_LBL_CRUSING_BOARD );
		ID_LBL_INFO_LIST.Add( ID_LBL_NEED_VITAL );
		ID_LBL_INFO_LIST.Add( ID_LBL_NEED_VITAL_NUM	);
		ID_LBL_INFO_LIST.Add( ID_LBL_NEED_FOOD );
		ID_LBL_INFO_LIST.Add( ID_LBL_NEED_FOOD_NUM );
		ID_LBL_INFO_LIST.Add( ID_LBL_SUPPLY_FOOD );
		ID_LBL_INFO_LIST.Add( ID_LBL_SROUCE_FOOD );
		ID_LBL_INFO_LIST.Add( ID_LBL_SAFETY_RATE );
		ID_LBL_INFO_LIST.Add( ID_WND_SAFETY_RATE_NOTICE );
		ID_LBL_INFO_LIST.Add( ID_LBL_SAILOR );
		ID_LBL_INFO_LIST.Add( ID_LBL_SAILOR_NUM );
		ID_LBL_INFO_LIST.Add( ID_LBL_MORALE );
		ID_LBL_INFO_LIST.Add( ID_LBL_MORALE_NUM	);
		ID_LBL_INFO_LIST.Add( ID_LBL_ITEM_EQUIP );
		ID_LBL_INFO_LIST.Add( ID_LBL_ITEM_EQUIP_BOARD );
		ID_LBL_INFO_LIST.Add( ID_WND_CREW );

		// The caption and the place name are joined with a full-width space.
		string				strStart	= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_START )+"　"+rSetting.strBeginName;
		string				strGoal		= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_DESTINATION )+"　";
		string				strGoalName	= rSetting.strEndName;

		string				strDistance	= MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE );
		// Shown as sailed over maximum, for example 12/30.
		string				strNum		= string.Format("{0}/{1}",rSetting.nSailLength,rSetting.nMaxLength);

		string				strVital	= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_NEED_WATER );
		string				strVitalNum	= string.Format("{0}",GetNeedVital( rSetting.nSailLength ));

		string				strFood		= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_NEED_FOOD );
		string				strFoodNum	= string.Format("{0}",rSetting.nNeedFood);

		string				strLeftFood	= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_STOCK_FOOD );
		string				strLeftNum	= string.Format("{0}/{1}",nNowFood,nMaxFood);

		// Example: if GetMaxFoodWithoutBonus returns 5, the clamp raises it to 10, so a current
		// maximum of 20 gets the bonus markup.
		int maxFoodWithoutBonus = 0;
		maxFoodWithoutBonus = MgrGVPlayer.STATUS.GetMaxFoodWithoutBonus();
		// The base maximum is held between 10 and 50. A current maximum above it means a bonus is
		// active, and the value is then wrapped in {CB}{CE} and passed through ReplaceMsg.
		maxFoodWithoutBonus = Mathf.Clamp(maxFoodWithoutBonus, 10, 50);
		if (nMaxFood > maxFoodWithoutBonus)
		{
			strLeftNum = string.Empty;
			string setMaxFood = "{CB}" + nMaxFood.ToString() + "{CE}";
			strLeftNum = string.Format("{0}/{1}", nNowFood, setMaxFood);
			strLeftNum = Util.ReplaceMsg(strLeftNum);
		}


		string				strSafetyRate	= string.Empty;
		// The warning label is filled only below 60, which means a surplus of less than 2 food. An
		// empty string still builds the label, and the tween further down animates whatever text
		// it holds.
		if (GetSafetyRate(rSetting.nNeedFood, nNowFood) < 60)
		{
			strSafetyRate = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SAIL_RISK);
		}

		string				strSailor	= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_SAILOR );
		string				strSailorNum= string.Format("{0}/{1}",nNowCrew,nMaxCrew);

		string				strMorale	= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_MORALE );
		// Morale text is the crew quality formatted as a percentage message.
		string				strMoraleNum = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_X_PERCENT, MgrGVPlayer.FLEET.CREW_QUALITY );

		string				strItemEquip= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_ITEM );

		// The destination name is coloured by the chart for its end point. Without a chart it
		// keeps the default UI colour.
		Color				clEnd		= DefsCol.UI;
		GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
		if (rChart != null)
		{
			int nEndPointID = rChart.GetEndPointID();
			clEnd = rChart.GetDestStringColor(nEndPointID, DefsCol.UI);
		}

		InfoWndLbl	rStart		= new InfoWndLbl( ID_LBL_START_POS, strStart,DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl	rGoal		= new InfoWndLbl( ID_LBL_END_POS, strGoal,DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl	rGoalName	= new InfoWndLbl( ID_LBL_END_POS_NAME, strGoalName,clEnd, MgrSystem.FS_W16, this );
	
		InfoWnd		rDetailBar		= new InfoWnd( ID_NUM_LEFT_DIS, 260, 10, this );

		InfoWndLbl	rLblDistance	= new InfoWndLbl( ID_LBL_CRUSING, strDistance,DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl	rNumDistance	= new InfoWndLbl( ID_LBL_CRUSING_BOARD, strNum,DefsCol.UI, MgrSystem.FS_W22, this );


		InfoWndLbl	rLblVital	= new InfoWndLbl( ID_LBL_NEED_VITAL, strVital,DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl	rNumVital	= new InfoWndLbl( ID_LBL_NEED_VITAL_NUM, strVitalNum,DefsCol.UI, MgrSystem.FS_W16, this );

		InfoWndLbl	rLblFood	= new InfoWndLbl( ID_LBL_NEED_FOOD, strFood,DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl	rNumFood	= new InfoWndLbl( ID_LBL_NEED_FOOD_NUM, strFoodNum,DefsCol.UI, MgrSystem.FS_W16, this );

		InfoWndLbl	rLblLeft	= new InfoWndLbl( ID_LBL_SUPPLY_FOOD, strLeftFood,DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl	rNumLeft	= new InfoWndLbl( ID_LBL_SROUCE_FOOD, strLeftNum,DefsCol.UI, MgrSystem.FS_W16, this );

		// The risk label is red and centred. Its text is empty unless the trip is risky.
		InfoWndLbl	rSafetyRate		= new InfoWndLbl( ID_LBL_SAFETY_RATE, strSafetyRate,DefsCol.UI_RED, 0,0, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );

		InfoWndLbl	rLblSailor	= new InfoWndLbl( ID_LBL_SAILOR, strSailor,DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl	rNumSailor	= new InfoWndLbl( ID_LBL_SAILOR_NUM, strSailorNum,DefsCol.UI, MgrSystem.FS_W16, this );

		InfoWndLbl	rLblMorale	= new InfoWndLbl( ID_LBL_MORALE, strMorale,DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl	rFlgMorale	= new InfoWndLbl( ID_LBL_MORALE_NUM, strMoraleNum,DefsCol.UI, MgrSystem.FS_W16, this );

		InfoWndLbl	rLblItem	= new InfoWndLbl( ID_LBL_ITEM_EQUIP, strItemEquip,DefsCol.UI, MgrSystem.FS_W16, this );

		InfoWnd		rDetailBarHB	= new InfoWnd( ID_LBL_ITEM_EQUIP_BOARD, 260, 10, this );

		//-------アイテム装備黒板
		IWBtnBtn					rItemEquipBtn	= new IWBtnBtn( ID_BTN_CHANGE_ITEM, 1, 780,288, 76, 29, this );
		rItemEquipBtn.PARAM				= (int)0;
		rItemEquipBtn.TITLE				= MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_BUTTON_006 );//編成ボタン。


		// The carried item view is sized by GVChildItemEquip and receives the m_arItemEquip list
		// as its parameter.
		InfoWnd		rItem		= new InfoWnd( ID_WND_CREW, GVChildItemEquip.CalcWidth(), GVChildItemEquip.CalcHeight(), this );
		rItem.PARAM				= m_arItemEquip;

		// The three charge buttons stack at x 780, at y 124, 176 and 228, 52 px apart.
		IWBtnBtn	rBtnWater	= new IWBtnBtn( ID_BTN_CHARGE_VITAL, 1, 780,124, 76, 29, this );
		rBtnWater.PARAM				= 47;
		rBtnWater.TITLE				= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER );
		IWBtnBtn	rBtnFood	= new IWBtnBtn( ID_BTN_CHARGE_FOOD, 1, 780,176, 76, 29, this );
		rBtnFood.PARAM				= 48;
		rBtnFood.TITLE				= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_CHARGE_FOOD );

		IWBtnBtn	rBtnSailor	= new IWBtnBtn( ID_BTN_CHARGE_SAILOR, 1, 780,228, 76, 29, this );
		rBtnSailor.PARAM				= 48;
		rBtnSailor.TITLE				= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_CHARGE_SAILOR );

		//	ウィンドウ位置自動調整サイザー
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		{
			//	出発地
			m_Sizer.Insert( WndLbl.CreateFunc, rStart );
			m_Sizer.InsertVBlank(4);
			//	目的地
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rGoal );
				m_Sizer.Insert( WndLbl.CreateFunc, rGoalName );
			}
			m_Sizer.EndHorizontal();
			m_Sizer.InsertVBlank(4);
			//	ゲージ
			m_Sizer.Insert( GVWndHLine.CreateFunc, rDetailBar );
			m_Sizer.InsertVBlank(10);

			//	数値捕捉テキスト
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.BeginVertical();
				{
					m_Sizer.InsertVBlank( 8 );	//	テキストを１個下げて、バランス調整
					m_Sizer.Insert( WndLbl.CreateFunc, rLblDistance );
				}
				m_Sizer.EndVertical();
				m_Sizer.InsertFlexR( WndLbl.CreateFunc, rNumDistance, 152 );
			}
			m_Sizer.EndHorizontal();
			m_Sizer.InsertVBlank(4);

			//	水、食料情報
			m_Sizer.BeginHorizontal();
			{
				// Water rows and water checks appear only when the player is not below the bonus
				// facility level. GetNeedVital returns 0 in that case.
				if( !MgrGVPlayer.STATUS.IsDeptBonusLessThanLv() )
				{
					m_Sizer.Insert( WndLbl.CreateFunc, rLblVital );
					m_Sizer.InsertFlexR( WndLbl.CreateFunc, rNumVital, 152 );
				}
			}
			m_Sizer.EndHorizontal();
			m_Sizer.InsertFlexVBlank(130);

			//	警告情報
			//	食料情報
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rLblFood );
				m_Sizer.InsertFlexR( WndLbl.CreateFunc, rNumFood, 152 );
			}
			m_Sizer.EndHorizontal();
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rLblLeft );
				m_Sizer.InsertFlexR( WndLbl.CreateFunc, rNumLeft, 152 );
			}
			m_Sizer.EndHorizontal();
			m_Sizer.InsertFlexR( WndLbl.CreateFunc, rSafetyRate, 168 );

			m_Sizer.InsertFlexVBlank(198);

			//	水、船員情報
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rLblSailor );
				m_Sizer.InsertFlexR( WndLbl.CreateFunc, rNumSailor, 152 );
			}
			m_Sizer.EndHorizontal();
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rLblMorale );
				m_Sizer.InsertFlexR( WndLbl.CreateFunc, rFlgMorale, 152 );
			}
			m_Sizer.EndHorizontal();
			m_Sizer.InsertVBlank(4);

			//	ゲージ
			m_Sizer.Insert( GVWndHLine.CreateFunc, rDetailBarHB );
			// The carried item rows are left out during battle and match events, which matches the
			// branch that shows event details instead.
			if (!MgrGVPlayer.EVENT_LIST.IsBattleEvent() && !MgrGVPlayer.EVENT_LIST.IsMatchEvent())
			{
				//	持ち込み情報
				m_Sizer.InsertVBlank(18);
				m_Sizer.BeginHorizontal();
				{
					m_Sizer.Insert( WndLbl.CreateFunc, rLblItem );
				}
				m_Sizer.EndHorizontal();
				// アイテム欄
				m_Sizer.Insert( GVChildItemEquip.CreateFunc, rItem );

			}
		}
		m_Sizer.EndVertical();

		// Every row queued above is created here, starting at 596,34.
		m_Sizer.Create( 596,34 );

		//	スプライト表示
		//航海水
		if( !MgrGVPlayer.STATUS.IsDeptBonusLessThanLv() )
		{
			WndBase svBtn = GVWndIconLblBtn.CreateFunc( rBtnWater );
			// The food and crew buttons both route to FUNC_BTN_CHARGE, which tells them apart by
			// the kind set with SetParam. The water button has its own handler.
			svBtn.SetParam( E_CHARGE_KIND.VITAL );
		}
		//食料
		WndBase sfBtn = GVWndIconLblBtn.CreateFunc( rBtnFood );
		sfBtn.SetParam( E_CHARGE_KIND.FOOD );
		//船員
		WndBase scBtn = GVWndIconLblBtn.CreateFunc( rBtnSailor );
		scBtn.SetParam( E_CHARGE_KIND.CREW );

		// Battle and match events show event details in place of the carry-item section and its
		// button.
		if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			MakeEventInfo();
		}
		else
		{
			GVWndIconLblBtn.CreateFunc(rItemEquipBtn);
		}

		// The risk label pulses in a looping scale tween toward 1.5.
		WndBase rRisk = MgrWnd.Find(ID_LBL_SAFETY_RATE);
		if (rRisk != null)
		{
			rRisk.SetTweenScale(
							S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP
							, new Vector2(1.5f, 1.5f)
							, 1f
							, null);
		}

		// Each recharge button gets its command only when its tutorial step is open. Otherwise it
		// is left disabled.
		if (!TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.VITAL_RECOVER))
		{
			WndBase rComCtrl = MgrWnd.Find(ID_BTN_CHARGE_VITAL);
			if (rComCtrl != null)
			{
				rComCtrl.SetEnable(false);
			}
		}
		else
		{
			RegCommand(ID_BTN_CHARGE_VITAL, FUNC_BTN_CHARGE_VITAL);
		}

		if (!TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.FOOD_RECOVER))
		{
			WndBase rComCtrl = MgrWnd.Find(ID_BTN_CHARGE_FOOD);
			if (rComCtrl != null)
			{
				rComCtrl.SetEnable(false);
			}
		}
		else
		{
			RegCommand(ID_BTN_CHARGE_FOOD, FUNC_BTN_CHARGE);
		}

		if (!TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.SAILOR_RECOVER))
		{
			WndBase rComCtrl = MgrWnd.Find(ID_BTN_CHARGE_SAILOR);
			if (rComCtrl != null)
			{
				rComCtrl.SetEnable(false);
			}
		}
		else
		{
			RegCommand(ID_BTN_CHARGE_SAILOR, FUNC_BTN_CHARGE);
		}

		//	コマンド登録
		RegCommand(ID_WND_BTLINFO,	FUNC_WND_BTLINFO		);
		RegCommand(ID_WND_MATCHINFO,FUNC_WND_MATCHINFO		);
		RegCommand(ID_WND_RUININFO,	FUNC_WND_RUININFO		);
	}

	// イベント情報の作成
	protected void MakeEventInfo()
	{
		// Called only for battle and match events. It returns early, with no event labels, when
		// the event has no step info.
		S_INFO_EVENT rEvent = MgrGVPlayer.EVENT_LIST.GetCurrentEvent();
		S_FIX_EVENT_STEP_INFO rStepInfo = MgrGVFix.FindDataEventStepInfo(rEvent.EVENT_ID);
		if (rStepInfo == null)
		{
			return;
		}
		// 難易度＝敵レア度
		int nVs = Util.IDtoIDX(MgrGVPlayer.EVENT_LIST.GetIdentify());

		// 必要変数作成
		// ラベルID
		int ID_DIFFICULTY = MgrWnd.GetNewWindowID();
		int ID_STEPLEVEL = MgrWnd.GetNewWindowID();
		int ID_BOSSPROB_TITLE = MgrWnd.GetNewWindowID();
		int ID_BOSSPROB_PER = MgrWnd.GetNewWindowID();
		int ID_VGAGE_TITLE = MgrWnd.GetNewWindowID();
		int ID_VGAGE_BAR = MgrWnd.GetNewWindowID();
		int ID_RANKNAME_TITLE = MgrWnd.GetNewWindowID();
		int ID_RANKING_NAME = MgrWnd.GetNewWindowID();

		ID_LBL_INFO_LIST.Add(ID_DIFFICULTY);
		ID_LBL_INFO_LIST.Add(ID_STEPLEVEL);
		ID_LBL_INFO_LIST.Add(ID_BOSSPROB_TITLE);
		ID_LBL_INFO_LIST.Add(ID_BOSSPROB_PER);
		ID_LBL_INFO_LIST.Add(ID_VGAGE_TITLE);
		ID_LBL_INFO_LIST.Add(ID_VGAGE_BAR);
		ID_LBL_INFO_LIST.Add(ID_RANKNAME_TITLE);
		ID_LBL_INFO_LIST.Add(ID_RANKING_NAME);

		// 難易度
		string strDiff = string.Empty;
		if(MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.MATCH)
		{
			// For match events the difficulty comes from the enemy league instead of the identify
			// index.
			strDiff = rStepInfo.NAME[S_INFO_EVENT.GetDifficultyByLeague(MgrGVPlayer.EVENT_ENEMY.LEAGUE)];
		}
		else
		{
			strDiff = rStepInfo.NAME[nVs];
		}
		
		// Event details use fixed positions on rows at y 302, 322 and 342, starting at x 596.
		InfoWndLbl rDifficulty = new InfoWndLbl(ID_DIFFICULTY, strDiff, DefsCol.UI, 596, 302, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(rDifficulty);

		// ラスト何面
		// ランクバトル
		string strStepLevel = string.Empty;
		if(MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.MATCH)
		{
			// Match events show the enemy league rank at x 712. Battle events show the cleared
			// step count at x 692.
			strStepLevel = S_INFO_EVENT.GetRankByLeague(MgrGVPlayer.EVENT_ENEMY.LEAGUE);
			InfoWndLbl rStepLevel = new InfoWndLbl(ID_STEPLEVEL, strStepLevel, DefsCol.UI, 712, 302, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(rStepLevel);
		}
		// バトルイベント
		else
		{
			strStepLevel = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_STAGELEVEL, rEvent.CLEAR_STEP[nVs]);
			InfoWndLbl rStepLevel = new InfoWndLbl(ID_STEPLEVEL, strStepLevel, DefsCol.UI, 692, 302, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(rStepLevel);
		}

		//--------------------------------
		// BOSS出現率
		//--------------------------------
		// テキスト
		string strBossProbTitle = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_BOSS_APPEAR_PROBABILITY);
		InfoWndLbl rBossProbTitle = new InfoWndLbl(ID_BOSSPROB_TITLE, strBossProbTitle, DefsCol.UI, 596, 322, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(rBossProbTitle);

		// パーセント.
		int nBossProb = MgrGVPlayer.EVENT_ENEMY.BOSS_PROB;
		// The boss chance is a percentage message, right-aligned at x 744.
		string strBossProbPer = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_X_PERCENT, nBossProb);
		InfoWndLbl rBossProbPer = new InfoWndLbl(ID_BOSSPROB_PER, strBossProbPer, DefsCol.UI, 744, 322, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(rBossProbPer);

		// ランクバトルの場合はここでリターン
		// ここはバトルイベントだけを抜き取るため。。
		if (MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.MATCH)
		{
			// ランキング
			string str2ndTitle = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANKNAME);
			InfoWndLbl r2ndTitle = new InfoWndLbl(ID_RANKNAME_TITLE, str2ndTitle, DefsCol.UI, 596, 342, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(r2ndTitle);
			// ランク
			string str2nd = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_1);
			// Ranks outside 1 to 9 keep the rank-1 text.
			switch (MgrGVPlayer.EVENT_ENEMY.RANK)
			{
				case 1: str2nd = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_1); break;
				case 2: str2nd = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_2); break;
				case 3: str2nd = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_3); break;
				case 4: str2nd = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_4); break;
				case 5: str2nd = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_5); break;
				case 6: str2nd = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_6); break;
				case 7: str2nd = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_7); break;
				case 8: str2nd = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_8); break;
				case 9: str2nd = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_9); break;
				default:break;
			}
			InfoWndLbl r2nd = new InfoWndLbl(ID_RANKING_NAME, str2nd, DefsCol.UI, 714, 342, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(r2nd);

			// ランクバトルの場合ここでリターン
			return;
		}

		// テキスト
		string strVGaugeTitle = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_VGAGE);
		InfoWndLbl rVGaugeTitle = new InfoWndLbl(ID_VGAGE_TITLE, strVGaugeTitle, DefsCol.UI, 596, 342, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(rVGaugeTitle);

		// ゲージ作るぞ
		int counter = 0;
		if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent() != null)
		{
			counter = MgrGVPlayer.EVENT_LIST.GetCurrentEvent().V_COUNTER;
		}
		MgrWnd.CreateBar(new InfoWndBar(ID_VGAGE_BAR, 714, 342, 130, 20, 0, counter, 100, this));
	}

	protected int GetNeedVital(int nSailLength)
	{
		//	持続航行ボーナス施設がなければ、必要水は0
		if (MgrGVPlayer.STATUS.IsDeptBonusLessThanLv())
		{
			return(0);
		}

		int		nBtlPow	= MgrGVPlayer.FLEET.GetAveragePower( E_OFFICER_POW_KIND.AP, false, true );
		// Water cost scales with distance and falls as fleet power rises: the rate is 110 minus
		// max(2000, power)/200 percent, never below 50. Power under 2000 counts as 2000, so the
		// top rate is 100%. Example: length 30 and power 4000 gives 30*90/100 = 27.
		int		nVital	= nSailLength * Mathf.Max( 50, 110-Mathf.Max(2000,nBtlPow)/200 )/100;
		//追従の水式が全力航行と同じになり、補正が入り、さらに調整の10以下の補正が入ると9以下になってしまう不具合の対処
		if (nVital > 10)
		{
			int nMoreVital = nVital - 10;
			int nHalvingVital = nMoreVital / 2;
			nVital -= nHalvingVital;
		}
		// A route of length 0, or a very small result, still costs at least 1 water when the bonus
		// facility applies.
		nVital	= Mathf.Max( 1, nVital );			// 0になることは無い
		return( nVital );
	}

	protected int GetSafetyRate( int nNeedFood, int nHaveFood )
	{
		// Safety depends only on the food left after the trip. A surplus of 10 or more gives 100.
		// A surplus of 0 to 9 gives 50 plus 5 per unit, so 4 left gives 70. A shortfall drops one
		// point per missing unit and stops at 10, so -15 gives 35 and -60 gives 10.
		int nRemain = nHaveFood - nNeedFood;
		if( nRemain >= 10 )
		{
			return( 100 );
		}
		else if( nRemain >= 0 )
		{
			return( 50 + nRemain*5 );
		}

		return( System.Math.Max( 10, 50+nRemain ) );
	}

	//	進路が設定されたら進路を更新する
	protected void UpdateGuideMsg()
	{
		// The footer is looked up by window id 16, and its guide text is replaced at the end.
		GVWndFooter	rFooter	= MgrWnd.Find(16) as GVWndFooter;
		// The default guide is the city text, or the ocean text when the fleet is at sea.
		string  strGuidMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_CITY);
		if (MgrGVPlayer.FLEET.IsFleetOnTheSea())
		{
			strGuidMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_OCEAN);
		}

		// Later checks override earlier ones. Water shortage has the highest priority, then
		// explore, then food risk, then a route that has used its full length.
		if (m_rSetting.strEndName != string.Empty)
		{
			strGuidMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_SET_GOAL, m_rSetting.strEndName);
		}
		if (GetNeedVital(m_rSetting.nSailLength) > GVWndPlayerStatus.GetPlayerStatusCurVital())
		{
			strGuidMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_WATER_SHORT);
		}
		else if (m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.EXPLORE)
		{
			strGuidMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_SET_SEARCH, m_rSetting.strEndName);
		}
		else if (GetSafetyRate(m_rSetting.nNeedFood, MgrGVPlayer.STATUS.FOOD) < 50	// 食料を持ってなければ
				&& MgrGVPlayer.STATUS.FOOD < MgrGVPlayer.STATUS.FOOD_MAX)
		{
			strGuidMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_FOOD_SHORT);
		}
		else if (m_rSetting.nMaxLength - m_rSetting.nSailLength == 0)
		{
			strGuidMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_NO_MORE);
		}

		rFooter.ChangeGuideMsg( strGuidMsg );
	}

	//FUNC定義
	protected bool FUNC_CHILD_CHART( int _type, System.Object _param )
	{
		switch( _type )
		{
		// Chart notifications: 27 only refreshes the button. 23 means the route changed and the
		// setting is fetched again. 26, 24 and 25 open the confirm dialogs for ruins, battles and
		// quests.
		case 27:
			UpdateDeptButton();
			break;
		// The guide message changes at once, but the panel waits for the next Update.
		case 23:
				{
					GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
					if (rChart != null)
					{
						// A new object is used so that no fields from the previous route remain.
						m_rSetting = new S_DEPT_SETTING();
						rChart.GetSetting(ref m_rSetting);

						//	進路変更でガイドを変えておきたいので、更新はこっちに移動
						UpdateGuideMsg();
						m_bInvalidateSetting = true;
					}
				}
			return( true );
		case 26:
				{
					// 追従行動航行中はガード
					GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
					// While the chart reports IS_FINISH, target taps are ignored.
					if ((rChart != null) && rChart.IS_FINISH)
					{
						return true;
					}

					//	出撃先決定
					Hide();
					//	ウィンドウのプロパティ参照用
					S_INFO_POS	rPos	= _param as S_INFO_POS;
					// The tapped point is kept for the ruin dialog and its route, then the ruin
					// confirm dialog opens.
					m_rTargetInfo		= rPos;
					m_nSelectPointID	= rPos.POINT_ID;
					CreateRuinSelectDialog();
				}
			return( true );
		case 24:
				{
					// Battle targets are refused at sea outside an event.
					if( MgrGVPlayer.EVENT_LIST.IsActive() == false && MgrGVPlayer.FLEET.IsFleetOnTheSea() == true )
					{//海上にいるのに非イベント海域
						MakeConfirmMsgBox( MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_TARGET_CANNOT_RESEARCH ) );
						return( true );
					}
					// 追従行動航行中はガード
					GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
					if ((rChart != null) && rChart.IS_FINISH)
					{
						return true;
					}

					//	出撃先決定
					Hide();
					//	ウィンドウのプロパティ参照用
					S_INFO_POS	rPos	= _param as S_INFO_POS;
					m_rTargetInfo		= rPos;

					//	確認ダイアログへ移行
					MgrWnd.LockAdd();
					// Match events open the match confirm in EVENT_DEPT mode with the target's
					// deck id. Other battles open the battle confirm.
					if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
					{
						MgrWnd.CreateSubUI<GVWndMatchConfirm>(	new InfoWnd(
																	ID_WND_MATCHINFO
																	,0
																	,0
																	,GVWndMatchConfirm.CalcWidth()
																	,GVWndMatchConfirm.CalcHeight()
																	,this
																)
														{
															ANIME_TYPE			= InfoWnd.E_OPEN_ANIME.EXPAND
															,PARAM				= new GVWPMatchConfirm(rPos.BATTLE_DECK_ID, GVWPMatchConfirm.E_MODE.EVENT_DEPT)
															,PARAM_SUBUI		= new WndParamSubUIC( BTL_INFO_X, BTL_INFO_Y,GVWndMatchConfirm.CalcWidth(),GVWndMatchConfirm.CalcHeight())
														}
														, 2
													);
					}
					else
					{
						MgrWnd.CreateSubUI<GVWndBtlConfirm>(	new InfoWnd(
																	ID_WND_BTLINFO
																	,0
																	,0
																	,GVWndBtlConfirm.CalcWidth()
																	,GVWndBtlConfirm.CalcHeight()
																	,this
																)
														{
															ANIME_TYPE			= InfoWnd.E_OPEN_ANIME.EXPAND
															,PARAM				= new GVWPBtlConfirm(rPos.BATTLE_DECK_ID)
															,PARAM_SUBUI		= new WndParamSubUIC( BTL_INFO_X, BTL_INFO_Y,GVWndBtlConfirm.CalcWidth(),GVWndBtlConfirm.CalcHeight())
														}
														, 2
													);
					}
				}
			return( true );
		case 25:
				{
					if( MgrGVPlayer.EVENT_LIST.IsActive() == false && MgrGVPlayer.FLEET.IsFleetOnTheSea() == true )
					{//海上にいるのに非イベント海域
						MakeConfirmMsgBox( MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_TARGET_CANNOT_RESEARCH ) );
						return( true );
					}
					// 追従行動航行中はガード
					GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
					if ((rChart != null) && rChart.IS_FINISH)
					{
						return true;
					}

					//	ウィンドウのプロパティ参照用
					S_INFO_POS	rPos	= _param as S_INFO_POS;
					S_FIX_QUEST	rQuest	= MgrGVFix.FindDataQuest(rPos.QUEST_ID);
					// An unknown quest id ends here before the window is hidden, so the screen
					// stays usable.
					if (rQuest == null)
					{
						return true;
					}

					//	出撃先決定
					Hide();
					m_rTargetInfo		= rPos;

					//	確認ダイアログへ移行
					MgrWnd.LockAdd();
					// Quests reuse the battle confirm with the quest id and the BATTLE_QUEST kind,
					// so their answers also arrive in FUNC_WND_BTLINFO.
					MgrWnd.CreateSubUI<GVWndBtlConfirm>(	new InfoWnd(
																ID_WND_BTLINFO
																,0
																,0
																,GVWndBtlConfirm.CalcWidth()
																,GVWndBtlConfirm.CalcHeight()
																,this
															)
													{
														ANIME_TYPE			= InfoWnd.E_OPEN_ANIME.EXPAND
														,PARAM				= new GVWPBtlConfirm(rPos.QUEST_ID, E_LOGBOOK_KIND.BATTLE_QUEST)
														,PARAM_SUBUI		= new WndParamSubUIC( BTL_INFO_X, BTL_INFO_Y,GVWndBtlConfirm.CalcWidth(),GVWndBtlConfirm.CalcHeight())
													}
													, 2
												);
			}
			return( true );
		}
		// Any other notification type is reported as unhandled.
		return( false );
	}



	//	クリアボタン
	protected bool FUNC_BTN_CLEAR( int _type, System.Object _param )
	{
		// Only type 0 is handled. Every other type returns false.
		if( _type == 0 )
		{
			MgrGVSE.Play( E_SE.CANCEL, 1f );
		
			GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if( rChart != null )
			{
				// Clear and undo are ignored while a route is being drawn.
				if( rChart.IsDrawing() )
				{
					return( true );
				}

				// After clearing, the setting is copied into the existing object, unlike the
				// chart's route change, which allocates a new one.
				rChart.ClearRoute();
				rChart.GetSetting( ref m_rSetting );

				GVWndFooter	rFooter	= MgrWnd.Find(16) as GVWndFooter;
				// The guide goes back to the default city or ocean text without the route-based
				// checks of UpdateGuideMsg.
				string  strGuidMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_CITY);
				if (MgrGVPlayer.FLEET.IsFleetOnTheSea())
				{
					strGuidMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_OCEAN);
				}
				rFooter.ChangeGuideMsg( strGuidMsg );

				m_bInvalidateSetting = true;
			}
			return( true );
		}
		return( false );
	}

	protected bool FUNC_BTN_UNDO( int _type, System.Object _param )
	{
		if( _type == 0 )
		{
			MgrGVSE.Play( E_SE.CANCEL, 1f );
			GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if( rChart != null )
			{
				if( rChart.IsDrawing() )
				{
					return( true );
				}
				// The setting is copied again after undo, and the guide is rebuilt from it.
				rChart.Undo();
				rChart.GetSetting( ref m_rSetting );

				//	進路変更でガイドを変えておきたいので、更新はこっちに移動
				UpdateGuideMsg();

				m_bInvalidateSetting = true;
			}
			return( true );
		}
		return( false );
	}

	/// <summary>
	/// Always returns true. Nothing is sent when the chart is missing or when its Get*Data call
	/// fails.
	/// </summary>
	protected bool SendProtocolDept(S_DEPT_SETTING.E_KIND _type)
	{
		GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
		if (rChart == null)
		{
			return (true);
		}

		// Item ids are narrowed to ushort for the protocol.
		ushort[] eiTemp = new ushort[m_arItemEquip.Count];
		for (int nIdx = 0; nIdx < eiTemp.Length; nIdx++)
		{
			eiTemp[nIdx] = (ushort)m_arItemEquip[nIdx];
		}

		switch (_type)
		{
		case S_DEPT_SETTING.E_KIND.PORT:
			// The tutorial state decides the protocol at send time, and its reply reaches the
			// callback pair registered in OnCreate.
			if ( TBL_TUTORIAL.IsDeptExecTutorial() )
			{
				S_SEND_DEPT_EXEC_PORT_TUTORIAL_DATA rData = new S_SEND_DEPT_EXEC_PORT_TUTORIAL_DATA();
				rData.ITEM_EQUIP = eiTemp;
				if( rChart.GetExecPortData( ref rData ) )
				{
					MgrGVProtcol.Send( E_PROTO.DEPT_EXEC_PORT_TUTORIAL, rData );
				}
			}
			else
			{
			S_SEND_DEPT_EXEC_PORT_DATA rData = new S_SEND_DEPT_EXEC_PORT_DATA();
			rData.ITEM_EQUIP = eiTemp;
				if (rChart.GetExecPortData(ref rData))
				{
					MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_PORT, rData);
				}
			}
			break;
		case S_DEPT_SETTING.E_KIND.EXPLORE:
			if ( TBL_TUTORIAL.IsDeptExecTutorial() )
			{
				S_SEND_DEPT_EXEC_EXPLORE_TUTORIAL_DATA rData = new S_SEND_DEPT_EXEC_EXPLORE_TUTORIAL_DATA();
				rData.ITEM_EQUIP = eiTemp;
				if( rChart.GetExecExploreData( ref rData ) )
				{
					MgrGVProtcol.Send( E_PROTO.DEPT_EXEC_EXPLORE_TUTORIAL, rData );
				}
			}
			else
			{
			S_SEND_DEPT_EXEC_EXPLORE_DATA rData = new S_SEND_DEPT_EXEC_EXPLORE_DATA();
				rData.ITEM_EQUIP = eiTemp;
				if (rChart.GetExecExploreData(ref rData))
				{
					MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_EXPLORE, rData);
				}
			}
			break;
		// Quests have no tutorial variant.
		case S_DEPT_SETTING.E_KIND.QUEST:
			S_SEND_DEPT_EXEC_QUEST_DATA rData2 = new S_SEND_DEPT_EXEC_QUEST_DATA();
			rData2.ITEM_EQUIP = eiTemp;
			if (rChart.GetExecQuestData(ref rData2))
			{
				MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_QUEST, rData2);
			}
			break;
		case S_DEPT_SETTING.E_KIND.BATTLE:
				// During an active event, the battle kind sends an event departure instead of a
				// battle departure and leaves early.
				if (MgrGVPlayer.EVENT_LIST.IsActive() && MgrGVPlayer.EVENT_LIST.GetCurrentEvent() != null )
				{
					S_SEND_DEPT_EXEC_EVENT_DATA rExec = new S_SEND_DEPT_EXEC_EVENT_DATA();
					if (rChart.GetExecEventData(ref rExec))
					{
					// For a match, the event request is held back and MATCH_START is sent first.
					// CB_MATCH_START_S then sends the held request.
					if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().TYPE == E_EVENT_TYPE.MATCH)
					{
						// 保留しておく
						m_rEvent = rExec;

						// 対戦相手
						S_SEND_MATCH_START_DATA rSend = new S_SEND_MATCH_START_DATA();
						// The opponent is looked up by the id the chart put in BATTLE_INFO[1]. If
						// that id is missing, IndexOf returns -1 and the cast to byte below turns
						// it into 255.
						int nIdx = System.Array.IndexOf(MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID, rExec.BATTLE_INFO[1]);
						rSend.INDEX = (byte)nIdx;

						// ボス
						int nID = MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID[nIdx];
						// Ids below 10000 are NPC decks from the fixed data; only those are
						// checked for boss status.
						if (nID < 10000)
						{
							//敵艦隊データのTYPEが5か6ならボス。
							S_FIX_NPC_DECK rNpcDeck = MgrGVFix.FindDataNPCDeck(nID);
							if (rNpcDeck.TYPE == 6 || rNpcDeck.TYPE == 5)
							{//ネームドの場合
								rSend.BOSSID = (uint)nID;
							}
						}

						// The held event request is sent again from CB_MATCH_START_S once the
						// server starts the match, so it must keep the opponent id from the match
						// table.
						m_rEvent.BATTLE_INFO[1] = MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID[nIdx];
						// 送信
						MgrGVProtcol.Send(E_PROTO.MATCH_START, rSend);
					}
					else
					{
						MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_EVENT, rExec);
					}
					}
					return (true);
				}
				// A fresh battle request is built on every departure and kept in the field for a
				// possible resend after the answer dialog.
				rSendExecBtl = new S_SEND_DEPT_EXEC_BATTLE_DATA();
				// The first battle send carries a NONE answer. The server reply decides whether
				// the answer dialog, a countdown or departure follows.
				rSendExecBtl.ANTIMACRO_PARAM = System.Convert.ToInt32(E_FLEET_ANTIMACRO_CLI_ANS.NONE);
				rSendExecBtl.ITEM_EQUIP = eiTemp;
				if (rChart.GetExecBattleData(ref rSendExecBtl))
				{
					MgrGVProtcol.Send( E_PROTO.DEPT_EXEC_BATTLE, rSendExecBtl );
				}
		 		break;
		}
		return (true);
	}


	//	出撃の掛け声
	protected bool FUNC_BTN_DEPT( int _type, System.Object _param )
	{
		if( _type == 0 )
		{
			// Presses are ignored while the chart is missing or still drawing.
			GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if( rChart == null )
			{
				return( true );
			}
			if( rChart.IsDrawing() )
			{
				return( true );
			}

			S_DEPT_SETTING rSetting = new S_DEPT_SETTING();
			// A fresh copy of the chart setting is used for the length and food checks. The kind
			// checks below read m_rSetting.
			rChart.GetSetting( ref rSetting );
			// The last route is saved before any check, so it is kept even when departure is
			// refused.
			MgrGVPlayer.CHART.LAST_ROUTE = rSetting.arLastRoute;

			//	水足りない
			//持続ボーナス施設がない場合は、水のチェックをしない
			if( !MgrGVPlayer.STATUS.IsDeptBonusLessThanLv() )
			{
				// A water shortage opens the water charge dialog with a message instead of
				// departing.
				if( GetNeedVital( rSetting.nSailLength ) > GVWndPlayerStatus.GetPlayerStatusCurVital() )
				{
					string		strMsg		= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT );
					GVChargeVital.Create( null, null,this ,strMsg);
					return( true );
				}
			}

			// During an event only the fleet restriction is checked. Outside an event, a battle
			// target at sea is refused.
			if (MgrGVPlayer.EVENT_LIST.IsActive() )
			{
				E_EVENT_BONUS_CONDITION eRestriction = MgrGVPlayer.EVENT_LIST.GetCurrentEvent().RESTRICTION;
				// A restriction value of 0 means the event has no fleet condition.
				if (eRestriction > 0)
				{
					if (!MgrGVPlayer.FLEET.ChkCurFleetRestriction(eRestriction))
					{
						MakeConfirmMsgBox(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION_NOT_LEAVING));
						return true;
					}
				}
			}
			else if (MgrGVPlayer.FLEET.IsFleetOnTheSea() && (m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.BATTLE))
			{
					MakeConfirmMsgBox( MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_TARGET_CANNOT_RESEARCH ) );
					return( true );
			}

			// 食糧チェック
			int nSafetyRate = GetSafetyRate( rSetting.nNeedFood, MgrGVPlayer.STATUS.FOOD );
			// Departure asks again only when safety is below 50, meaning a food shortfall, and
			// food is not already at its cap. At full food a short trip goes straight to the
			// normal confirmation.
			if (nSafetyRate < 50		// 食料を持ってなければ
				&& MgrGVPlayer.STATUS.FOOD < MgrGVPlayer.STATUS.FOOD_MAX)
			{
					string	strFoodMsg	= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_SEARCH_FOOD_SHORT );
					WndParamYesNo	rParamP	= new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strFoodMsg, DefsCol.UI );
					GVWndYesNo wndP = GVWndYesNo.Create( rParamP, FUNC_BTN_DEPT_YES, null);
					return (true);
			}

			// The message is picked by kind. A kind other than port, explore, battle or quest
			// leaves it empty.
			string		strDispMsg	= "";
			if( m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.PORT )
			{
				strDispMsg	= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_PORT_FINAL_OK, m_rSetting.strEndName );
			}
			else if( m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.EXPLORE )
			{
				strDispMsg	= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_SEARCH_FINAL_OK, m_rSetting.strEndName );
			}
			else if( m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.BATTLE || m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.QUEST )
			{
				strDispMsg	= MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_BATTLE_FINAL_OK, m_rSetting.strEndName );
			}

			// 戦いに行く予定なら
			if( m_rSetting.m_eKind == S_DEPT_SETTING.E_KIND.BATTLE )
			{
				// 戦う予定のイベントが
				if (MgrGVPlayer.EVENT_LIST.IsActive() && MgrGVPlayer.EVENT_LIST.GetCurrentEvent() != null)
				{
					// デフォルト文のままで出撃する
				}
				else
				{
					// Mission or Range or Quest

					// スペシャル爆弾
					foreach( ushort nItemID in m_arItemEquip )
					{
						// Carrying item 116 adds a notice line to the confirmation. Battle
						// departures during an event skip it.
						if( nItemID == 116 )
						{
							strDispMsg += "\n";
							strDispMsg += MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SPECIAL_BOMB_NOTICE );
							break;
						}
					}
				}
			}
			else
			{
				// For port, explore and quest kinds, carrying item 116 always adds the notice
				// line.
				foreach( ushort nItemID in m_arItemEquip )
				{
					if( nItemID == 116 )
					{
						strDispMsg += "\n";
						strDispMsg += MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SPECIAL_BOMB_NOTICE );
						break;
					}
				}
			}

			//	文字列置き換え
			strDispMsg		= Util.ReplaceMsg( strDispMsg );

			//	確認ダイアログへ
			WndParamYesNo	rParam	= new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strDispMsg, DefsCol.UI );
			GVWndYesNo.Create( rParam, FUNC_BTN_DEPT_YES, null) ;
			return( true );
		}
		return( false );
	}

	protected void FUNC_BTN_DEPT_YES( System.Object _param )
	{
		// Sends the kind taken from m_rSetting, not the fresh setting read in FUNC_BTN_DEPT.
		SendProtocolDept(m_rSetting.m_eKind);
	}

	protected bool FUNC_BTN_EMERGENCY(int _type, System.Object _param)
	{
		if (_type == 0)
		{
			string strMsg = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_RETURN_CONFIRM);

			// サルベージ拠点まで宝の地図を持って行く場合
			if (MgrGVPlayer.SEA_SEARCH.TOWING_STATUS > 0)
			{
				S_INFO_TREASURE_MAP rTreasure
					= MgrGVPlayer.TREASURE_MAP_LIST.Find(MgrGVPlayer.SEA_SEARCH.TOWING_STATUS);
				if (rTreasure != null)
				{
					S_FIX_ARRAY_TREASURE_SALVAGE_POINT rArr = MgrGVFix.GetArrayTreasureSalvagePt();
					// The first salvage point whose grade matches the map adds two warning lines.
					// The second line names that point's kind.
					foreach (S_FIX_TREASURE_SALVAGE_POINT rPt in rArr)
					{
						if (rPt.GRADE == rTreasure.TREASURE_MAP_GRADE)
						{
							strMsg += '\n';
							strMsg += MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_EMERGENCY_RETURN_WARNING_2);
							strMsg += '\n';
							strMsg += MgrGVFix.GetMes(
								E_SYS_MES.SeaSearch_MSG_SEASEARCH_EMERGENCY_RETURN_WARNING_3,
								rPt.POINT_KIND_8);
							break;
						}
					}
				}
			}

			WndParamYesNo rParamP = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMsg, DefsCol.UI);
			GVWndYesNo wndP = GVWndYesNo.Create(rParamP, FUNC_BTN_EMERGENCY_YES, null);
			return (true);
		}
		return (false);
	}

	protected void FUNC_BTN_EMERGENCY_YES(System.Object _param)
	{
		// The request is an empty JSONPack. CB_DEPT_EMERGENCY_S handles the reply.
		MgrGVProtcol.Send(E_PROTO.DEPT_EMERGENCY, new JSONPack());
	}
	// 持込アイテム変更
	protected bool FUNC_BTN_CHANGE_ITEM(int _type, System.Object _param)
	{
		if (_type == 0)
		{
			GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if (rChart == null)
			{
				return (true);
			}
			if (rChart.IsDrawing())
			{
				return (true);
			}

			//	確認ダイアログへ
			Hide();
			MgrWnd.LockAdd();

			int nDetailWidth	= GVWndDeptChangeItem.CalcWidth();
			int nDetailHeight	= GVWndDeptChangeItem.CalcHeight();
			InfoWnd					rInfoDetail	= new InfoWnd( ID_WND_CHANGE_ITEM, 0,0, nDetailWidth, nDetailHeight, this );
			rInfoDetail.PARAM			= m_arItemEquip;
			rInfoDetail.ANIME_TYPE		= InfoWnd.E_OPEN_ANIME.EXPAND;
			rInfoDetail.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE;
			// The item dialog is a slave child placed at 147,128.
			rInfoDetail.PARAM_SUBUI		= new WndParamSubUI( 147,128, nDetailWidth, nDetailHeight, null, false );

			MgrWnd.CreateSubUI<GVWndDeptChangeItem>( rInfoDetail, 2 );

			return true;
		}
		return (false);
	}

	//	持込アイテム変更
	protected bool FUNC_WND_CHANGE_ITEM(int _type, System.Object _param)
	{
		// Only type 23 applies a result, but every type returns true, so other notifications from
		// the dialog are absorbed.
		if (_type == 23)
		{
			// The dialog's list replaces the equipped items. The same list was passed in as PARAM.
			m_arItemEquip = _param as List<int>;

			//	内容更新
			m_bInvalidateSetting = true;
			//	子窓破棄
			MgrWnd.LockDel();
			// The window is shown before the dialog is destroyed, and the panel rebuild waits for
			// the next Update.
			Show();
			MgrWnd.FindDestroy(ID_WND_CHANGE_ITEM);

			m_bInvalidateSetting = true;
		}
		return( true );
	}

	//チャージ
	protected bool FUNC_BTN_CHARGE( int _type, System.Object _param )
	{
		if( _type == 0 )
		{
			// The parameter is the charge kind given by SetParam on the button.
			if ((int)_param == (int)E_CHARGE_KIND.FOOD)
			{
				// Food cannot be charged at sea or at a ruin, or where the depot forbids it. An
				// OK-only message is shown instead.
				if(MgrGVPlayer.FLEET.IsFleetOnTheSea()||MgrGVPlayer.FLEET.IsFleetOnTheRuin())
				{//洋上ならメッセージを出して、チャージさせない。B幅を追加しところ、おいていた島でも、ここにくるというか
				 //出導時などを考えず、今までチャージ位置にいるフラグをみて判断していた。
					string		strMsg		= MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_RECOVER_CANNOT_BASE);
					WndParamYesNo			rParam	= new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI );
					GVWndYesNo				wndC	= GVWndYesNo.Create( rParam, FUNC_CONFIRM_CALLBACK, null);
					return( true );
				}
				if(MgrGVPlayer.FLEET.IsForbiddenOnDepot())
				{//F109暫定のIsFleetOnTheBase
					string		strMsg		= MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_RECOVER_IMPOSSIBLE_ENEMYPORT);
					WndParamYesNo			rParam	= new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI );
					GVWndYesNo				wndC	= GVWndYesNo.Create( rParam, FUNC_CONFIRM_CALLBACK, null);
					return( true );
				}
			}
			else if ((int)_param == (int)E_CHARGE_KIND.CREW)
			{
				// Crew cannot be charged at sea or where the depot forbids it. Unlike food, a ruin
				// is allowed.
				if(MgrGVPlayer.FLEET.IsFleetOnTheSea())
				{//洋上なら、チャージ出来ない
					string		strMsg		= MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_SAILOR_CANNOT_OCEAN);
					WndParamYesNo			rParam	= new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI );
					GVWndYesNo				wndC	= GVWndYesNo.Create( rParam, FUNC_CONFIRM_CALLBACK, null);
					return( true );
				}
				if(MgrGVPlayer.FLEET.IsForbiddenOnDepot())
				{//F109暫定のIsFleetOnTheBase
					string		strMsg		= MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_RECOVER_IMPOSSIBLE_ENEMYPORT);
					WndParamYesNo			rParam	= new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI );
					GVWndYesNo				wndC	= GVWndYesNo.Create( rParam, FUNC_CONFIRM_CALLBACK, null);
					return( true );
				}
			}
			// When no refusal applies, the charge dialog opens with the kind passed through as its
			// parameter.
			GVCharge.Create( null, null ,_param , this );
			return( true );
		}
		return( false );
	}

	protected bool FUNC_BTN_CHARGE_VITAL( int _type, System.Object _param )
	{
		if( _type == 0 )
		{
			// This opens the same water charge dialog that FUNC_BTN_DEPT opens with a shortage
			// message.
			GVChargeVital.Create( null, null,this );
			return( true );
		}
		return( false );
	}

	//	イベント警告線いかなかったから無効
	protected void FUNC_EVENT_CALLBACK( System.Object _param )
	{
	}

	protected bool FUNC_WND_BTLINFO( int _type, System.Object _param )
	{
		switch( _type )
		{
		// Type 26 is confirm. For a battle event with 0 drive points, the dialog stays open behind
		// a notice.
		case 26:
			if (MgrGVPlayer.EVENT_LIST.IsActive() 
				&& MgrGVPlayer.EVENT_LIST.GetCurrentEvent() != null
				&& MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.BTL) 
			{
				// Battle events need drive points greater than 0 before the route is set.
				if( MgrGVPlayer.STATUS.DRIVE_POINT == 0 ){
					string msg = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_NO_ATRACK_POINT);
					WndParamYesNo cond = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, msg, DefsCol.UI);
					GVWndYesNo dlg = GVWndYesNo.Create(cond, FUNC_EVENT_CALLBACK, null);
					return( true );
				}
			}
			// The lock taken when the dialog opened from the chart is released here.
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_BTLINFO);
			Show();
			//設定情報が消える前にチャートから情報を抜き出す
			GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if( rChart != null )
			{
				// The route to the chosen target is set only on confirm; cancel just closes the
				// dialog.
				rChart.SetRoute( m_rTargetInfo );
			}

			//	出撃ボタン更新
			UpdateDeptButton();
			return( true );
		// Type 27 is cancel. The dialog closes and no route is set.
		case 27:
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_BTLINFO);
			Show();

			//	出撃ボタン更新
			UpdateDeptButton();
			return( true );
		}

		return( false );
	}

	protected bool FUNC_WND_ANTIMACRO(int _type, object _param)
	{
		// Only an answer value is handled. Anything else returns false and leaves the answer
		// dialog open.
		if ((_param is E_FLEET_ANTIMACRO_CLI_ANS) != true)
		{
			return false;
		}

		MgrWnd.LockDel();
		MgrWnd.FindDestroy(ID_WND_ANTIMACRO);
		Show();
		// The answer is stored in the kept request as well as in the copy that is sent.
		rSendExecBtl.ANTIMACRO_PARAM = System.Convert.ToInt32(_param);
		// 結果により、再送が発生するため、保管しておいたものを使用するために必要。
		rSendExecBtl2 = new S_SEND_DEPT_EXEC_BATTLE_DATA();
		// The copy reuses the route fields from the kept battle request, so the resend targets the
		// same route.
		rSendExecBtl2.BATTLE_INFO = rSendExecBtl.BATTLE_INFO;
		rSendExecBtl2.NODE_NUM = rSendExecBtl.NODE_NUM;
		rSendExecBtl2.NODE_SEAMAP_ID = rSendExecBtl.NODE_SEAMAP_ID;
		rSendExecBtl2.NODE_X = rSendExecBtl.NODE_X;
		rSendExecBtl2.NODE_Y = rSendExecBtl.NODE_Y;
		rSendExecBtl2.ITEM_EQUIP = rSendExecBtl.ITEM_EQUIP;
		rSendExecBtl2.ANTIMACRO_PARAM = System.Convert.ToInt32(_param);
		// The reply returns to CB_DEPT_EXEC_BATTLE_S, which can open the answer dialog again if
		// the status is still NONE.
		MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_BATTLE, rSendExecBtl2);
		return (true);
	}

	protected bool FUNC_WND_MATCHINFO(int _type, System.Object _param)
	{
		switch (_type)
		{
		case 23:
			// Type 23 is confirm. With 0 battle points, at least one of items 41 or 40 must be
			// owned. Otherwise a notice appears and the dialog stays open.
			int nPt = MgrGVPlayer.PVP.BTL_POINT;
			// 消費アイテムのチェック
			if (nPt == 0)
			{
				// With no battle points, one of the two token items must be owned to continue.
				int ItemToken1 = MgrGVPlayer.ITEM_LIST.GetItemCount(41);
				int ItemToken2 = MgrGVPlayer.ITEM_LIST.GetItemCount(40);

				if (!(0 < ItemToken1) && !(0 < ItemToken2))
				{
					string msg = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_NOPOINT);
					WndParamYesNo cond = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, msg, DefsCol.UI);
					GVWndYesNo dlg = GVWndYesNo.Create(cond, FUNC_EVENT_CALLBACK, null);
					return (true);
				}
			}
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_MATCHINFO);
			Show();
			//設定情報が消える前にチャートから情報を抜き出す
			GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if (rChart != null)
			{
				rChart.SetRoute(m_rTargetInfo);
			}

			//	出撃ボタン更新
			UpdateDeptButton();
			return (true);
		// Type 24 is cancel. The dialog closes without setting a route.
		case 24:
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_MATCHINFO);
			Show();
			//	出撃ボタン更新
			UpdateDeptButton();
			return (true);
		}

		return(false);
	}

	protected bool FUNC_WND_RUININFO( int _type, System.Object _param )
	{
		// Each branch releases the lock taken by CreateRuinSelectDialog.
		switch (_type)
		{
			//ボタン決定
			case 23:
				MgrWnd.LockDel();
				MgrWnd.FindDestroy(ID_WND_RUININFO);
				Show();
				GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
				if( rChart != null ){
					// Type 23 sets the route to the target that was kept when the chart was
					// tapped.
					rChart.SetRoute( m_rTargetInfo );
				}
				//	出撃ボタン更新
				UpdateDeptButton();
				return (true);
			//ボタンキャンセル
			case 24:
				MgrWnd.LockDel();
				MgrWnd.FindDestroy(ID_WND_RUININFO);
				Show();
				//	出撃ボタン更新
				UpdateDeptButton();
				return (true);
			//ボタン探索
			case 25:
				MgrWnd.LockDel();
				MgrWnd.FindDestroy(ID_WND_RUININFO);
				// The lock is released and taken again so that the ruin list keeps exactly one
				// lock.
				MgrWnd.LockAdd();
				CreateRuinList(E_LIST_RTS.RUIN_SELECT,0);
			return (true);
		}

		return( false );
	}

	protected void CreateRuinList( E_LIST_RTS _eType, int _nRuinID )
	{
		// Any earlier list is destroyed first, so going from ruin selection to level selection
		// replaces the window.
		MgrWnd.FindDestroy(ID_WND_RUIN_LIST);
		//遺跡情報が無ければ、ダイアログを出して終了
		if (_eType == E_LIST_RTS.RUIN_SELECT)
		{
			// Only ruin selection checks whether any ruin can be explored at the selected point.
			List<S_FIX_RUIN_BASE> lsEnable = MgrGVPlayer.RUIN_LIST.GetEnableExploreList(m_nSelectPointID, true);
			// With no ruins to explore, a message is shown and the callback reopens the ruin
			// confirm dialog.
			if (lsEnable.Count == 0)
			{
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ADV_INFO_NO_RUIN);
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI)
								, FUNC_RUIN_NONE_CALLBACK, null);
				return;
			}
		}
		int nWidth = GVWndRuinList.CalcWidth(_eType);
		int nHeight = GVWndRuinList.CalcHeight(_eType);
		InfoWnd rInfo = new InfoWnd(ID_WND_RUIN_LIST, 0, 0, nWidth, nHeight, this);
		// The list parameter carries the mode, the ruin id, the DEPT caller kind and the selected
		// point.
		GVWPRuinList rPara = new GVWPRuinList(_eType, _nRuinID, E_LIST_RCS.DEPT, m_nSelectPointID, null, null);
		rInfo.PARAM = rPara;
		// Button space is added below the list height.
		rInfo.PARAM_SUBUI = new WndParamSubUI(WIN_SELECT_X, WIN_SELECT_Y
				, nWidth, nHeight + GVWndRuinList.CalcBtnMargin()
				, null, false);
		rInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		MgrWnd.CreateSubUI<GVWndRuinList>(rInfo, 2);
	}

	// 見れる遺跡なし
	protected void FUNC_RUIN_NONE_CALLBACK(System.Object _param)
	{
		// This drops the lock held for the ruin list, and CreateRuinSelectDialog then takes a new
		// one for the confirm dialog.
		MgrWnd.LockDel();
		CreateRuinSelectDialog();
	}

	// 遺跡リスト用コールバック
	protected bool FUNC_WND_RUIN_LIST( int _type, System.Object _param )
	{
		// int.Parse throws if the parameter text is not an integer.
		if( _type == 24 )
		{
			// The parameter carries the ruin id as text and opens level selection for it.
			CreateRuinList( E_LIST_RTS.LEVEL_SELECT, int.Parse(_param.ToString()));
			return( true );
		}
		else if( _type == 23 )
		{
			// Type 23 reopens the ruin confirm dialog but still returns false.
			CreateRuinSelectDialog();
		}

		return( false );
	}

	//結果最終確認ダイアログを作る【調査】
	protected void CreateRuinSelectDialog()
	{
		// Every call adds a lock, which FUNC_WND_RUININFO releases in each of its branches.
		MgrWnd.LockAdd();

		int nWidth	= GVWndRuinConfirm.CalcWidth();
		int nHeight	= GVWndRuinConfirm.CalcHeight();
		InfoWnd rInfoRuin = new InfoWnd(ID_WND_RUININFO, 0, 0, nWidth, nHeight, this);
		GVWPRuinConfirm rParamRuin = new GVWPRuinConfirm( m_nSelectPointID, GVWPRuinConfirm.E_MODE.COMMON);
		rInfoRuin.PARAM = rParamRuin;
		rInfoRuin.PARAM_SUBUI = new WndParamSubUIC( BTL_INFO_X, BTL_INFO_Y,nWidth,nHeight);
		rInfoRuin.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		MgrWnd.CreateSubUI<GVWndRuinConfirm>(rInfoRuin, 2);
	}

	//確認メッセージボックスを作る
	protected void MakeConfirmMsgBox( string strDispMsg )
	{
		// OK-only notice whose callback does nothing.
		WndParamYesNo	rParam	= new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strDispMsg, DefsCol.UI );
		GVWndYesNo.Create( rParam, FUNC_CONFIRM_CALLBACK, null) ;
	}

	//	出撃を開始した
	protected bool CB_MATCH_START_S( E_PROTO eProto, System.Object rParam )
	{
		S_RECV_MATCH_START_DATA rRecv = rParam as S_RECV_MATCH_START_DATA;
		// The match state is set from the reply before the held event request is sent.
		// SendProtocolDept must have filled m_rEvent first.
		MgrGVPlayer.MATCH.Init(rRecv.GET_MATCH_TARGET(), rRecv.GET_MATCH_BASIC(), rRecv.WAVE_RESIST_VAL);

		// チャート情報を再送
		MgrGVProtcol.Send(E_PROTO.DEPT_EXEC_EVENT, m_rEvent);

		return (true);
	}

	//	出撃を開始した
	protected bool CB_DEPT_EXEC_PORT_S( E_PROTO _proto, System.Object _param )
	{
		S_RECV_DEPT_EXEC_PORT_DATA		rData	= _param as S_RECV_DEPT_EXEC_PORT_DATA;
		// The log is loaded and the sea scene is requested, then the water count is synced from
		// the reply.
		MgrGVPlayer.LOG.Init( rData.GET_LOG() );
		MgrScene.SetNext( (int)E_SYS_SCENE.SEA );

		//行軍実行が成功したら、アイテムの数を保存しておく
		MgrGVPlayer.STATUS.SetVital(rData.GET_SYNC_WATER());
		return( true );
	}

	protected bool CB_DEPT_EXEC_PORT_TUTORIAL_S( E_PROTO _proto, System.Object _param )
	{
		// The tutorial replies are decoded again from the raw last JSON instead of using the
		// passed parameter.
		string s = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_DEPT_EXEC_PORT_DATA rData = LitJson.JsonMapper.ToObject<S_RECV_DEPT_EXEC_PORT_DATA>(s);
		MgrGVPlayer.LOG.Init( rData.GET_LOG() );
		MgrScene.SetNext( (int)E_SYS_SCENE.SEA );

		//行軍実行が成功したら、アイテムの数を保存しておく
		MgrGVPlayer.STATUS.SetVital(rData.GET_SYNC_WATER());
		return( true );
	}

	protected bool CB_DEPT_EXEC_EXPLORE_S(E_PROTO _proto, System.Object _param)
	{
		S_RECV_DEPT_EXEC_EXPLORE_DATA rData = _param as S_RECV_DEPT_EXEC_EXPLORE_DATA;
		MgrGVPlayer.LOG.Init(rData.GET_LOG());

		// The sea search resume state is reset before moving to the sea scene.
		MgrGVPlayer.CACHE.SEA_SEARCH_RESUME = GVWndSeaView.E_RESUME.INVALID;
		MgrScene.SetNext((int)E_SYS_SCENE.SEA);

		//行軍実行が成功したら、アイテムの数を保存しておく
		MgrGVPlayer.STATUS.SetVital(rData.GET_SYNC_WATER());
		return (true);
	}

	protected bool CB_DEPT_EXEC_EXPLORE_TUTORIAL_S(E_PROTO _proto, System.Object _param)
	{
		string s = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_DEPT_EXEC_EXPLORE_DATA rData = LitJson.JsonMapper.ToObject<S_RECV_DEPT_EXEC_EXPLORE_DATA>(s);
		MgrGVPlayer.LOG.Init(rData.GET_LOG());

		MgrScene.SetNext((int)E_SYS_SCENE.SEA);

		//行軍実行が成功したら、アイテムの数を保存しておく
		MgrGVPlayer.STATUS.SetVital(rData.GET_SYNC_WATER());
		return (true);
	}
	
	//	出撃を開始した
	protected bool CB_DEPT_EXEC_QUEST_S( E_PROTO _proto, System.Object _param )
	{
		S_RECV_DEPT_EXEC_QUEST_DATA		rData	= _param as S_RECV_DEPT_EXEC_QUEST_DATA;
		MgrGVPlayer.LOG.Init( rData.GET_LOG() );
		MgrScene.SetNext( (int)E_SYS_SCENE.SEA );

		//行軍実行が成功したら、アイテムの数を保存しておく
		MgrGVPlayer.STATUS.SetVital(rData.GET_SYNC_WATER());
		return( true );
	}

	protected bool CB_DEPT_EXEC_BATTLE_S( E_PROTO _proto, System.Object _param )
	{
		Debug.Log("CB_DEPT_EXEC_BATTLE_S");
		S_RECV_DEPT_EXEC_BATTLE_DATA rData = _param as S_RECV_DEPT_EXEC_BATTLE_DATA;
		// A status of NONE means an answer is still needed, so the answer dialog opens over this
		// window. CORRECT departs. WRONG shows the remaining lockout time.
		switch ((E_FLEET_ANTIMACRO_MEMC_STAT)(rData.ANTIMACRO_MEMC_STAT))
		{
		case E_FLEET_ANTIMACRO_MEMC_STAT.NONE:
			// On NONE this window hides and takes a lock, and the answer dialog opens statically
			// at 0,0. Its answer reaches FUNC_WND_ANTIMACRO.
			Hide();
			MgrWnd.LockAdd();
			MgrWnd.CreateSubUI<GVWndAntimacro>(
				new InfoWnd(
						this.ID_WND_ANTIMACRO
						,0
						,0
						,GVWndAntimacro.CalcWidth()
						,GVWndAntimacro.CalcHeight()
						,this
					)
		{
			ANIME_TYPE= InfoWnd.E_OPEN_ANIME.STATIC
			,PARAM_SUBUI		= new WndParamSubUIC( 0,0,GVWndAntimacro.CalcWidth(),GVWndAntimacro.CalcHeight())
		}
				, 2);
			break;
		case E_FLEET_ANTIMACRO_MEMC_STAT.CORRECT:
			MgrGVPlayer.LOG.Init(rData.GET_LOG());
			MgrScene.SetNext((int)E_SYS_SCENE.SEA);
			//行軍実行が成功したら、アイテムの数を保存しておく
			MgrGVPlayer.STATUS.SetVital(rData.GET_SYNC_WATER());
			break;
		case E_FLEET_ANTIMACRO_MEMC_STAT.WRONG:
			// The span is in seconds and is split into two-digit hours, minutes and seconds.
			// Example: 3725 gives 01:02:05. Hours are not capped at 24 and can show more than two
			// digits.
			int iAntimacroCountdown = rData.ANTIMACRO_MEMC_SPAN;
			string strAntimacroCountdownSeconds = (iAntimacroCountdown % 60).ToString("D2");
			iAntimacroCountdown /= 60;
			string strAntimacroCountdownMinutes = (iAntimacroCountdown % 60).ToString("D2");
			string strAntimacroCountdownHours = (iAntimacroCountdown / 60).ToString("D2");
			string strDispMsg = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ANTIMACRO_DO_NOT_GO
				, strAntimacroCountdownHours, strAntimacroCountdownMinutes, strAntimacroCountdownSeconds);
			WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strDispMsg, DefsCol.UI);
			// The lockout notice is OK-only, and no departure happens.
			GVWndYesNo.Create(rParam, FUNC_CONFIRM_CALLBACK, null);
			break;
		}
		return( true );
	}

	// 海域探索脱出システムイベント返事
	protected bool CB_DEPT_EXEC_EVENT_S( E_PROTO _proto, System.Object _param )
	{
		S_RECV_DEPT_EXEC_EVENT_DATA rData = _param as S_RECV_DEPT_EXEC_EVENT_DATA;
		// Same flow as the other departure replies: load the log, sync water, go to the sea scene.
		MgrGVPlayer.LOG.Init(rData.GET_LOG());

		//行軍実行が成功したら、アイテムの数を保存しておく
		MgrGVPlayer.STATUS.SetVital(rData.GET_SYNC_WATER());

		// シーン遷移
		MgrScene.SetNext((int)E_SYS_SCENE.SEA);
		return (true);
	}

	// 非常帰投
	protected bool CB_DEPT_EMERGENCY_S(E_PROTO _proto, System.Object _param)
	{
		S_RECV_DEPT_EMERGENCY_DATA rData = _param as S_RECV_DEPT_EMERGENCY_DATA;
		MgrGVPlayer.STATUS.Init(rData.GET_PLAYER());
		MgrGVPlayer.FLEET.Init(rData.GET_FLEET());
		// Emergency return rebuilds player state from the reply before going to the port scene.
		MgrGVPlayer.POINT_BASE_LIST.Add(rData.GET_POINT_BASE(), rData.FLEET_POINT_ID);
		// Completed tow data is passed only when the reply reports a lost treasure map above 0.
		// Otherwise null is passed.
		MgrGVPlayer.PORTINFO.Init(rData.GET_PORTINFO()
			, rData.LOST_TREASURE_MAP > 0 ?
				new S_INFO_PORT.S_COMPLETED_TOW(rData.LOST_TREASURE_MAP, rData.SALVAGE_PT, false, 0, 0)
				: null);

		MgrGVPlayer.EVENT_LIST.Init(rData.GET_EVENT_LIST(), true);
		// The current event is reset after the event list is rebuilt.
		MgrGVPlayer.EVENT_LIST.InitCurrent(0);
		MgrGVPlayer.EXCURSION_SPECIAL.Init(rData.GET_EXCURSION_SPECIAL());
		MgrGVPlayer.TREASURE_MAP_LIST.Init(rData.GET_TREASURE_MAP());
		MgrGVPlayer.SEA_SEARCH.Init(rData.GET_SEA_SEARCH());

		MgrScene.SetNext((int)E_SYS_SCENE.PORT);
		return true;
	}

	/// <summary>
	/// Does nothing. Notice dialogs in this window use it as their OK callback.
	/// </summary>
	protected static void FUNC_CONFIRM_CALLBACK(System.Object _param)
	{
	}

	//チュートリアルマーカーを表示するか判定
	protected bool CheckTutorialMarker(WndBase rBtn){
		//チュートリアルマーカーを出す
		if(TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.DEPT_EXEC) || TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.DEPT)){

			// Only quest ids 9, 25 and 30001 take control of the button. For any other quest this
			// returns false.
			S_INFO_TUTORIAL info = MgrGVPlayer.QUEST_LIST.FindTutorialInfo();
			// With no tutorial quest, the normal enable rules apply.
			if (info == null || info.QUEST_ID == 0)return false;

			if (m_rSetting == null)return false;

			GVChildChart rChart = MgrWnd.Find(ID_CHILD_CHART) as GVChildChart;
			if (rChart == null)return false;

			//友軍レベルクエストの場合
			if(info.QUEST_ID == 9){
				// For quests 9 and 25 the target is a port with point base 5 or 1. For quest 30001
				// it is a quest point with point base 62. A matching route enables the button with
				// an arrow; otherwise the button is disabled and the chart shows the arrow at the
				// target.
				int targetPointBaseID = 5;
				if(TutorialArrowState(S_DEPT_SETTING.E_KIND.PORT, targetPointBaseID, rChart.GetEndPointID())){
					rBtn.SetEnable(true);
					TBL_TUTORIAL.SetArrow(rBtn, true, 0);
				}else{
					rBtn.SetEnable(false);
					rChart.SetArrow(targetPointBaseID);
				}
				return true;
			}else if(info.QUEST_ID == 25){//鎮守府の右
				int targetPointBaseID = 1;
				if(TutorialArrowState(S_DEPT_SETTING.E_KIND.PORT, targetPointBaseID, rChart.GetEndPointID())){
					rBtn.SetEnable(true);
					TBL_TUTORIAL.SetArrow(rBtn, true, 0);
				}else{
					rBtn.SetEnable(false);
					rChart.SetArrow(targetPointBaseID);
				}
				return true;
			}else if(info.QUEST_ID == 30001){//イベント
				int targetPointBaseID = 62;
				if(TutorialArrowState(S_DEPT_SETTING.E_KIND.QUEST, targetPointBaseID, rChart.GetEndPointID())){
					rBtn.SetEnable(true);
					TBL_TUTORIAL.SetArrow(rBtn, true, 0);
				}else{
					rBtn.SetEnable(false);
					rChart.SetArrow(targetPointBaseID);
				}
				return true;
			}
		}
		return false;
	}

	//最新の情報と設定値を照合して判定
	protected bool TutorialArrowState( S_DEPT_SETTING.E_KIND eKind, int nTargetPointID, int nEndPointID){
		
		//設定値を優先的に参照する		
		if(m_rSetting.nSailLength > 0 && m_rSetting.m_eKind == eKind && nEndPointID != 0){
			// This assumes the end point exists in the fixed data; fp is not checked for null.
			S_FIX_POINT fp = MgrGVFix.FindDataPoint(nEndPointID);
			if( fp.POINT_BASE_ID == nTargetPointID){
				return true;
			}
		}
		return false;
	}
};

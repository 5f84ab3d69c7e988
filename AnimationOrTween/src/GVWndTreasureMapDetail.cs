/*
 * Shows the details of one treasure map: a chart sub-UI on the left and a child frame on the right
 * holding the title, difficulty stars, area and sea names, hint text, search status and a hint
 * button. OnCreate stores the window parameter in m_rTreasureMapParam, which every later builder
 * and handler reads. MakeTreasureChart and MakeTreasureMapInfo first destroy their widgets by ID
 * and then recreate them, so Rebuild can call them again. Discarding a map and buying a hint
 * follow the same path: a confirm dialog, a protocol send under MgrWnd.LockAdd, then a success or
 * failure callback that calls LockDel. The discard success callback rebuilds window 83, and the
 * hint success callback updates it.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVWndTreasureMapDetail : WndBase
{
	// ID定義
	public enum E_COM
	{
		/// <summary>
		/// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
		/// </summary>
		INVALID = 22,
		/// <summary>
		/// Takes the value 23. FUNC_CONFIRM posts it to this window's own ID once a discard made in
		/// organize mode has been confirmed.
		/// </summary>
		ORGANIZE_DONE,
	};

	/// <summary>
	/// X offsets of the info-column widgets, relative to the child frame they are created in.
	/// </summary>
	private const int X_TITLE = 0;
	private const int X_LINE1 = 28;
	private const int W_LINE = 209;
	private const int X_DIFFICULITY = 14;
	private const int X_STAR = 14;
	private const int X_INFO_LABEL = 14;
	private const int X_INFO1 = 78;
	private const int X_INFO2 = 78;
	private const int X_INFO3 = 14;
	private const int X_LINE2 = 14;
	private const int X_STATUS_LABEL = 14;
	private const int X_STATUS = 14;

	private const int Y_TITLE = -163;
	private const int Y_LINE1 = 66;
	private const int Y_DIFFICULITY = 84;
	private const int Y_STAR = 112;
	private const int Y_INFO_LABEL = 140;
	private const int Y_INFO1 = 140;
	private const int Y_INFO2 = 170;
	private const int Y_INFO3 = 210;
	private const int Y_LINE2 = 278;
	private const int Y_STATUS_LABEL = 296;
	private const int Y_STATUS = 320;

	public const int WIDTH_CHART = 646;		// チャートサイズ.
	public const int HEIGHT_CHART = 450;	// チャートサイズ.
	/// <summary>
	/// Centre of the chart area. MakeTreasureChart places the chart's top-left corner at this point
	/// minus half the chart's size.
	/// </summary>
	private const int CX_CHART = 347;		// 中央位置.
	private const int CY_CHART = 245;		// 中央位置.

	/// <summary>
	/// Rectangle of the right-hand child frame that parents every info widget.
	/// </summary>
	private const int CHILD_FRAME_X = 670;
	private const int CHILD_FRAME_Y = 84;
	private const int CHILD_FRAME_W = 260;
	private const int CHILD_FRAME_H = 390;

	private const int WIDTH = 951;		// 地図訓練のサイズ.
	private const int HEIGHT = 572;		// 地図訓練のサイズ.

	private const int X_HINT_BTN		= 14;
	private const int Y_HINT_BTN		= 350;
	private const int W_HINT_BTN		= 100;
	private const int H_HINT_BTN		= 29;

	/// <summary>
	/// Holds seven star icon IDs reserved in OnCreate. MakeTreasureMapInfo destroys all seven, then
	/// recreates one per grade point.
	/// </summary>
	private int[]	ID_DIFFICULTY_ICON	= null;

	/// <summary>
	/// Field initializers request a new window ID for each instance. Later FindDestroy calls can
	/// then remove exactly this window's widgets.
	/// </summary>
	int ID_CHILD_CHART			= MgrWnd.GetNewWindowID() ;
	int ID_CHILD_FRAME			= MgrWnd.GetNewWindowID() ;
	int ID_BTN_BACK				= MgrWnd.GetNewWindowID() ;
	int ID_BTN_DELETE			= MgrWnd.GetNewWindowID() ;
	int ID_BTN_HINT				= MgrWnd.GetNewWindowID() ;
	int ID_TITLE_TEXT			= MgrWnd.GetNewWindowID() ;
	int ID_INFO_LABEL			= MgrWnd.GetNewWindowID() ;
	int ID_INFO_TEXT1			= MgrWnd.GetNewWindowID() ;
	int ID_INFO_TEXT2			= MgrWnd.GetNewWindowID() ;
	int ID_INFO_TEXT3			= MgrWnd.GetNewWindowID() ;
	int ID_STATUS_LABEL			= MgrWnd.GetNewWindowID() ;
	int ID_STATUS_TEXT			= MgrWnd.GetNewWindowID() ;
	int ID_LINE_1				= MgrWnd.GetNewWindowID() ;
	int ID_LINE_2				= MgrWnd.GetNewWindowID() ;
	int ID_WND_POPUP			= MgrWnd.GetNewWindowID() ;
	int ID_DIFFICULTY			= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Set from the chart record in OnCreate. If the lookup fails it stays 0, and MakeTreasureChart
	/// then returns early because of its nSeaMapID &lt; 1 check.
	/// </summary>
	int m_nSeaMapID;										// 海域ID.
	int m_nIdentify;										// 難易度データインデックス.
	private bool				m_bInvalidateSetting	= false;
	/// <summary>
	/// Set only when the window opens in ORGANIZE mode. FUNC_CONFIRM reads it to decide whether to
	/// post ORGANIZE_DONE.
	/// </summary>
	bool						m_bMapOrganize			= false;
	GVWPTreasureMapDetail		m_rTreasureMapParam		= null;

	/// <summary>
	/// Fixed filter and sort passed to GetSortedList when building the discard request.
	/// </summary>
	S_LIST_TREASURE_MAP.E_FILTER m_eFilter = S_LIST_TREASURE_MAP.E_FILTER.ALL;
	S_LIST_TREASURE_MAP.E_SORTING m_eSorting = S_LIST_TREASURE_MAP.E_SORTING.NEW;

	/*
	 * 処理
	 */
	/**
	 * 開始.
	 */
	public void Start()
	{
	    // 親処理.
		base.Start();
	}
	
	/**
	 * 更新.
	 */
	public void Update()
	{
	    // 親処理.
		base.Update();
	}


	// ウィンドウ作成.
	public override void OnCreate()
	{
		int X_TITLE_INFO = 35;
		int Y_TITLE_INFO = 512;
		int X = 718;
		int Y = 16;

		// A missing parameter returns at once, so no widgets are built and base.OnCreate is never
		// reached.
		GVWPTreasureMapDetail param = GetParam<GVWPTreasureMapDetail>();
		if (param == null) {											// パラメータ不正.
			return;
		}
		m_rTreasureMapParam = param;

		// init
		ID_DIFFICULTY_ICON	= new int[7];
		// Star IDs are reserved before the chart lookup, so they exist even when the window
		// returns early because no chart was found.
		for( int i=0; i<7; ++i) {
			ID_DIFFICULTY_ICON[i]	= MgrWnd.GetNewWindowID();
		}

		// 海域ID.
		S_FIX_CHART seaMapData = MgrGVFix.FindDataChart( m_rTreasureMapParam.SEA_MAP_ID );
		// Reset to 0 before the lookup, so a missing chart leaves a known difficulty index.
		m_nIdentify = 0;

		if (seaMapData == null) {										// 存在しない.
			return;
		}
		m_nSeaMapID = seaMapData.SEAMAP_ID;
		m_nIdentify	= seaMapData.IDENTIFY;

		Debug.Log("rTreasureMapParam.SEA_MP_ID:" + m_rTreasureMapParam.SEA_MAP_ID);
		Debug.Log("nSeaMapID:" + m_nSeaMapID);

		if(param.DISP_MODE == GVWPTreasureMapDetail.E_MODE.ORGANIZE)
		{
			m_bMapOrganize = true;
		}

		// 地図チャート
		MakeTreasureChart( m_nSeaMapID );

		// The frame must exist before MakeTreasureMapInfo runs, because that method finds it by
		// ID_CHILD_FRAME and parents every info widget to it.
		InfoWnd infoFrame = new InfoWnd(ID_CHILD_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, CHILD_FRAME_X, CHILD_FRAME_Y, CHILD_FRAME_W, CHILD_FRAME_H, this);
		WndBase child = MgrWnd.CreateWindow<WndBase>(infoFrame);
		child.SetColTransparent(false);

		MakeTreasureMapInfo();

		Debug.Log("rTreasureMapParam.DISP_MODE" + param.DISP_MODE);

		// 破棄ボタン（海図の場合）.
		if( m_rTreasureMapParam.TREASURE_KIND != (int)E_SEA_SEARCH_TREASURE_KIND.FAMOUS_SHIP )							// 宝探し.
		{
			string strDiscard	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_DELETE );			// 破棄.
			GVWndComBtn compButton = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_DELETE,X_TITLE_INFO,Y_TITLE_INFO,0,0,this)
			{
				PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU,strDiscard)
			});

			// Dispose callbacks are registered only for non-famous-ship maps, the only kind that
			// gets a discard button.
			MgrGVProtcol.RegCallBack(E_PROTO.DISPOSE_TREASURE_MAP, CB_DISPOSE_S, CB_DISPOSE_F);

			// When the player's towing status equals this map's ID, the button is disabled and no
			// command is registered, so pressing it does nothing.
			if (MgrGVPlayer.SEA_SEARCH.TOWING_STATUS == m_rTreasureMapParam.MAP_ID) {
				// 運搬中のためボタンを押せなくする
				compButton.SetEnable(false, true);
			} else {
				RegCommand(ID_BTN_DELETE, FUNC_BTN_DISCARD);

				// 破棄確認.
				RegCommand( ID_WND_POPUP, FUNC_WND_POPUP );
			}
		}

		// 閉じるボタン.
		string strClose	= MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DB_CLOSE );				// 閉じる.
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_BACK,X,Y,0,0,this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU,strClose)
		});

		// The hint command is registered even in organize mode. In that mode no hint button is
		// created, so the command is never triggered.
		RegCommand(ID_BTN_BACK, FUNC_BTN_BACK);
		RegCommand(ID_BTN_HINT, FUNC_BTN_HINT);

		MgrGVProtcol.RegCallBack(E_PROTO.BUY_TREASURE_MAP_HINT, CB_BUY_TREASURE_MAP_HINT_S, CB_BUY_TREASURE_MAP_HINT_F);

		// 完了.
		base.OnCreate();
	}
	
	/*
	 * 情報取得.
	 */
	/**
	 * 幅取得.
	 * @return	幅.
	 */
	public static int CalcWidth()
	{
		return WIDTH;
	}
	
	/**
	 * 高さ取得.
	 * @return	高さ.
	 */
	public static int CalcHeight()
	{
		return HEIGHT;
	}
	
	/**
	 * 状態更新を通知する.
	 */
	public void UpdateInvalidate()
	{
		m_bInvalidateSetting	= true;
	}

	/// <summary>
	/// Recreates the chart and the info column from the current m_rTreasureMapParam. Both builders
	/// remove their previous widgets first, so repeated calls do not stack duplicates.
	/// </summary>
	public override void Rebuild()
	{
		// サブウィンドウ作成.
		MakeTreasureChart( m_nSeaMapID );


		// 情報作成
		MakeTreasureMapInfo();

		base.Rebuild();
	}

	/*
	 * 処理
	 */
	// サブウィンドウ作成.
	protected void MakeTreasureChart( int nSeaMapID )
	{
		// 作成済み破棄.
		if( m_rTreasureMapParam == null || nSeaMapID < 1 ) {
			return;
		}
		// Removes any earlier chart. A second call then replaces the chart instead of adding
		// another one.
		MgrWnd.FindDestroy(ID_CHILD_CHART);
		
		int cx = CX_CHART;
		int cy = CY_CHART;
		// The chart's real size depends on the sea map, and WIDTH_CHART × HEIGHT_CHART is passed
		// in as the display limit.
		int childWidth = GVChildChart.CalcWidth(nSeaMapID,WIDTH_CHART,HEIGHT_CHART);
		int childHeight	= GVChildChart.CalcHeight(nSeaMapID,WIDTH_CHART,HEIGHT_CHART);
		InfoWnd infoChildSea = new InfoWnd(ID_CHILD_CHART,0,0,childWidth,childHeight,this);
		GVCPChart chartParam = new GVCPChart( ID,GVCPChart.E_MODE.TREASURE_MAP,nSeaMapID, m_nIdentify, m_rTreasureMapParam );
		chartParam.SetShowSize(WIDTH_CHART,HEIGHT_CHART);
		infoChildSea.PARAM = chartParam;
		// The chart is centred on (CX_CHART, CY_CHART). For example, a 646×450 chart gets the
		// origin 347−323 = 24, 245−225 = 20.
		infoChildSea.PARAM_SUBUI = new WndParamSubUI(cx-childWidth/2,cy-childHeight/2,childWidth,childHeight,this, false);
		MgrWnd.CreateSubUI<GVChildChart>(infoChildSea,2);
	}

	// 個別情報作成
	protected void MakeTreasureMapInfo()
	{
		// 作成済み破棄.
		MgrWnd.FindDestroy(ID_TITLE_TEXT);
		MgrWnd.FindDestroy(ID_INFO_LABEL);
		MgrWnd.FindDestroy(ID_INFO_TEXT1);
		MgrWnd.FindDestroy(ID_INFO_TEXT2);
		MgrWnd.FindDestroy(ID_INFO_TEXT3);
		MgrWnd.FindDestroy(ID_STATUS_LABEL);
		MgrWnd.FindDestroy(ID_STATUS_TEXT);
		MgrWnd.FindDestroy(ID_DIFFICULTY );

		// All seven star slots are cleared, whatever the grade was on the previous build.
		for(int i=0; i<7; ++i) {
			MgrWnd.FindDestroy(ID_DIFFICULTY_ICON[i]);
		}


		// パラメータが無いなら破棄.
		if( m_rTreasureMapParam == null ) {
			return;
		}

		// Every label below is parented to this frame, and the X/Y constants are relative to it.
		WndBase childFrame	= MgrWnd.Find(ID_CHILD_FRAME);

		S_FIX_CHART chart = MgrGVFix.FindDataChart( m_rTreasureMapParam.SEA_MAP_ID );

		// 題名.
		string title	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP );								// 宝の地図.
		// Famous-ship maps take their title from the bonus table and fall back to the generic name
		// when no entry matches. Other maps try the terrain name, and then a quest name.
		if( m_rTreasureMapParam.TREASURE_KIND == (int)E_SEA_SEARCH_TREASURE_KIND.FAMOUS_SHIP )					// 海図.
		{
			title = MgrGVFix.GetArrayTreasureUnlockBonus().GetFamousShipName(m_rTreasureMapParam.MAP_ID);
			if(title == string.Empty)															// 対応する海図が見つからなかった.
			{
				// 通常の「宝の地図」にする
				title	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP );								// 宝の地図.
			}
		}
		else
		{
			if( chart != null ) {
				int terrainIdentify	= chart.TERRAIN_CATEGORY;
				S_FIX_TREASURE_MAP_TERRAIN_NAME terrainName = MgrGVFix.FindDataTreasureMapTerrainName(terrainIdentify);
				if( terrainName != null ) {														// 指定地形がある.
					title	= terrainName.NAME;													// 「○○が住む場所」
				}
			}

			// A non-empty quest name overrides the terrain title when QUEST_ID is above 0.
			if( m_rTreasureMapParam.QUEST_ID > 0 ) {
				string questTitle = MgrGVFix.GetArrayTreasureMapCommonTable().GetTreasureMapNameFromQuestID(m_rTreasureMapParam.QUEST_ID);
				if( questTitle != string.Empty && questTitle.Length > 0) {
					title = questTitle;
				}
			}
		}
		
		InfoWndLblC titleLbl = new InfoWndLblC(ID_TITLE_TEXT,title,DefsCol.UI,X_TITLE,Y_TITLE,MgrSystem.FS_W18,childFrame);
		MgrWnd.CreateLbl(titleLbl);


		InfoWnd line = new InfoWnd(ID_LINE_1,X_LINE1,Y_LINE1,W_LINE,10,childFrame);
		GVWndHLine.CreateFunc(line);


		// 難易度.
		InfoWndLbl difficultyLabel = new InfoWndLbl(ID_DIFFICULTY,MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_DIFFICULTY ) + ":",
													DefsCol.UI,X_DIFFICULITY,Y_DIFFICULITY,MgrSystem.FS_W18,childFrame);

		MgrWnd.CreateLbl( difficultyLabel );


		// 難易度表示.
		const int	STAR_POS_X	= 18;

		// Draws one 18-pixel star per grade point, left to right. For example, grade 3 puts stars
		// at x = 14, 32 and 50.
		for( int i = 0, c = m_rTreasureMapParam.GRADE; i < c; ++i ) {
			IWIconSpr star = new IWIconSpr(ID_DIFFICULTY_ICON[i],
											144,
											X_STAR + i * STAR_POS_X,
											Y_STAR,
											STAR_POS_X,STAR_POS_X,
											childFrame);
			MgrWnd.CreateSpr(star);
		}

		// 情報ラベル.
		string infoLabel = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_SEA_INFO );							// 探索海域.
		InfoWndLbl infoLabelLbl = new InfoWndLbl(ID_INFO_LABEL,infoLabel,DefsCol.UI,X_INFO_LABEL,Y_INFO_LABEL,MgrSystem.FS_W16,childFrame);
		MgrWnd.CreateLbl(infoLabelLbl);


		string	strSeaName	= "";
		string	strHint		= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_NO_HINT );						// ？？？

		// 探索ステータスを取得する
		bool	isConfirmedSeaInfo	= false;
		// The area and sea names are always revealed once the map has reached any of these
		// statuses, whatever its grade.
		switch ((E_SEA_SEARCH_TREASURE_MAP_STATUS)m_rTreasureMapParam.STATUS)
		{
			case E_SEA_SEARCH_TREASURE_MAP_STATUS.INVESTIGATING:		// 調査中.
			case E_SEA_SEARCH_TREASURE_MAP_STATUS.SALVAGING:			// サルベージ中.
			case E_SEA_SEARCH_TREASURE_MAP_STATUS.TOWING:				// サルベージ済品を運搬中.
			case E_SEA_SEARCH_TREASURE_MAP_STATUS.UNLOCK_READY:			// 解錠の準備中.
			case E_SEA_SEARCH_TREASURE_MAP_STATUS.COMPLETE:				// 探索完了
			{
				isConfirmedSeaInfo	= true;
			}
			break;
		}

		if( chart != null ) {
			// 海域名.
			int seaMapId	= chart.SEAMAP_ID;
			S_FIX_AREA area = MgrGVFix.GetArrayArea().FindBySeaMapID(seaMapId);
			// Before confirmation, the area name shows only for grade 5 or lower. For example,
			// grade 6 keeps the no-hint text, while grade 5 shows the area.
			if( area != null && (m_rTreasureMapParam.GRADE <= 5 || isConfirmedSeaInfo) ) {
				strHint	= area.NAME;
			}

			// 海名.
			S_FIX_SEA sea = MgrGVFix.FindDataSea(chart.SEAMAP_ID);
			// The sea name has a stricter limit, grade 4 or lower. For example, grade 5 shows the
			// area but leaves the sea name blank until confirmed.
			if( sea != null && (m_rTreasureMapParam.GRADE <= 4 || isConfirmedSeaInfo) ) {
				strSeaName	= sea.NAME;
			}
		}
			
		InfoWndLbl infoText1 = new InfoWndLbl(ID_INFO_TEXT1,strHint,DefsCol.UI,X_INFO1,Y_INFO1,MgrSystem.FS_W16,childFrame);
		MgrWnd.CreateLbl(infoText1);

		InfoWndLbl infoText2 = new InfoWndLbl(ID_INFO_TEXT2,strSeaName,DefsCol.UI,X_INFO2,Y_INFO2,MgrSystem.FS_W16,childFrame);
		MgrWnd.CreateLbl(infoText2);
	

		// ヒント情報.
		string hint	= "";
		Color colHint = DefsCol.UI;
		// The paid-hint prompt appears only while STATUS is 0. Any other status leaves this label
		// empty.
		if( m_rTreasureMapParam.STATUS == 0 ) { // 地図ヒント.
			hint	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_HINT1 );							// お金を払うと情報が更新される.
		}


		InfoWndLbl infoText3 = new InfoWndLbl(ID_INFO_TEXT3,hint,colHint,X_INFO3,Y_INFO3,MgrSystem.FS_W14,childFrame);
		MgrWnd.CreateLbl(infoText3);



		InfoWnd line2 = new InfoWnd(ID_LINE_2,X_LINE2,Y_LINE2,W_LINE,10,childFrame);
		GVWndHLine.CreateFunc(line2);


		// 探索ステータス.

		// ラベル作成.
		string statusLabel = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_STATUS );					// 探索ステータス.
		InfoWndLbl statusLabelLbl = new InfoWndLbl(ID_STATUS_LABEL,statusLabel,DefsCol.UI,X_STATUS_LABEL,Y_STATUS_LABEL,MgrSystem.FS_W16,childFrame);
		MgrWnd.CreateLbl(statusLabelLbl);

		// 情報作成.
		string statusText	= "";
		// COMPLETE and any unlisted status fall to the default branch and leave the status label
		// empty.
		switch( (E_SEA_SEARCH_TREASURE_MAP_STATUS)m_rTreasureMapParam.STATUS ) {
		case E_SEA_SEARCH_TREASURE_MAP_STATUS.INVESTIGATING:		// 調査中.
			statusText	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_STATUS_1 );					// 調査中.
			break;
		case E_SEA_SEARCH_TREASURE_MAP_STATUS.SALVAGING:			// サルベージ中.
			statusText	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_STATUS_2 );					// サルベージ中.
			break;
		case E_SEA_SEARCH_TREASURE_MAP_STATUS.TOWING:				// サルベージ済品を運搬中.
			statusText	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_STATUS_3 );					// 運搬中.
			break;
		case E_SEA_SEARCH_TREASURE_MAP_STATUS.UNLOCK_READY:			// 解錠の準備中.
			statusText	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_STATUS_4 );					// 解錠の準備中.
			break;
		default:
			break;
		}
		InfoWndLbl statusTextLbl = new InfoWndLbl(ID_STATUS_TEXT,statusText,DefsCol.UI,X_STATUS,Y_STATUS,MgrSystem.FS_W16,childFrame);
		MgrWnd.CreateLbl(statusTextLbl);

		// ヒントボタン.
		if( m_rTreasureMapParam.DISP_MODE != GVWPTreasureMapDetail.E_MODE.ORGANIZE ) {			// 整理モードじゃない.
			// The existing button is reused if found, so Rebuild only refreshes its enabled state.
			GVWndIconLblBtn iconLabelBtn = MgrWnd.Find<GVWndIconLblBtn>(ID_BTN_HINT);
			if( iconLabelBtn == null ) {
				iconLabelBtn = GVWndIconLblBtn.CreateFunc(
											new IWBtnBtn(ID_BTN_HINT,(int)E_SYS_BTN.GENERIC_BLOCK,X_HINT_BTN,Y_HINT_BTN,W_HINT_BTN,H_HINT_BTN,childFrame)
											{
												PARAM = (int)E_SYS_ICON.GEN_GEM,
												TITLE	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_HINT ),
											}
							) as GVWndIconLblBtn;
			}
			// The enabled state comes from IsHintBtnUsable, which checks grade, jewels and status
			// together.
			iconLabelBtn.SetEnable(IsHintBtnUsable(), true);
		}
	}

	// ガイドメッセージ更新.
	protected void UpdateGuideMsg()
	{
		// Picks the city or ocean guide message depending on whether the fleet is at sea, and
		// shows it in the footer found as window 16.
		GVWndFooter footer		= MgrWnd.Find(16) as GVWndFooter;

		string msg	= MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_CITY);			// 街.
		if( MgrGVPlayer.FLEET.IsFleetOnTheSea() ) {												// 船旅.
			msg		= MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_OCEAN);			// 海上.
		}

		footer.ChangeGuideMsg(msg);
	}
	/*
	 * イベント.
	 */
	/**
	 * 戻る.
	 * @param	_type	実行タイプ.
	 * @param	_param	パラメータ.
	 */
	protected bool FUNC_BTN_BACK(int _type,object _param)
	{
		// イベントタイプで分岐.
		if( _type == 0 ) {																		// プレス.
			// Event type 0 is the press. This window is destroyed and window 83 is shown again if
			// it exists.
			Destroy();

			// 再表示.
			WndBase mapList	= MgrWnd.Find(83);
			if(mapList != null) {
				mapList.Show();
			}

			return true;
		}
		return false;
	}

	/*
	 * 会話.
	 */
	// 破棄.
	protected bool FUNC_BTN_DISCARD( int _type, object _param )
	{
		if( _type == 0 ) { // プレス.

			int x	= 241;
			int y	= 169;

			// Opens the confirm popup as a modal window with ID_WND_POPUP, so its result comes
			// back through FUNC_WND_POPUP. The map ID is passed as the popup's parameter.
			MgrWnd.CreateModal<GVChildDisposeTreasureMapPopup>( new InfoWnd( ID_WND_POPUP,GVChildDisposeTreasureMapPopup.CalcWidth(),GVChildDisposeTreasureMapPopup.CalcHeight(),this){
				PARAM			= m_rTreasureMapParam.MAP_ID,
				PARAM_SUBUI		= new WndParamSubUI(x,y,GVChildDisposeTreasureMapPopup.CalcWidth(),GVChildDisposeTreasureMapPopup.CalcHeight(),null),
			} );

			return true;
		}
		return false;
	}

	// 破棄確認ポップアップ.
	protected bool FUNC_WND_POPUP( int _type, object _param )
	{
		// On code 16 the dispose request is built and sent. Code 17 is consumed with no action,
		// and other codes return false.
		if( _type == 16 ) {
			S_SEND_DISPOSE_TREASURE_MAP_DATA post_data = new S_SEND_DISPOSE_TREASURE_MAP_DATA();
			post_data.TREASURE_MAP_ID = (ushort)m_rTreasureMapParam.MAP_ID;
			post_data.LATEST_DISPOSE_FLAG = 0;

			// LATEST_DISPOSE_FLAG becomes 1 when any entry in the player's sorted map list has the
			// ID 255, and stays 0 otherwise.
			List<S_INFO_TREASURE_MAP> sortedList = S_LIST_TREASURE_MAP.GetSortedList(MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP, m_eFilter, m_eSorting);
			foreach( S_INFO_TREASURE_MAP info in sortedList ) {
				if( info != null && info.TREASURE_MAP_ID == 255 ) {
					post_data.LATEST_DISPOSE_FLAG = 1;
				}
			}

			// The lock added here is removed by CB_DISPOSE_S or CB_DISPOSE_F, so both callbacks
			// must keep their LockDel.
			MgrWnd.LockAdd();
			MgrGVProtcol.Send(E_PROTO.DISPOSE_TREASURE_MAP, post_data);
			return true;
		}
		if( _type == 17 ) {
			return true;
		}
		return false;
	}
	
	// ヒントボタン.
	protected bool FUNC_BTN_HINT( int _type, object _param )
	{
		if( _type == 0 ) {
			OpenBuyHintDialog();
			return true;
		}
		return false;
	}

	// ヒント購入確認ダイアログを開く.
	protected void OpenBuyHintDialog()
	{
		// The price is computed again each time the dialog opens, so the text matches the current
		// table value.
		int price = CalcHintPrice();
		
		string text	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_HINT_DIALOG, price );					// 「ジュエルを払う。」
		WndParamYesNo param	= new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES,text,DefsCol.UI );
		GVWndYesNo.Create(param,FUNC_BUY_HINT_CONFIRM,FUNC_BUY_HINT_CANCEL,false,true);
	}

	// ヒントの価格を取得する.
	protected int CalcHintPrice()
	{
		// Grades 2 and below fail this check and give price 0. Grade 4, for example, passes with
		// grade = 2.
		int grade = m_rTreasureMapParam.GRADE - 2;
		if( grade <= 0 ) {
			Debug.LogError("ILLEGAL DATA.");
			return 0;
		}

		// The cost table is looked up by the full GRADE, not by the reduced value used in the
		// check above.
		S_FIX_TREASURE_HINT_COST_TABLE data = MgrGVFix.GetArrayTreasureHintCostTable().FindByGrade(m_rTreasureMapParam.GRADE);
		if( data == null ) {
			Debug.LogError("ILLEGAL DATA : Grade = " + grade );
			return 0;
		}

		return data.PRICE;
	}

	// ヒントボタンのチェック.
	protected bool IsHintBtnUsable()
	{
		// The button is usable only when GRADE is above 2, the player has at least the hint price
		// in jewels, and STATUS is 0.
		if( m_rTreasureMapParam.GRADE <= 2 ) {											// 難易度のチェック.
			return false;
		}
		
		// ジュエルのチェック.
		int price = CalcHintPrice();
		if(MgrGVPlayer.STATUS.JEWEL_TOTAL < price) {									// 足りない場合は使用不可.
			return false;
		}

		// 調査状態.
		if( m_rTreasureMapParam.STATUS > 0 ) { // 調査中: 押せない.
			return false;
		}

		return true;
	}

	// 破棄に成功.
	protected bool CB_DISPOSE_S(E_PROTO _proto,object _param)
	{
		// Releases the lock first, so the UI unlocks even if the receive data turns out to be
		// missing.
		MgrWnd.LockDel();

		// 受信データ取得.
		MgrGVRecv.SetData(_proto,_param);
		S_RECV_DISPOSE_TREASURE_MAP_DATA recv_data = MgrGVRecv.GetTreasureMapDispose();
		if (recv_data == null)
		{
			Debug.LogError("No Recv Data.");
			return false;
		}

		// データ更新.
		MgrGVPlayer.TREASURE_MAP_LIST.Init( recv_data.GET_TREASURE_MAP() );

		// リスト再作成.
		WndBase wnd = MgrWnd.Find( 83 );
		// The list window is rebuilt from the fresh map list and shown again, replacing the rows
		// from before the discard.
		if( null != wnd ) {
			wnd.Rebuild();
			wnd.Show();
		}


		// コメント
		string comment	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_DELETE_EXE );			// 地図を捨てた.		
		// The confirmation message is shown with FUNC_CONFIRM as its handler and no cancel
		// handler.
		WndParamYesNo param	= new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES,comment,DefsCol.UI );
		GVWndYesNo.Create(param,FUNC_CONFIRM
			,null
			,true,true);
		return true;
	}
	// 破棄に失敗.
	protected bool CB_DISPOSE_F(E_PROTO _proto,object _param)
	{
		MgrWnd.LockDel();
		return true;
	}

	protected void FUNC_CONFIRM( object _param )
	{
		// 整理中なら整理画面を終了する。
		if( m_bMapOrganize ) {
			// ORGANIZE_DONE is posted only when the organize list window 83 still exists.
			WndBase wnd	= MgrWnd.Find( 83 );
			if( null != wnd ) {
				PostCommand(ID, (int)E_COM.ORGANIZE_DONE, null);
			}
		}
	}

	protected void FUNC_BUY_HINT_CONFIRM(object _param)
	{
		// Jewels are checked again, because the balance may have changed since the button was
		// enabled. A shortfall opens the shop prompt instead of sending.
		if (MgrGVPlayer.STATUS.JEWEL_TOTAL < CalcHintPrice())
		{
			GVWndYesNo.CreateJewelNotEnoughAndGoToShop();
		}
		else
		{
			// This lock is paired with the LockDel in CB_BUY_TREASURE_MAP_HINT_S or
			// CB_BUY_TREASURE_MAP_HINT_F.
			MgrWnd.LockAdd();
			S_SEND_BUY_TREASURE_MAP_HINT_DATA post_data = new S_SEND_BUY_TREASURE_MAP_HINT_DATA();
			post_data.TREASURE_MAP_ID = (ushort)m_rTreasureMapParam.MAP_ID;
			MgrGVProtcol.Send(E_PROTO.BUY_TREASURE_MAP_HINT, post_data);
		}
	}

	protected void FUNC_BUY_HINT_CANCEL(object _param)
	{
	}

	protected bool CB_BUY_TREASURE_MAP_HINT_S(E_PROTO _proto, object _param)
	{
		MgrWnd.LockDel();

		// The reply replaces the player's whole map list, and this map is then looked up in it
		// again by MAP_ID.
		S_RECV_BUY_TREASURE_MAP_HINT_DATA recv_data = (_param as S_RECV_BUY_TREASURE_MAP_HINT_DATA);

		MgrGVPlayer.TREASURE_MAP_LIST.Init(recv_data.GET_TREASURE_MAP());
		S_INFO_TREASURE_MAP sel = MgrGVPlayer.TREASURE_MAP_LIST.Find(m_rTreasureMapParam.MAP_ID);

		// 地図情報を更新する
		m_rTreasureMapParam.SetStatus(sel.TREASURE_MAP_STATUS);
		// ウィンドウ描画データ更新
		GVSPItemTreasureMap spItemTrMap = new GVSPItemTreasureMap(sel);
		// The window parameter is replaced with one built from the updated map. The status is also
		// copied into m_rTreasureMapParam, which Rebuild reads.
		m_infoInit.PARAM = new GVWPTreasureMapDetail(spItemTrMap);

		// リストの描画データを更新
		GVWndTreasureMap list = (MgrWnd.Find(83) as GVWndTreasureMap);
		if (null != list)
		{
			list.UpdateList();
		}
		
		// A present notice is raised only when the server's present count is above the local
		// count, and the local count is overwritten only after this comparison.
		if (MgrGVPlayer.STATUS.PRESENT_NUM < recv_data.PLAYER_NOTICE_PRESENT_NUM)
		{
			GVWndPresentAdd.Create(false);
		}

		// Player status is refreshed and broadcast, then m_bInvalidate is set so that Rebuild
		// redraws the chart and info with the new status.
		MgrGVPlayer.STATUS.Init(recv_data.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		
		// Rebuildで再描画をかける
		m_bInvalidate = true;

		return true;
	}

	protected bool CB_BUY_TREASURE_MAP_HINT_F(E_PROTO _proto, object _param)
	{
		// Failure only releases the lock, so the window stays as it was.
		MgrWnd.LockDel();
		return true;
	}
}

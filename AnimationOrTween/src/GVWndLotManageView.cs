/*
 * Lists the currently active lotteries of one family, officer cards or ship parts, under three
 * tabs, then runs a draw and shows its result. OnCreate reads the caller's GVWPLot category to fix
 * a mode and a starting tab. It fills m_arManageList by matching the server's lottery-ready data
 * against fixed management tables, builds the tab buttons and opens a child list window over that
 * list. List commands go through FUNC_WND_CHILD to a confirmation dialog and a protocol send.
 * Success callbacks refresh player state, store the reply in m_objLastRecv, then open either a
 * product sub-UI or the result modal, and later retry and result code reads that stored reply.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/** 摂政カードガチャリスト画面 */
public class GVWndLotManageView : WndBase
{
	/// <summary>
	/// Chooses the lottery family for the whole window: it decides which header builder, data
	/// builder and guide-message set run.
	/// </summary>
	protected enum E_MODE
	{
		OFFICER, // 摂政カード
		PARTS, // 艦艇パーツ
	}

	/// <summary>
	/// The three tabs. Per mode each value maps to one E_LOTTERY_CATEGORY, e.g. CKT becomes
	/// OFFICER_CKT or PARTS_CKT in MakeDataScout/MakeDataLot.
	/// </summary>
	public enum E_TRANSIT
	{
		SP,// 特殊
		CKT,// CKT
		NORMAL,// 通常
	}


	/// <summary>
	/// Tab count; both header builders index their message array and E_TRANSIT array by the loop
	/// counter, so those arrays must hold this many entries.
	/// </summary>
	const int					NUM_BTN = 3;

	/// <summary>
	/// Page size handed to GVSPListLottery when the child list is created, also exposed through
	/// SHOW_NUM.
	/// </summary>
	const int					m_nShowNum = 1;

	// リストの表示数
	public static int	SHOW_NUM { get { return m_nShowNum; } }

	/** ボタンのX座標 */
	const int			X_CREATE	= 2;
	/** ボタンのY座標 */
	const int			Y_CREATE	= 4;

	/** 内部の通信リストのX座標 */
	const int			LIST_X		= 33;
	/** 内部の通信リストのY座標 */
	const int			LIST_Y		= 54;
	
	/// <summary>
	/// Set only in InitInternal, so Rebuild keeps the same family; tab presses change m_eTransit
	/// only.
	/// </summary>
	E_MODE					m_eMode;
	/** 現在遷移しているもの */
	E_TRANSIT				m_eTransit = E_TRANSIT.NORMAL;

	/// <summary>
	/// Instance field initializers run per window, so each instance draws its own IDs for the child
	/// list, product sub-UI and result modal; OnCreate registers command handlers under these IDs.
	/// </summary>
	int ID_WND_CHILD_LIST					= MgrWnd.GetNewWindowID();
	int ID_WND_PRODUCT						= MgrWnd.GetNewWindowID();
	int ID_WND_CARD_LOTTERY_RESULT			= MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID of the lottery most recently sent by ExecScout, ExecLot or ExecScoutTutorial; passed into
	/// the result parameter in OpenCardLotteryResult.
	/// </summary>
	int						m_nLotID;

	/// <summary>
	/// Rows for the child list. MakeDataScout and MakeDataLot clear and refill this same list
	/// object rather than assigning a new one.
	/// </summary>
	List<GVSPItemLottery>			m_arManageList;

	/// <summary>
	/// Latest lottery reply of whichever kind arrived: card, tutorial card, parts, retry card or
	/// retry parts. Readers probe it with as casts in turn, and retry sends copy their fields from
	/// it through Util.Pack2Pack, so a retry relies on an earlier reply being stored here.
	/// </summary>
	object					m_objLastRecv;
	/// <summary>
	/// Last reply viewed as a card lottery reply; read for the charge-scout point in
	/// OpenCardLotteryResult and for LOT_ID in CB_LOT_F_NO. Several methods reassign it,
	/// GetLastRetryLeft included, and an as cast leaves it null when the stored reply is of another
	/// kind.
	/// </summary>
	S_RECV_CARD_LOTTERY_DATA rLotteryResultCS = null;
	
	/** ボタンID（そのイベントタブになっていないとき表示中に戻すための仕組み） */
	List<int>				m_arBtnID;
	


		
	void Start()
	{
		base.Start();
	}

	void Update()
	{
		base.Update();
	}

	/// <summary>
	/// Order matters: InitInternal must run first because it allocates m_arBtnID and m_arManageList
	/// and sets the mode and tab that MakeData, the header and the guide message read; OpenTransit
	/// then hands the filled list to the child window.
	/// </summary>
	public override void OnCreate()
	{
		InitInternal();

		MakeData();

		MakeCommonHeader();

		MakeGuideMessage();

		OpenTransit( m_eTransit );

		RegCommand(ID_WND_CHILD_LIST, FUNC_WND_CHILD);
		RegCommand(ID_WND_CARD_LOTTERY_RESULT, FUNC_WND_CARD_LOTTERY_RESULT);
		RegCommand(ID_WND_PRODUCT, FUNC_WND_PRODUCT);

		// Success and failure handlers per protocol. SHOP_READY, the tutorial lottery and both
		// retry protocols register a success handler only, passing null for failure.
		MgrGVProtcol.RegCallBack( E_PROTO.CARD_LOTTERY, CB_CARD_LOT_S, CB_CARD_LOT_F );
		MgrGVProtcol.RegCallBack( E_PROTO.PARTS_LOTTERY, CB_PARTS_LOT_S, CB_PARTS_LOT_F );
		MgrGVProtcol.RegCallBack( E_PROTO.SHOP_READY, CB_SHOP_READY_S, null );
		MgrGVProtcol.RegCallBack( E_PROTO.CARD_LOTTERY_TUTORIAL, CB_LOT_TUTORIAL_S, null );

		MgrGVProtcol.RegCallBack(E_PROTO.EXEC_RETRY_CARD_LOTTERY, CB_EXEC_RETRY_SCOUT, null);
		MgrGVProtcol.RegCallBack(E_PROTO.EXEC_RETRY_PARTS_LOTTERY, CB_EXEC_RETRY_LOT, null);

		base.OnCreate();
	}

	/// <summary>
	/// Destroying the child list first makes OpenTransit take its create branch, so the new window
	/// starts from the data MakeData just rebuilt. The header here depends only on mode and tab,
	/// not on the list, so building it before the data is harmless.
	/// </summary>
	public override void Rebuild()
	{
		base.Rebuild();

		// 通信系は破棄
		MgrWnd.FindDestroy( ID_WND_CHILD_LIST );

		MakeCommonHeader();
		MakeData();

		OpenTransit( m_eTransit );
	}

	public static int CalcWidth()
	{
		return 891;
	}

	public static int CalcHeight()
	{
		return 430;
	}


	/** 生成系 */
	protected void InitInternal()
	{
		m_arBtnID = new List<int>();

		m_arManageList = new List<GVSPItemLottery>();

		{
			// Maps the caller's category onto mode and tab. A category outside these six cases,
			// EVENT for example, leaves m_eMode at its default first value OFFICER and the tab at
			// the NORMAL initializer.
			GVWPLot rParam = GetParam<GVWPLot>();
			switch(rParam.CATEGORY)
			{
			case E_LOTTERY_CATEGORY.OFFICER:
				m_eTransit = E_TRANSIT.NORMAL;
				m_eMode = E_MODE.OFFICER;
				break;
			case E_LOTTERY_CATEGORY.OFFICER_CKT:
				m_eTransit = E_TRANSIT.CKT;
				m_eMode = E_MODE.OFFICER;
				break;
			case E_LOTTERY_CATEGORY.OFFICER_SP:
				m_eTransit = E_TRANSIT.SP;
				m_eMode = E_MODE.OFFICER;
				break;
			case E_LOTTERY_CATEGORY.PARTS:
				m_eTransit = E_TRANSIT.NORMAL;
				m_eMode = E_MODE.PARTS;
				break;
			case E_LOTTERY_CATEGORY.PARTS_CKT:
				m_eTransit = E_TRANSIT.CKT;
				m_eMode = E_MODE.PARTS;
				break;
			case E_LOTTERY_CATEGORY.PARTS_SP:
				m_eTransit = E_TRANSIT.SP;
				m_eMode = E_MODE.PARTS;
				break;
			}
		}

		// Two tutorial overrides follow the caller's choice and the later one wins: while
		// SPECIAL_SCOUT is not open the screen is forced to officer NORMAL, and in the last
		// lottery tutorial step it is forced to officer SP even if the first check also fired.
		if(TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.SPECIAL_SCOUT) == false)
		{
			m_eTransit	= E_TRANSIT.NORMAL;
			m_eMode		= E_MODE.OFFICER;
		}
        
        if (TBL_TUTORIAL.IsLotteryTutorialInLastStep())
        {
            m_eTransit = E_TRANSIT.SP;
			m_eMode = E_MODE.OFFICER;
        }
	}

	/** 遷移系 */
	protected void ChangeTransit(E_TRANSIT eTransit)
	{
		// Pressing the current tab does nothing. Otherwise only the tab, guide message and redraw
		// flag change; this method itself does not call MakeData or OpenTransit.
		if(m_eTransit == eTransit)
			return;
		
		m_eTransit = eTransit;

		MakeGuideMessage();

		// Drawの再描画登録
		m_bInvalidate = true;
	}

	// 遷移に必要な子画面群一覧を開く
	protected void OpenTransit( E_TRANSIT eTransit )
	{
		// The page object is built on every call but only used when the child list has to be
		// created; an existing child receives the list through Refresh instead.
		GVSPListLottery rPage = new GVSPListLottery(m_nShowNum, m_arManageList.Count, m_arManageList);
		rPage.SetSliderBar(true);

		// バレ防止
		GVChildListLottery rListChild = MgrWnd.Find<GVChildListLottery>(ID_WND_CHILD_LIST);
		if(rListChild == null)
		{
			// アイテム消費履歴
			int x = LIST_X;
			int y = LIST_Y;
			int width = GVChildListLottery.CalcWidth();
			int height = GVChildListLottery.CalcShowHeight();

			MgrWnd.CreateWindow<GVChildListLottery>(new InfoWnd(ID_WND_CHILD_LIST, x, y, width, height, this)
													{
				PARAM = rPage
			});
		}
		else
		{
			rListChild.Refresh(m_arManageList);
		}
	}

	// 各画面共通ヘッダー
	protected void MakeCommonHeader()
	{
		// Picks the header builder by family; both builders produce three tabs in the same SP,
		// CKT, NORMAL order.
		switch(m_eMode)
		{
		case E_MODE.OFFICER:
			MakeHeaderForScout();
			break;
		case E_MODE.PARTS:
			MakeHeaderForParts();
			break;
		}
	}

	// 摂政カード用のヘッダー
	protected void MakeHeaderForScout()
	{
		// Creates the tab buttons left to right, each with a new window ID and its E_TRANSIT set
		// as button param so FUNC_BTN_TAB can tell which tab was pressed.
		InfoWnd[] arInfo = new InfoWnd[NUM_BTN];

		E_SYS_BTN eBtnInterface = E_SYS_BTN.GENERIC_TAB;

		int w = MgrGVAtlas.WidthBtn( (int)eBtnInterface );
		int h = MgrGVAtlas.HeightBtn( (int)eBtnInterface );

		// ボタンメッセージ
		string[] arMes = new string[]
		{
			// 推薦枠
			MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINCOM_01),
			// 艦隊司令部
			MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINCOM_02),
			MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINCOM_03),
		};
		
		// ボタン項目
		E_TRANSIT[] arButtonE = new E_TRANSIT[]
		{
			E_TRANSIT.SP,
			E_TRANSIT.CKT,
			E_TRANSIT.NORMAL,
		};

		// ボタンIDクリア
		if(m_arBtnID.Count > 0)
		{
			// Buttons from an earlier call (for example from Rebuild) are destroyed and forgotten
			// first, so only one set exists and m_arBtnID holds just the current IDs.
			foreach(int nEventBtnID in m_arBtnID)
			{
				MgrWnd.FindDestroy( nEventBtnID );
			}

			m_arBtnID.Clear();
		}

		// Running X offset. Each button sits w + 2 to the right of the previous one; with an atlas
		// width of 104 the X values are 2, 108 and 214.
		int nAddPosX = 0;
		for(int i = 0;i < NUM_BTN;++ i)
		{
			int nNewID = MgrWnd.GetNewWindowID();
			m_arBtnID.Add( nNewID );

			arInfo[i] = new InfoWnd(nNewID, X_CREATE + nAddPosX , Y_CREATE, w, h, this);

			GVWPComBtn rParam = new GVWPComBtn( eBtnInterface, arMes[i] );
			rParam.SetFontSize( MgrSystem.FS_W12 );
			rParam.SetSize( 104, 40 );
			arInfo[i].PARAM = rParam;

			GVWndComBtn rBtn = GVWndComBtn.CreateFunc(arInfo[i]);
			rBtn.SetParam( arButtonE[i] );
			
			RegCommand(nNewID, FUNC_BTN_TAB);

			// Highlights the button whose tab is current when the header is built.
			if(m_eTransit == arButtonE[i])
			{
				rBtn.SetSelected();
			}
			else
			{
				rBtn.SetNormal();
			}

			// チュートリアルで使用不可な特殊タブの場合押せないようにする
			if(TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.SPECIAL_SCOUT) == false &&
				arButtonE[i] != E_TRANSIT.NORMAL)
			{
				// While SPECIAL_SCOUT is locked, SP and CKT are shown disabled and their command
				// released, leaving only NORMAL wired to FUNC_BTN_TAB.
				rBtn.SetEnable(false, true);
				ReleaseCommand(nNewID);
			}

            // In the last lottery tutorial step both branches call ReleaseCommand; they differ
            // only in enabled state, SP enabled and the other two disabled.
            if (TBL_TUTORIAL.IsLotteryTutorialInLastStep())
            {
                if (arButtonE[i] != E_TRANSIT.SP)
                {
                    rBtn.SetEnable(false, true);
                    ReleaseCommand(nNewID);
                }
                else
                {
                    rBtn.SetEnable(true, true);
                    ReleaseCommand(nNewID);
                }
            }

            nAddPosX +=  w + 2;
		}
	}

	// 艦艇パーツ用のヘッダー
	protected void MakeHeaderForParts()
	{
		// Same layout and button rebuild as the officer header, with a different third label and
		// no tutorial restrictions on any tab.
		InfoWnd[] arInfo = new InfoWnd[NUM_BTN];
		
		E_SYS_BTN eBtnInterface = E_SYS_BTN.GENERIC_TAB;
		
		int w = MgrGVAtlas.WidthBtn( (int)eBtnInterface );
		int h = MgrGVAtlas.HeightBtn( (int)eBtnInterface );
		
		// ボタンメッセージ
		string[] arMes = new string[]
		{
			MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINCOM_01), //推薦枠
			MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINCOM_02), //艦隊司令部
			MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS),
		};
		
		// ボタン項目
		E_TRANSIT[] arButtonE = new E_TRANSIT[]
		{
			E_TRANSIT.SP,
			E_TRANSIT.CKT,
			E_TRANSIT.NORMAL,
		};
		
		// ボタンIDクリア
		if (m_arBtnID.Count > 0)
		{
			foreach (int nEventBtnID in m_arBtnID)
			{
				MgrWnd.FindDestroy(nEventBtnID);
			}

			m_arBtnID.Clear();
		}

		int nAddPosX = 0;
		for (int i = 0; i < NUM_BTN; ++i)
		{
			int nNewID = MgrWnd.GetNewWindowID();
			m_arBtnID.Add(nNewID);
			
			arInfo[i] = new InfoWnd(nNewID, X_CREATE + nAddPosX, Y_CREATE, w, h, this);
			
			GVWPComBtn rParam = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, arMes[i]);
			rParam.SetFontSize(MgrSystem.FS_W12);
			rParam.SetSize(104, 40);
			arInfo[i].PARAM = rParam;
			
			GVWndComBtn rBtn = GVWndComBtn.CreateFunc(arInfo[i]);
			rBtn.SetParam(arButtonE[i]);
			
			RegCommand(nNewID, FUNC_BTN_TAB);
			
			if (m_eTransit == arButtonE[i])
			{
				rBtn.SetSelected();
			}
			else
			{
				rBtn.SetNormal();
			}
			
			nAddPosX += w + 2;
		}
	}

	// リストデータで使用するデータ生成
	protected void MakeData()
	{
		// Builds the list rows for the current family and tab; called from OnCreate and Rebuild.
		switch(m_eMode)
		{
		case E_MODE.OFFICER:
			MakeDataScout();
			break;
		case E_MODE.PARTS:
			MakeDataLot();
			break;
		}
	}

	// ガチャの種類と好きな情報から
	// データ配列を作成する
	protected void MakeDataScout()
	{
		// Two passes. The first keeps active lotteries from the ready data whose category matches
		// the tab, each paired with its end date. The second walks this category's fixed groups by
		// descending priority and emits one row per group whose SINGLE lottery is active.
		E_LOTTERY_CATEGORY eCategory = E_LOTTERY_CATEGORY.INVALID;
		switch(m_eTransit)
		{
		case E_TRANSIT.NORMAL:
			eCategory = E_LOTTERY_CATEGORY.OFFICER;
			break;
		case E_TRANSIT.CKT:
			eCategory = E_LOTTERY_CATEGORY.OFFICER_CKT;
			break;
		case E_TRANSIT.SP:
			eCategory = E_LOTTERY_CATEGORY.OFFICER_SP;
			break;
		default:
			Debug.LogError("Add case : " + eCategory);
			break;
		}

		// These early returns leave m_arManageList untouched, so the previous rows stay when no
		// category is chosen or the ready data is missing.
		if(eCategory == E_LOTTERY_CATEGORY.INVALID)
			return;
		
		S_RECV_LOTTERY_READY_DATA rRecv = MgrGVRecv.GetLotteryReady();
		if(rRecv == null)
			return;

		List<S_FIX_SCOUT_MANAGE>	arInfo		= new List<S_FIX_SCOUT_MANAGE>();
		List<string>				arEndDate	= new List<string>();
		{
			// ID, CATEGORY and DATE_END are parallel arrays read at the same index. An ID with no
			// fixed record is dropped together with its date, keeping arInfo and arEndDate
			// aligned; e.g. IDs 10, 11, 12 with categories OFFICER, OFFICER_SP, OFFICER on the
			// NORMAL tab keep 10 and 12 and their two dates.
			for(int i = 0;i < rRecv.GET_ACTIVE_LOT().ID.Length;++ i)
			{
				int nID = rRecv.GET_ACTIVE_LOT().ID[i];
				int nCategory = rRecv.GET_ACTIVE_LOT().CATEGORY[i];
				
				if(nCategory != (int)eCategory)	// 欲しい情報と違う場合は省く
					continue;

				S_FIX_SCOUT_MANAGE rInfo = MgrGVFix.FindDataScoutManage(nID);
				if(rInfo != null)
				{
					arInfo.Add(rInfo);
					arEndDate.Add(rRecv.GET_ACTIVE_LOT().DATE_END[i]);
				}
			}
		}

		m_arManageList.Clear();

		int nIndex = 0;
		// Group order sets row order. nIndex counts only emitted rows, so indices run 0 to n-1
		// without gaps even when groups are skipped.
		List<S_FIX_SCOUT_MANAGE_GROUP> arFixGroup = MgrGVFix.GetArrayScoutManageGroup().GetSortedCategoryList(eCategory, S_FIX_ARRAY_SCOUT_MANAGE_GROUP.E_SORT.PRIORITY_DSC);
		foreach(S_FIX_SCOUT_MANAGE_GROUP rData in arFixGroup)
		{
			S_FIX_SCOUT_MANAGE rHit = arInfo.Find(k => k.ID == rData.SINGLE );
			if(rHit != null)
			{
				bool	bMulti = false;
				// A row is marked multi when the group's MULTI lottery is also active in this tab.
				S_FIX_SCOUT_MANAGE multi = arInfo.Find(k => k.ID == rData.MULTI);
				if(multi != null)
				{
					bMulti = true;
				}

				// In the last lottery tutorial step only the group with ID 11 is listed; the skip
				// comes before nIndex is used, so that row gets index 0.
				if(TBL_TUTORIAL.IsLotteryTutorialInLastStep() && rData.ID != 11)
				{
					continue;
				}

				// The end date is taken from the parallel list at the position of the SINGLE
				// record found above.
				int			nHitIndex = arInfo.IndexOf( rHit );
				string		strEndDate = arEndDate[nHitIndex];
				GVSPItemLottery p = new GVSPItemLottery( nIndex++, rData.ID, GVSPItemLottery.E_TYPE.SCOUT, bMulti, strEndDate );

				// The killer-card button flag is decided per lottery by the campaign list.
				if(MgrGVPlayer.CAMPAIGN_LIST.IsDispKillerCardBtn(rHit.ID))
				{
					p.SetKillerBtn(true);
				}

				m_arManageList.Add( p );
			}
		}
	}

	// ガチャの種類と好きな情報から
	// データ配列を作成する
	protected void MakeDataLot()
	{
		// Same two-pass build as MakeDataScout over the lot tables, except that every row is
		// marked multi and there is no tutorial filter or killer button.
		E_LOTTERY_CATEGORY eCategory = E_LOTTERY_CATEGORY.INVALID;
		switch (m_eTransit)
		{
		case E_TRANSIT.NORMAL:
			eCategory = E_LOTTERY_CATEGORY.PARTS;
			break;
		case E_TRANSIT.CKT:
			eCategory = E_LOTTERY_CATEGORY.PARTS_CKT;
			break;
		case E_TRANSIT.SP:
			eCategory = E_LOTTERY_CATEGORY.PARTS_SP;
			break;
		default:
			Debug.LogError("Add case : " + eCategory);
			break;
		}

		if(eCategory == E_LOTTERY_CATEGORY.INVALID)
			return;

		S_RECV_LOTTERY_READY_DATA rRecv = MgrGVRecv.GetLotteryReady();
		if(rRecv == null)
			return;

		
		List<S_FIX_LOT_MANAGE>		arInfo		= new List<S_FIX_LOT_MANAGE>();
		List<string>				arEndDate	= new List<string>();
		{
			for(int i = 0;i < rRecv.GET_ACTIVE_LOT().ID.Length;++ i)
			{
				int nID = rRecv.GET_ACTIVE_LOT().ID[i];
				int nCategory = rRecv.GET_ACTIVE_LOT().CATEGORY[i];

				if(nCategory != (int)eCategory)	// 欲しい情報と違う場合は省く
					continue;
				
				S_FIX_LOT_MANAGE rInfo = MgrGVFix.FindDataLotManage(nID);
				if(rInfo != null)
				{
					arInfo.Add(rInfo);
					arEndDate.Add(rRecv.GET_ACTIVE_LOT().DATE_END[i]);
				}
			}
		}

		m_arManageList.Clear();

		int nIndex = 0;
		List<S_FIX_LOT_MANAGE_GROUP> arFixGroup = MgrGVFix.GetArrayLotManageGroup().GetSortedCategoryList(eCategory, S_FIX_ARRAY_LOT_MANAGE_GROUP.E_SORT.PRIORITY_DSC);
		foreach(S_FIX_LOT_MANAGE_GROUP rData in arFixGroup)
		{
			S_FIX_LOT_MANAGE rHit = arInfo.Find(k => k.ID == rData.SINGLE );
			if(rHit != null)
			{
				int nHitIndex = arInfo.IndexOf( rHit );
				string strEndDate = arEndDate[nHitIndex];

				GVSPItemLottery p = new GVSPItemLottery( nIndex++, rData.ID, GVSPItemLottery.E_TYPE.LOT, true, strEndDate );
				m_arManageList.Add( p );
			}
		}
	}

	/** ガチャ案内用のメッセージ */
	protected void MakeGuideMessage()
	{
		// Picks the footer guide text by mode and tab; an empty result returns before the footer
		// is looked up.
		string strGuideMes = string.Empty;

		// 各地ガチャ情報行
		if(m_eMode == E_MODE.OFFICER)
		{
			switch (m_eTransit)
			{
			case E_TRANSIT.SP:
				strGuideMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_GUIDE_001);
				break;
			case E_TRANSIT.CKT:
				strGuideMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_GUIDE_003);
				break;
			case E_TRANSIT.NORMAL:
				strGuideMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_GUIDE_002);
				break;
			default:
				Debug.LogError("No Case MSG");
				break;
                
            }
            
            
		}
		else if(m_eMode == E_MODE.PARTS)
		{
			switch (m_eTransit)
			{
			case E_TRANSIT.SP:	// 艦艇
				strGuideMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_GUIDE_001);
				break;
			case E_TRANSIT.CKT:	// 艦艇
				strGuideMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_GUIDE_002);
				break;
			case E_TRANSIT.NORMAL:	// 艦艇
				strGuideMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_GUIDE_003);
				break;
			default:
				Debug.LogError("No Case MSG");
				break;
			}
		}
		
		// 情報が無い場合は終了
		if(string.IsNullOrEmpty(strGuideMes))
			return;
		
		// フッターを取得してメッセージ表示（一時期でもいいのでフッターが項目になくてはならない）
		GVWndFooter rWindow = MgrWnd.Find(16) as GVWndFooter;
		rWindow.ChangeGuideMsg(strGuideMes);


	}

	#region Other



	/** ボタンが押せるかどうか */
	protected bool IsEnableBtn(E_TRANSIT eTransit)
	{
		// A tab counts as pressable only when it is not the current one.
		return m_eTransit != eTransit;
	}

	#endregion










	#region WND_EVENT

	/** Tabボタン */
	protected bool FUNC_BTN_TAB(int _type, object _param)
	{
		// Type 0 is a press; _param is the E_TRANSIT the header set on the button. Other types are
		// ignored, and every path returns false.
		switch (_type)
		{
			// ボタンが押された
			case 0:
				{
					E_TRANSIT eTransit = (E_TRANSIT)_param;

					ChangeTransit( eTransit );
				}
				break;
		}

		return false;
	}

	// ここに通信用の親画面（リストフレーム）に付いて描かれている
	// コンテンツのレスポンスが来る
	protected bool FUNC_WND_CHILD(int _type, object _param)
	{
		// _type is read as a list item command and _param unboxed to an int lottery ID, which
		// throws if _param is not a boxed int. FUNC_WND_CARD_LOTTERY_RESULT also forwards unknown
		// types here, so result-modal retry commands use this same routing.
		GVSelItemLottery.E_COM response = (GVSelItemLottery.E_COM)_type;
		int nLotID = (int)_param;

		switch (response)
		{
			case GVSelItemLottery.E_COM.EXEC_SCOUT:
				ExecScout(nLotID);
				break;
			case GVSelItemLottery.E_COM.EXEC_LOT:
				ExecLot(nLotID);
				break;
			case GVSelItemLottery.E_COM.EXEC_SCOUT_RETRY:
				ExecScoutRetry(nLotID);
				break;
			case GVSelItemLottery.E_COM.EXEC_LOT_RETRY:
				ExecLotRetry(nLotID);
				break;
			
			case GVSelItemLottery.E_COM.FINISH_SCOUT_RETRY:
				ExecScoutRetryConfirm(nLotID);
				break;
			case GVSelItemLottery.E_COM.FINISH_LOT_RETRY:
				ExecLotRetryConfirm(nLotID);
				break;
		}
		return false;
	}

	protected bool FUNC_WND_PRODUCT(int _type, object _param)
	{
		// On type 23 from the product sub-UI: destroy it, drop the main-only lock taken in
		// OpenLotteryProdcut, then open the result for whichever of three card reply kinds is
		// stored, tried in order card, tutorial, retry card. Parts draws never open this sub-UI,
		// so no parts case is needed.
		if(_type == 23)
		{
			MgrWnd.FindDestroy( ID_WND_PRODUCT );
			
			// 自分だけロックを解除する
			MgrWnd.LockDelMainOnly();

			// 演出待ちのパケットがあれば表示する
			S_RECV_CARD_LOTTERY_DATA recv = m_objLastRecv as S_RECV_CARD_LOTTERY_DATA;
            // Holds null when the stored reply is a tutorial or retry reply.
            rLotteryResultCS = recv;
			if(recv != null)
			{
                
				OpenCardLotteryResult(
					recv.LOT_TYPE,
					recv.LOT_CARD_ID,
					recv.LOT_PARTS_KIND,
					recv.LOT_NEW_FLAG,
					recv.LOT_UR_FLAG,
					true);
				
				return true;
			}
			
			// 演出待ちのパケットがあれば表示する
			S_RECV_CARD_LOTTERY_TUTORIAL_DATA recvTutorial = m_objLastRecv as S_RECV_CARD_LOTTERY_TUTORIAL_DATA;
			if(recvTutorial != null)
			{
				OpenCardLotteryResult(
					recvTutorial.LOT_TYPE,
					recvTutorial.LOT_CARD_ID,
					recvTutorial.LOT_PARTS_KIND,
					recvTutorial.LOT_NEW_FLAG,
					recvTutorial.LOT_UR_FLAG,
					true);
				
				return true;
			}

			// 演出待ちのパケットがあれば表示する
			S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA recvRetry = m_objLastRecv as S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA;
			if(recvRetry != null)
			{
				OpenCardLotteryResult(
					recvRetry.LOT_TYPE,
					recvRetry.LOT_CARD_ID,
					recvRetry.LOT_PARTS_KIND,
					recvRetry.LOT_NEW_FLAG,
					recvRetry.LOT_UR_FLAG,
					true);
				
				return true;
			}

			return false;
		}

		return false;
	}

	protected bool FUNC_WND_CARD_LOTTERY_RESULT(int _type, object _param)
	{
		switch (_type)
		{
			// Type 25 ends the result modal: close it, show this window again, then hand off to an
			// active scenario if there is one; otherwise the last tutorial step moves to the SP
			// tab. These paths return true, while the default path forwards to FUNC_WND_CHILD and
			// returns false.
			case 25:
				{
					// モーダルを閉じて自分も閉じる
					MgrWnd.CloseModal(true);

					m_bInvalidate = true;
					
					Show();
					
					if(MgrGVQuest.GetActiveScenario() != null)
					{
						MgrGVQuest.MoveToScenario();
						return true;
					}
					

					if (TBL_TUTORIAL.IsLotteryTutorialInLastStep())
					{

						// ChangeTransit ignores this if SP is already the current tab.
						ChangeTransit(E_TRANSIT.SP);	
					}
					return true;
				}
			default:
				{
					// 画面変遷に必要なコールバック
					FUNC_WND_CHILD(_type, _param);
				}
				break;
		}
		
		return false;
	}

	#endregion










	#region Function

	/** 通常摂政ガチャ */
	protected void ExecScout(int nLotID)
	{
		// The fixed record is used as returned. For CATEGORY other than 1 there is no price check
		// or dialog: the draw starts at once unless GetNum(true) plus cards held would pass
		// CARD_MAX, e.g. 95 held + 10 = 105 > 100 returns silently.
		S_FIX_SCOUT_MANAGE rFix = MgrGVFix.FindDataScoutManage(nLotID);
		if (rFix.CATEGORY != 1)
		{
			// 所持上限を超える場合は実行しない
			if (rFix.GetNum(true) + MgrGVPlayer.CARD_LIST.GetNum() > MgrGVPlayer.STATUS.CARD_MAX)
				return;

			CB_OFFICER_GACHA_YES(rFix);
			return;
		}
		
		// お金不足チェック
		if (rFix.GetPrice() > MgrGVPlayer.STATUS.JEWEL_TOTAL)
		{
			// メッセージボックスを表示
			// 「司令官さま……司令部予算の方が +    と不足しています。
			// 開発資材に切り替えて有効に使いましょう
			{
				// 不足メッセージ
				string strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);

				// 切り替えボタンのメッセージ
				string strBtnChange = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001);
				// キャンセルボタンのメッセージ
				string strBtnCancel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002);

				// Shown when the price exceeds JEWEL_TOTAL. Yes runs CB_LOT_F_YES, which requests
				// shop data; No runs CB_LOT_F_NO, which acts only while the result modal is open.
				WndParamYesNo.E_TYPE type = WndParamYesNo.E_TYPE.CUSTOM_WITH_PAYMENT;
				GVWndYesNo.Create(new WndParamYesNo(type, strMes, strBtnChange, strBtnCancel, DefsCol.UI), CB_LOT_F_YES, CB_LOT_F_NO, false, true);
			}
			return;
		}
		else
		{
			string strMes = string.Empty;

			// Message choice: a base text, then replaced when the card list is full (held >=
			// CARD_MAX) or would overflow (GET_NUM + held > CARD_MAX). Each case has a variant
			// with the point argument when GET_POINT > 0. With CARD_MAX 100: 100 held picks
			// DO002/DO007, 98 held with GET_NUM 5 (103) picks DO003/DO008, 90 held keeps the base.
			if (0 < rFix.GET_POINT)
			{//CCGameに加算ポイントが一つでもある場合はメッセージを変更する
				strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO006
											, rFix.GetPrice().ToString()
											, rFix.NAME
											, rFix.GET_POINT
											);
				
			}
			else
			{
				strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO001
											, rFix.GetPrice().ToString()
											, rFix.NAME);
			}

			if (MgrGVPlayer.CARD_LIST.GetNum() >= MgrGVPlayer.STATUS.CARD_MAX)
			{
				if (0 < rFix.GET_POINT)
				{//CCGameに加算ポイントが一つでもある場合はメッセージを変更する
					strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO007
												, rFix.GetPrice().ToString()
												, rFix.NAME
												, rFix.GET_POINT
												);
				}
				else
				{
					strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO002
												, rFix.GetPrice().ToString()
												, rFix.NAME);
				}
			}
			else if (( rFix.GET_NUM + MgrGVPlayer.CARD_LIST.GetNum() ) > MgrGVPlayer.STATUS.CARD_MAX)
			{
				if (0 < rFix.GET_POINT)
				{//CCGameに加算ポイントが一つでもある場合はメッセージを変更する
					strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO008
												, rFix.GetPrice().ToString()
												, rFix.NAME
												, rFix.GET_POINT
												);
				}
				else
				{
					strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO003
												, rFix.GetPrice().ToString()
												, rFix.NAME);
				}
			}

			// Campaign text is appended after the base message has been chosen, whichever variant
			// that was.
			if (MgrGVPlayer.CAMPAIGN_LIST.IsRequireShowScoutCP(rFix.ID))
			{
				strMes += MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO009);
			}

			// rFix goes into the dialog parameter; CB_OFFICER_GACHA_YES casts its param back to
			// S_FIX_SCOUT_MANAGE before sending.
			WndParamYesNo.E_TYPE type = WndParamYesNo.E_TYPE.YN_WITH_PAYMENT;

			GVWndYesNo.Create(
						new WndParamYesNo(type,
											strMes,
											DefsCol.UI,
											rFix),
						CB_OFFICER_GACHA_YES,
						null,
						false,
						true);
			return;
		}

	}

	/** 通常艦艇ガチャ */
	protected void ExecLot(int nLotID)
	{
		// For CATEGORY other than 4 the draw starts at once, unless GET_NUM would push blueprints
		// or ship parts past their own maximum; each stock is checked separately and either
		// overflow returns silently.
		S_FIX_LOT_MANAGE rFix = MgrGVFix.FindDataLotManage(nLotID);
		if (rFix.CATEGORY != 4)
		{
			// 所持上限を超える場合は実行しない
			if (rFix.GET_NUM + MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum() > MgrGVPlayer.STATUS.GetMaxBlueprintStock())
				return;

			if (rFix.GET_NUM + MgrGVPlayer.SHIP_PARTS_LIST.Count() > MgrGVPlayer.STATUS.GetMaxShipPartStock())
				return;

			CB_PARTS_GACHA_YES(rFix);
			return;
		}
		
		// お金不足チェック
		if (rFix.GetPrice() > MgrGVPlayer.STATUS.JEWEL_TOTAL)
		{
			// メッセージボックスを表示
			// 「司令官さま……司令部予算の方が +    と不足しています。
			// 開発資材に切り替えて有効に使いましょう
			{
				// 不足メッセージ
				string strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);

				// 切り替えボタンのメッセージ
				string strBtnChange = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001);
				// キャンセルボタンのメッセージ
				string strBtnCancel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002);

				WndParamYesNo.E_TYPE type = WndParamYesNo.E_TYPE.CUSTOM_WITH_PAYMENT;
				GVWndYesNo.Create(new WndParamYesNo(type, strMes, strBtnChange, strBtnCancel, DefsCol.UI), CB_LOT_F_YES, CB_LOT_F_NO, false, true);
			}
			return;
		}
		else
		{
			string strMes = string.Empty;

			// Confirmation text for the parts draw; the variant with the point argument is used
			// when GET_POINT > 0, and no capacity wording is added here.
			if (0 < rFix.GET_POINT)
			{//CCGameに加算ポイントが一つでもある場合はメッセージを変更する
				strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_CONF_007
											, rFix.GetPrice().ToString()
											, rFix.NAME
											, rFix.GET_POINT
											);
				
			}
			else
			{
				strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_CONF_001
											, rFix.GetPrice().ToString()
											, rFix.NAME);
			}

			// Yes passes rFix to CB_PARTS_GACHA_YES, which casts it back and sends the parts
			// lottery.
			WndParamYesNo.E_TYPE type = WndParamYesNo.E_TYPE.YN_WITH_PAYMENT;
			GVWndYesNo.Create(
							new WndParamYesNo(type,
												strMes,
												DefsCol.UI,
												rFix),
							CB_PARTS_GACHA_YES,
							null,
							false,
							true);
			return;
		}

	}

	/** ガチャリトライ */
	protected void ExecScoutRetry(int nLotID)
	{
		// Copies the matching fields of the stored reply into the send pack, then sets RETRY_TYPE
		// 1. CB_EXEC_RETRY_SCOUT reads the echoed RETRY_TYPE: 1 replays the draw presentation.
		S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA sJson = new S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA();
		sJson = Util.Pack2Pack< S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA >( m_objLastRecv, sJson );
		sJson.RETRY_TYPE = 1;

		MgrGVProtcol.Send( E_PROTO.EXEC_RETRY_CARD_LOTTERY, sJson );
	}

	/** 艦艇ガチャリトライ */
	protected void ExecLotRetry(int nLotID)
	{
		// Parts counterpart of ExecScoutRetry, answered by CB_EXEC_RETRY_LOT.
		S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA sJson = new S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA();
		sJson = Util.Pack2Pack< S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA >( m_objLastRecv, sJson );
		sJson.RETRY_TYPE = 1;
		
		MgrGVProtcol.Send( E_PROTO.EXEC_RETRY_PARTS_LOTTERY, sJson );
	}
	
	/** ガチャリトライ確定 */
	protected void ExecScoutRetryConfirm(int nLotID)
	{
		// RETRY_TYPE 2 finishes the retry; CB_EXEC_RETRY_SCOUT then opens the result directly with
		// no delay.
		S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA sJson = new S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA();
		sJson = Util.Pack2Pack< S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA >( m_objLastRecv, sJson );
		sJson.RETRY_TYPE = 2;

		MgrGVProtcol.Send( E_PROTO.EXEC_RETRY_CARD_LOTTERY, sJson );
	}
	
	/** 艦艇ガチャリトライ確定 */
	protected void ExecLotRetryConfirm(int nLotID)
	{
		// Parts counterpart; CB_EXEC_RETRY_LOT passes bDelay false for RETRY_TYPE 2.
		S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA sJson = new S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA();
		sJson = Util.Pack2Pack< S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA >( m_objLastRecv, sJson );
		sJson.RETRY_TYPE = 2;
		
		MgrGVProtcol.Send( E_PROTO.EXEC_RETRY_PARTS_LOTTERY, sJson );
	}

	/** 必要なリトライ数更新 */
	protected int GetLastRetryLeft()
	{
		// リトライ可能かどうかが返ってきた
		S_RECV_CARD_LOTTERY_DATA rRecv = m_objLastRecv as S_RECV_CARD_LOTTERY_DATA;
        // Tries the five reply kinds in a fixed order and returns the first match's
        // LOT_RETRY_LEFT, or 0 when nothing matches or nothing is stored. As a side effect
        // rLotteryResultCS is refreshed from the stored reply here.
        rLotteryResultCS = rRecv;
		if(rRecv != null)
		{
			return rRecv.LOT_RETRY_LEFT;
		}

		S_RECV_CARD_LOTTERY_TUTORIAL_DATA rTutoRecv = m_objLastRecv as S_RECV_CARD_LOTTERY_TUTORIAL_DATA;
		if(rTutoRecv != null)
		{
			return rTutoRecv.LOT_RETRY_LEFT;
		}
		
		S_RECV_PARTS_LOTTERY_DATA rLotRecv = m_objLastRecv as S_RECV_PARTS_LOTTERY_DATA;
		if(rLotRecv != null)
		{
			return rLotRecv.LOT_RETRY_LEFT;
		}

		S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA rScoutRetryRecv = m_objLastRecv as S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA;
		if(rScoutRetryRecv != null)
		{
			return rScoutRetryRecv.LOT_RETRY_LEFT;
		}
		
		S_RECV_EXEC_RETRY_PARTS_LOTTERY_DATA rLotRetryRecv = m_objLastRecv as S_RECV_EXEC_RETRY_PARTS_LOTTERY_DATA;
		if(rLotRetryRecv != null)
		{
			return rLotRetryRecv.LOT_RETRY_LEFT;
		}

		return 0;
	}

	/** 特権リトライ価格 */
	protected int GetLastPrivilegeRetryPrice()
	{
		// Only a card lottery reply carries this price; any other stored kind yields 0.
		int				nPrivilege	= 0;
		
		// リトライ可能かどうかが返ってきた
		S_RECV_CARD_LOTTERY_DATA rRecv = m_objLastRecv as S_RECV_CARD_LOTTERY_DATA;
		if(rRecv != null)
		{
			nPrivilege = rRecv.PRIVILEGE_RETRY_PRICE;
		}
		
		return nPrivilege;
	}

	/** LotのProductを格納する */
	protected void OpenLotteryProdcut(int _type, int[] _card_id, byte[] _parts_kind, byte[] _flag, byte[] _ur_flag, bool bDelay = true, int[] _DemoCardID=null)
	{
		// モーダルを閉じる
		MgrWnd.CloseModal(true);
	
		// The modal is closed before the empty check, so an empty or null card list still closes
		// it. Types 1 and 2 with one card lock main windows, hide this window and open the product
		// sub-UI, whose end is handled by FUNC_WND_PRODUCT. Several cards, or types 3 and 4, go
		// straight to the result. Other types stop after closing the modal.
		if (null == _card_id || 0 == _card_id.Length)
		{
			return;
		}


		switch(_type)
		{
			// 摂政カード
			case 1:		// 摂政カード
			case 2:		// 摂政カード
				MgrGVAdjust.TrackEventScout((E_LOTTERY_KIND)_type, _card_id);
				if(_card_id.Length == 1)
				{
					// Released by LockDelMainOnly in FUNC_WND_PRODUCT when the product sub-UI
					// finishes.
					MgrWnd.LockAddMainOnly();

					MgrWnd.FindDestroy( ID_WND_CHILD_LIST );
					// 親にしているこの画面は閉じる
					Hide();
					

					int width = GVProductScout.CalcWidth();
					int height = GVProductScout.CalcHeight();

					MgrWnd.CreateSubUI<GVProductScout>(new InfoWnd(ID_WND_PRODUCT, 0, 0, width, height, this){
						PARAM = new GVPPScout(_card_id[0], (byte)_type,_DemoCardID),
						PARAM_SUBUI = new WndParamSubUIC(0, 0, width, height),
					}, 2);
				}
				else
				{
					MgrWnd.FindDestroy( ID_WND_CHILD_LIST );
					// 親にしているこの画面は閉じる
					Hide();

					OpenCardLotteryResult(
						_type,
						_card_id,
						_parts_kind, 
						_flag, 
						_ur_flag,
						bDelay);
				}
				break;

			// 提督専用ガチャ 
			case 3:		// 艦艇ガチャ
			case 4:		// 提督専用ガチャ 
				MgrWnd.FindDestroy( ID_WND_CHILD_LIST );
				// 親にしているこの画面は閉じる
				Hide();
				
				// Only type 4 is tracked here; types 1 and 2 were tracked with their card IDs
				// above.
				if(_type == 4)
				{
					MgrGVAdjust.TrackEvent(MgrGVAdjust.E_TRACK.LOT);
				}

				OpenCardLotteryResult(
					_type,
					_card_id,
					_parts_kind, 
					_flag, 
					_ur_flag,
					bDelay);
				break;
		}
	}

	/** LotのProductを格納する */
	protected void OpenCardLotteryResult(int _type, int[] _card_id, byte[] _parts_type, byte[] _flag, byte[] _ur_flag, bool bDelay = true)
	{
		// モーダルを閉じる
		MgrWnd.CloseModal(true);
		
		if (null == _card_id || 0 == _card_id.Length)
		{
			return;
		}
		
		// 親にしているこの画面は閉じる
		Hide();
		
		// 表示種類
		{
			// Types 1 and 2 choose officer single or multi by card count. For any other type both
			// branches choose PARTS_MULTI, so the initial PARTS_SINGLE value is always replaced.
			GVWPLotteryResult.E_TYPE eType = GVWPLotteryResult.E_TYPE.PARTS_SINGLE;
			if(_card_id.Length == 1)
			{
				if(_type == 1 || _type == 2)
				{
					eType = GVWPLotteryResult.E_TYPE.OFFICER_SINGLE;
				}
				else
				{
					eType = GVWPLotteryResult.E_TYPE.PARTS_MULTI;
				}
			}
			else
			{
				if(_type == 1 || _type == 2)
				{
					eType = GVWPLotteryResult.E_TYPE.OFFICER_MULTI;
				}
				else
				{
					eType = GVWPLotteryResult.E_TYPE.PARTS_MULTI;
				}
			}


			int param_width	= 0;
			int param_height = 0;
			// Sub-UI offsets per layout: 19, 35 for multi and 130, 69 for single.
			switch(eType)
			{
			case GVWPLotteryResult.E_TYPE.OFFICER_MULTI:
			case GVWPLotteryResult.E_TYPE.PARTS_MULTI:
				param_width	= 19;
				param_height = 35;
				break;
			case GVWPLotteryResult.E_TYPE.OFFICER_SINGLE:
			case GVWPLotteryResult.E_TYPE.PARTS_SINGLE:
				param_width	= 130;
				param_height = 69;
				break;
			}

			int width = GVWndLotteryResult.CalcWidth(eType);
			int height = GVWndLotteryResult.CalcHeight(eType);
			InfoWnd info = new InfoWnd(ID_WND_CARD_LOTTERY_RESULT, -10, 0, width, height, this);

			// リトライ可能かどうかが返ってきた
			int nRetryLeft = GetLastRetryLeft();

			GVWPLotteryResult param = new GVWPLotteryResult();

			GVWPLot	rParamLot = GetParam<GVWPLot>();
			int nChargeGainPt = 0;
            
			// Example: after a retry card reply the cast above gives null, so nChargeGainPt stays
			// 0.
			if (rLotteryResultCS != null)
			{
				nChargeGainPt = rLotteryResultCS.CHARGE_SCOUT_ADD_POINT;
			}
            Debug.Log("nChargeGainPt:" + nChargeGainPt);
			// The event flag and EVENT_LOT_POINT come from the caller's GVWPLot, not from the
			// reply.
			param.SetParam(eType
							, (E_LOTTERY_KIND)_type
							, m_nLotID
							, _card_id
							, _parts_type
							, _flag
							, _ur_flag
							, (rParamLot.CATEGORY == E_LOTTERY_CATEGORY.EVENT)
							, rParamLot.RECV.EVENT_LOT_POINT
							, nChargeGainPt
							, 0);
	
			param.SetRetryLeft(nRetryLeft);
			param.SetDelay(bDelay);
			param.SetPrivilegeRetryPrice( GetLastPrivilegeRetryPrice() );
			
			info.PARAM = param;
			info.PARAM_SUBUI = new WndParamSubUI(param_width, param_height, width, height, null, false);
	
			MgrWnd.CreateModal<GVWndLotteryResult>(info, null, true);
			

			// The follow-up dialogs run only for a single officer result with one card, one flag
			// and no retries left. The keymap dialog is tried first; the history dialog only when
			// that returned false.
			if (eType == GVWPLotteryResult.E_TYPE.OFFICER_SINGLE &&
				param.CARD_LIST.Count == 1 &&
				param.FLAG_LIST.Count == 1 &&
				nRetryLeft == 0)
			{
				// 摂政必殺技を習得できる種類の画面だったらあちらに移行して告知する
				bool bOpen = OpenWndOfficerKeymapQuest(_card_id[0], _flag[0], _ur_flag[0]);
				
				// 摂政が開放されたか？ 
				if(bOpen == false)
				{
					// 摂政必殺技を習得できる画面を見た場合、開放イベントのように表示する
					OpenWndOfficerHistory(_card_id[0], _flag[0]);
				}
			}
		}
	}

	/** 摂政史を開く */
	protected bool OpenWndOfficerHistory(int nCardID, byte byFlag)
	{
		// 開放なら不可
		if(byFlag <= 0)
			return false;
		
		// Needs a flag above 0 and a complete chain card, officer, card group, group quest at
		// index 1; any missing link returns false with no dialog. When ALBUM is open the dialog's
		// Yes leads to CB_HISTORY_QUEST, otherwise it is a plain confirmation.
		S_FIX_CARD rCard = MgrGVFix.FindDataCard(nCardID);
		if(rCard == null)
			return false;
		
		S_FIX_OFFICER rFix = MgrGVFix.FindDataOfficer(rCard.OFFICER_ID);
		if(rFix == null)
			return false;
		
		S_FIX_CARD_GROUP rGroup = MgrGVFix.FindDataCardGroup(rCard.GROUP_ID);
		if(rGroup == null)
			return false;
		
		S_FIX_QUEST rQuest = MgrGVFix.FindDataQuest(rGroup.GetQuestID(1));
		if(rQuest == null)
			return false;
		
		string strMes = string.Format(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_HISTORY_OPEN), rFix.NAME_FULL);

		WndParamYesNo rParam;
		if(TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.ALBUM))
		{
			rParam = new WndParamYesNo(
											WndParamYesNo.E_TYPE.CUSTOM,
											strMes,
											MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_BUTTON_003),
											MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM),
											DefsCol.UI);
			
			GVWndYesNo.Create(rParam, CB_HISTORY_QUEST, FUNC_CONFIRM_HISTORY, true, true);
		}
		else
		{
			rParam = new WndParamYesNo(
											WndParamYesNo.E_TYPE.CONFIRM_MES,
											strMes,
											DefsCol.UI);
			
			GVWndYesNo.Create(rParam, FUNC_CONFIRM_HISTORY, FUNC_CONFIRM_HISTORY, true, true);
		}
		
		return true;
	}

	/** 摂政必殺技を習得できる種類の画面だったらあちらに移行して告知する */
	protected bool OpenWndOfficerKeymapQuest(int nCardID, byte byFlag, byte byURFlag)
	{
		// 開放なら誘導しない
		if(byFlag <= 0)
			return false;

		// Needs a flag above 0, card and officer records, GROUP_ID above 0, and a keymap subject,
		// quest, keymap and sea record reached through it; any gap returns false, letting
		// OpenCardLotteryResult fall back to the history dialog.
		S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(nCardID);
		if(rFixCard == null)
			return false;

		S_FIX_OFFICER rFix = MgrGVFix.FindDataOfficer(rFixCard.OFFICER_ID);
		if(rFix == null)
			return false;
		
		if(rFixCard.GROUP_ID <= 0)
			return false;
		
		S_FIX_KEYMAP_SUBJECT	rKeyMapSubject = MgrGVFix.GetArrayKeyMapSubject().FindByOfficerGID(rFixCard.GROUP_ID);
		if(rKeyMapSubject == null)
			return false;

		S_FIX_QUEST rQuest = MgrGVFix.FindDataQuest(rKeyMapSubject.QUEST_ID);
		if(rQuest == null)
			return false;

		S_FIX_KEYMAP rKeyMap = MgrGVFix.FindDataKeyMap( rKeyMapSubject.KEYMAP_ID );
		if(rKeyMap == null)
			return false;
		
		S_FIX_SEA	rSea = MgrGVFix.FindDataSea( rKeyMap.SEAMAP_ID );
		if(rSea == null)
			return false;
		
        string strMes = string.Empty;
		// With the UR flag the message names rank, officer and sea. Otherwise it lists
		// prerequisite quests with ID above 0 that have records, and the template is picked by how
		// many names were found, zero to three, each adding one more name argument.
		if (byURFlag > 0)
		{
			strMes = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_1), rFixCard.GetRareRankStr(), rFix.NAME_FULL, rSea.NAME);

		}
		else
		{
			List<string> arCondition = new List<string>();
			foreach (int nQuestID in rKeyMapSubject.NEED_QUEST)
			{
				if (nQuestID <= 0) continue;

				S_FIX_QUEST rFixQuest = MgrGVFix.FindDataQuest(nQuestID);
				if (rFixQuest != null)
				{
					arCondition.Add(rFixQuest.QUEST_NAME);
				}
			}
			if (arCondition.Count == 0)
			{
				strMes = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_3), rFixCard.GetRareRankStr(), rFixCard.GetName(), rSea.NAME, rKeyMapSubject.NEED_POINT);
			}
			else if (arCondition.Count == 1)
			{
				strMes = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_2), rFixCard.GetRareRankStr(), rFixCard.GetName(), rSea.NAME, rKeyMapSubject.NEED_POINT, arCondition[0]);
			}
			else if (arCondition.Count == 2)
			{
				strMes = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_4), rFixCard.GetRareRankStr(), rFixCard.GetName(), rSea.NAME, rKeyMapSubject.NEED_POINT, arCondition[0], arCondition[1]);
			}
			else if (arCondition.Count == 3)
			{
				strMes = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_5), rFixCard.GetRareRankStr(), rFixCard.GetName(), rSea.NAME, rKeyMapSubject.NEED_POINT, arCondition[0], arCondition[1], arCondition[2]);
			}
		}
		{
			WndParamYesNo rParam = new WndParamYesNo(
				WndParamYesNo.E_TYPE.CONFIRM_MES,
				strMes,
				DefsCol.UI);
			
			// Confirming runs FUNC_CONFIRM_KEYMAP, which then opens the history dialog for the
			// same card.
			GVWndYesNo.Create(rParam, FUNC_CONFIRM_KEYMAP, null, true, true);
		}


		return true;
	}

	/** 摂政カード抽選実行 */
	protected void ExecScout(S_FIX_SCOUT_MANAGE rFix)
	{
		// LOT_TYPE follows the category: 1 for OFFICER, OFFICER_CKT and EVENT, 2 for OFFICER_SP.
		// EVENT also copies EVENT_ID from the caller's ready data; other categories leave LOT_TYPE
		// at its default. m_nLotID is recorded before the send.
		S_SEND_CARD_LOTTERY_DATA sJson = new S_SEND_CARD_LOTTERY_DATA();
		switch ((E_LOTTERY_CATEGORY)rFix.CATEGORY)
		{
		case E_LOTTERY_CATEGORY.OFFICER:
		case E_LOTTERY_CATEGORY.OFFICER_CKT:
			sJson.LOT_TYPE = 1;
			break;
		case E_LOTTERY_CATEGORY.OFFICER_SP:
			sJson.LOT_TYPE = 2;
			break;
		case E_LOTTERY_CATEGORY.EVENT:
			{
				sJson.LOT_TYPE = 1;
				GVWPLot rParam = GetParam<GVWPLot>();
				S_RECV_LOTTERY_READY_DATA rRecv = rParam.RECV;
				sJson.EVENT_ID = rRecv.EVENT_ID;
			}
			break;
		}

		sJson.LOT_ID = rFix.ID;

		m_nLotID = rFix.ID;

		MgrGVProtcol.Send( E_PROTO.CARD_LOTTERY, sJson );
	}

	/** 艦艇パーツ抽選実行 */
	protected void ExecLot(S_FIX_LOT_MANAGE rFix)
	{
		// LOT_TYPE is 3 for PARTS and PARTS_CKT, 4 for PARTS_SP. LOT_ID is cast to ushort, keeping
		// only the low 16 bits of the ID.
		S_SEND_PARTS_LOTTERY_DATA sJson = new S_SEND_PARTS_LOTTERY_DATA();
		switch ((E_LOTTERY_CATEGORY)rFix.CATEGORY)
		{
		case E_LOTTERY_CATEGORY.PARTS:
		case E_LOTTERY_CATEGORY.PARTS_CKT:
			sJson.LOT_TYPE = 3;
			break;
		case E_LOTTERY_CATEGORY.PARTS_SP:
			sJson.LOT_TYPE = 4;
			break;
		}

		sJson.LOT_ID = (ushort)rFix.ID;

		m_nLotID = rFix.ID;

		MgrGVProtcol.Send( E_PROTO.PARTS_LOTTERY, sJson );
	}


	/** 摂政史を開くところへ進める確認 */
	protected void FUNC_CONFIRM_HISTORY(object _param)
	{
	}

	/** 摂政シナリオを開くところへ進める確認 */
	protected void FUNC_CONFIRM_KEYMAP(object _param)
	{
		// Takes the first card ID and flag from the stored reply, tried as card, tutorial and
		// retry card in that order; a parts reply matches none of them and no dialog opens.
		bool bEffective = false;
		int nCardID = 0;
		byte byFlag = 0;

		S_RECV_CARD_LOTTERY_DATA rRecv = m_objLastRecv as S_RECV_CARD_LOTTERY_DATA;
		if(rRecv != null)
		{
			bEffective = true;
			nCardID = rRecv.LOT_CARD_ID[0];
			byFlag = rRecv.LOT_NEW_FLAG[0];
		}

		// チュートリアル用
		if(bEffective == false)
		{
			S_RECV_CARD_LOTTERY_TUTORIAL_DATA rRecvTutorial = m_objLastRecv as S_RECV_CARD_LOTTERY_TUTORIAL_DATA;
			if(rRecvTutorial != null)
			{
				bEffective = true;
				nCardID = rRecvTutorial.LOT_CARD_ID[0];
				byFlag = rRecvTutorial.LOT_NEW_FLAG[0];
			}
		}

		if(bEffective == false)
		{
			S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA rRecvTutorial = m_objLastRecv as S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA;
			if(rRecvTutorial != null)
			{
				bEffective = true;
				nCardID = rRecvTutorial.LOT_CARD_ID[0];
				byFlag = rRecvTutorial.LOT_NEW_FLAG[0];
			}
		}

		if(bEffective)
		{
			OpenWndOfficerHistory(nCardID, byFlag);
		}
	}

	// 摂政アルバムを開く
	protected void CB_HISTORY_QUEST(object _param)
	{
		// Registers the reply handler before sending, choosing the tutorial album protocol while
		// the history tutorial is active.
		if(TBL_TUTORIAL.IsHistoryTutorial())
		{
			MgrGVProtcol.RegCallBack(E_PROTO.ALBUM_OFFICER_TUTORIAL, CB_ALBUM_TUTO_S, null);
			MgrGVProtcol.Send(E_PROTO.ALBUM_OFFICER_TUTORIAL, new JSONPack());
		}
		else
		{
			MgrGVProtcol.RegCallBack(E_PROTO.ALBUM_OFFICER, CB_ALBUM_S, null);
			MgrGVProtcol.Send(E_PROTO.ALBUM_OFFICER, new JSONPack());
		}
	}

	/** 摂政アルバムテーブル取得が返ってきた */
	protected bool CB_ALBUM_TUTO_S( E_PROTO _proto, object _param )
	{
		// Parses the raw last JSON text with LitJson and stores it under ALBUM_OFFICER, the same
		// key CB_ALBUM_S uses, then moves to the album scene.
		string strContent = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_ALBUM_OFFICER_DATA recv = JsonMapper.ToObject<S_RECV_ALBUM_OFFICER_DATA>(strContent);
		MgrGVRecv.SetData(E_PROTO.ALBUM_OFFICER, recv);
		
        MgrScene.SetNext((int)E_SYS_SCENE.ALBUM);
        
		return true;
	}
	
	/** 摂政アルバムテーブル取得が返ってきた */
	protected bool CB_ALBUM_S( E_PROTO _proto, object _param )
	{
		// The normal path stores the already-parsed reply as given.
		MgrGVRecv.SetData( E_PROTO.ALBUM_OFFICER, _param );

        MgrScene.SetNext((int)E_SYS_SCENE.ALBUM);

		return true;
	}

	/** プロトコル処理 */
	protected bool CB_CARD_LOT_S( E_PROTO _proto, object _param )
	{
        // An empty card list logs and returns true without storing anything. Otherwise the reply
        // is stored and all player state refreshed before OpenLotteryProdcut, so the result
        // windows see the new counts and sale data.
        S_RECV_CARD_LOTTERY_DATA rRecv = _param as S_RECV_CARD_LOTTERY_DATA;
		

		if(rRecv.LOT_CARD_ID.Length == 0)
		{
			Debug.LogError("ガチャ結果が不正");
			return true;
		}

		// 結果をとっておく
		rLotteryResultCS = rRecv;
		m_objLastRecv = rRecv;

		// プレイヤー情報反映
		if(MgrGVPlayer.STATUS.PRESENT_NUM < rRecv.PLAYER_NOTICE_PRESENT_NUM)
		{	// プレゼント受け取りがある場合は画面を表示する
			GVWndPresentAdd.Create(false);
		}
		MgrGVPlayer.STATUS.Init( rRecv.GET_PLAYER() );
		MgrGVPlayer.CARD_LIST.SetNum( rRecv.CARD_NUM );
		MgrGVPlayer.ITEM_LIST.Init( rRecv.GET_ITEM() );

		// 控えてたスカウト情報上書き
		MgrGVPlayer.PAYMENT.InitSale(
			rRecv.SCOUT_SALE,
			rRecv.SCOUT_SALE_PRICE,
			rRecv.LOT_SALE,
			rRecv.LOT_SALE_PRICE,
			rRecv.PRIVILEGE_SCOUT,
			rRecv.PRIVILEGE_SCOUT_PRICE
			);

		MgrGVPlayer.CAMPAIGN_LIST.Init( rRecv.GET_TOOLCAMPAIGN() );

		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag( rRecv.BEGINNER_CHALLENGE_NINA_FLAG );

		// The event point is written to the first listed event only when the reply has a nonzero
		// EVENT_ID.
		if ( rRecv.EVENT_ID != 0 )
		{
			S_INFO_EVENT rInfo = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
			if(rInfo != null)
			{
				rInfo.EVENT_LOT_POINT = rRecv.EVENT_LOT_POINT;
			}
		}

		MgrGVPlayer.CHARGE_SCOUT.Init(rRecv.GET_CHARGE_SCOUT());

		GVWndPlayerStatus.NotifyUpdate();

	    OpenLotteryProdcut(
			rRecv.LOT_TYPE,
			rRecv.LOT_CARD_ID,
			rRecv.LOT_PARTS_KIND, 
			rRecv.LOT_NEW_FLAG, 
			rRecv.LOT_UR_FLAG,
			true,
            rRecv.DEMO_CARD_ID);
		
		return true;
	}

	/** プロトコル処理 */
	protected bool CB_CARD_LOT_F( E_PROTO _proto, object _param )
	{
		// サーバ側からはエラー通知を受け取る
		S_RECV_CARD_LOTTERY_DATA rRecv = _param as S_RECV_CARD_LOTTERY_DATA;
        rLotteryResultCS = rRecv;
		// Code 6 opens the shortage dialog with the same Yes/No handlers as ExecScout;
		// SCOUT_BEYOND shows the lottery's time-up notice, whose OK reloads the lottery scene.
		// Other codes show nothing, and every path returns true.
		if(rRecv.PROTO_RESULT == 6)	// 決済できなかった
		{
			// メッセージボックスを表示
			// 「司令官さま……司令部予算の方が +    と不足しています。
			// 開発資材に切り替えて有効に使いましょう
			{
				// 不足メッセージ
				string strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);

				// 切り替えボタンのメッセージ
				string strBtnChange = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001);
				// キャンセルボタンのメッセージ
				string strBtnCancel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002);

				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, strMes, strBtnChange, strBtnCancel, DefsCol.UI), CB_LOT_F_YES, CB_LOT_F_NO, false, true);
			}
		}
		else if(rRecv.PROTO_RESULT == (int)E_PROTO_RESULT.SCOUT_BEYOND)
		{

			int nLotID = rRecv.LOT_ID;
			S_FIX_SCOUT_MANAGE rFix = MgrGVFix.FindDataScoutManage(nLotID);

			string strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_DSPN_WARNING_TIMEUP , rFix.NAME);
			WndParamYesNo rParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
			
			GVWndYesNo.Create(rParamYesNo, CB_LOT_ERR_MESSAGE, null, true, true);
		}

		return true;
	}

	/** 艦艇プロトコル処理 */
	protected bool CB_PARTS_LOT_S( E_PROTO _proto, object _param )
	{
		// Same flow as CB_CARD_LOT_S but refreshes blueprint and ship-part counts, passes empty
		// privilege arrays, and leaves campaigns, events, charge scout and rLotteryResultCS
		// untouched.
		S_RECV_PARTS_LOTTERY_DATA rRecv = _param as S_RECV_PARTS_LOTTERY_DATA;
		
		if(rRecv.LOT_CARD_ID.Length == 0)
		{
			Debug.LogError("ガチャ結果が不正");
			return true;
		}
		
		// 結果をとっておく
		m_objLastRecv = rRecv;
		
		// プレイヤー情報反映
		if(MgrGVPlayer.STATUS.PRESENT_NUM < rRecv.PLAYER_NOTICE_PRESENT_NUM)
		{	// プレゼント受け取りがある場合は画面を表示する
			GVWndPresentAdd.Create(false);
		}
		MgrGVPlayer.STATUS.Init( rRecv.GET_PLAYER() );
		MgrGVPlayer.SHIP_BLUEPRINT_LIST.SetNum( rRecv.BLUEPRINTS_NUM );
		MgrGVPlayer.SHIP_PARTS_LIST.SetNum( rRecv.SHIP_PARTS_NUM );
		MgrGVPlayer.ITEM_LIST.Init( rRecv.GET_ITEM() );
		
		// 控えてたスカウト情報上書き
		int[] arPrivilege =  new int[]{ };
		int[] arPrivilegePrice = new int[]{ };
		MgrGVPlayer.PAYMENT.InitSale(
			rRecv.SCOUT_SALE,
			rRecv.SCOUT_SALE_PRICE,
			rRecv.LOT_SALE,
			rRecv.LOT_SALE_PRICE,
			arPrivilege,
			arPrivilegePrice
			);
		
		// NINAチャレンジクエスト受付可能フラグ更新
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag( rRecv.BEGINNER_CHALLENGE_NINA_FLAG );

		GVWndPlayerStatus.NotifyUpdate();
		
		OpenLotteryProdcut(
			rRecv.LOT_TYPE,
			rRecv.LOT_CARD_ID,
			rRecv.LOT_PARTS_KIND, 
			rRecv.LOT_NEW_FLAG, 
			rRecv.LOT_UR_FLAG,
			true);
		
		return true;
	}

	/** 艦艇プロトコル処理 */
	protected bool CB_PARTS_LOT_F( E_PROTO _proto, object _param )
	{
		// サーバ側からはエラー通知を受け取る
		S_RECV_PARTS_LOTTERY_DATA rRecv = _param as S_RECV_PARTS_LOTTERY_DATA;
		// Same two cases as CB_CARD_LOT_F; only the cancel button label differs.
		if(rRecv.PROTO_RESULT == 6)	// 決済できなかった
		{
			// メッセージボックスを表示
			// 「司令官さま……司令部予算の方が +    と不足しています。
			// 開発資材に切り替えて有効に使いましょう
			{
				// 不足メッセージ
				string strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);

				// 切り替えボタンのメッセージ
				string strBtnChange = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001);
				// キャンセルボタンのメッセージ
				string strBtnCancel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_BTN_002);
				
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, strMes, strBtnChange, strBtnCancel, DefsCol.UI), CB_LOT_F_YES, CB_LOT_F_NO, false, true);
			}
		}
		else if (rRecv.PROTO_RESULT == (int)E_PROTO_RESULT.SCOUT_BEYOND)
		{

			int nLotID = rRecv.LOT_ID;
			S_FIX_LOT_MANAGE rFix = MgrGVFix.FindDataLotManage(nLotID);

			string strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_DSPN_WARNING_TIMEUP , rFix.NAME);
			WndParamYesNo rParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
			
			GVWndYesNo.Create(rParamYesNo, CB_LOT_ERR_MESSAGE, null, true, true);
		}

		return true;
	}

	/// <summary>
	/// Requests shop data; CB_SHOP_READY_S stores it and moves to the shop scene.
	/// </summary>
	protected void CB_LOT_F_YES(object _param)
	{
		// 装備項目へ飛ばす
		MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());
	}

	/** フッターお知らせ処理 */
	protected void CB_LOT_F_NO(object _param)
	{
		// 画面が表示されているなら
		if(MgrWnd.Find(ID_WND_CARD_LOTTERY_RESULT) != null)
		{
			// データが存在するか
			int nLotID = 0;
			if(rLotteryResultCS != null)
			{
				nLotID = rLotteryResultCS.LOT_ID;
                Debug.Log("nLotID:" + nLotID);
			}

			// 継続かクリックされたかどうか
			if (MgrGVPlayer.CAMPAIGN_LIST.IsChargeScout(nLotID) == false)
			{
				// モーダルを閉じて自分も閉じる
				MgrWnd.CloseModal(true);

				m_bInvalidate = true;

				Show();

				if (MgrGVQuest.GetActiveScenario() != null)
				{
					MgrGVQuest.MoveToScenario();
				}
			}
		}		
	}

	/** エラーメッセージボックスから元画面に戻す際の呼び出し */
	protected void CB_LOT_ERR_MESSAGE(object _param)
	{
		// Moves to the lottery scene from the error dialog.
		MgrScene.SetNext((int)E_SYS_SCENE.LOT);
	}

	/** 摂政ガチャを実行 */
	protected void CB_OFFICER_GACHA_YES(object _param)
	{
		// During the lottery tutorial the tutorial protocol is used instead of the normal card
		// lottery.
		S_FIX_SCOUT_MANAGE rFix = _param as S_FIX_SCOUT_MANAGE;
		if (TBL_TUTORIAL.IsLotteryTutorial())
		{
			ExecScoutTutorial(rFix);
		}
		else
		{
			ExecScout(rFix);
		}
	}

	/** 艦艇摂政ガチャを実行 */
	protected void CB_PARTS_GACHA_YES(object _param)
	{
		// Casts the dialog param back to the parts record and sends the parts lottery.
		S_FIX_LOT_MANAGE rFix = _param as S_FIX_LOT_MANAGE;
		ExecLot(rFix);
	}

	/** 摂政カード抽選実行時チュートリアル処理 */
	protected void ExecScoutTutorial(S_FIX_SCOUT_MANAGE rFix)
	{
		// Always LOT_TYPE 1; the reply arrives in CB_LOT_TUTORIAL_S.
		S_SEND_CARD_LOTTERY_TUTORIAL_DATA sJson = new S_SEND_CARD_LOTTERY_TUTORIAL_DATA();
		sJson.LOT_TYPE = 1;
		sJson.LOT_ID = (ushort)rFix.ID;
		
		m_nLotID = rFix.ID;
		
		MgrGVProtcol.Send( E_PROTO.CARD_LOTTERY_TUTORIAL, sJson );
	}

	/** プロトコル処理 */
	protected bool CB_LOT_TUTORIAL_S( E_PROTO _proto, object _param )
	{
		// Quests are refreshed and the reply stored before OpenLotteryProdcut; player status,
		// fleet, the full card list and items are refreshed after it.
		S_RECV_CARD_LOTTERY_TUTORIAL_DATA rRecv = _param as S_RECV_CARD_LOTTERY_TUTORIAL_DATA;
		
		if(rRecv.LOT_CARD_ID.Length == 0)
		{
			Debug.LogError("ガチャ結果が不正");
			return true;
		}

		// クエスト反映
		MgrGVPlayer.QUEST_LIST.Init( rRecv.GET_QUEST(), false );
		
		// 結果をとっておく
		m_objLastRecv = rRecv;
		
		OpenLotteryProdcut(
			rRecv.LOT_TYPE,
			rRecv.LOT_CARD_ID,
			rRecv.LOT_PARTS_KIND, 
			rRecv.LOT_NEW_FLAG, 
			rRecv.LOT_UR_FLAG,
			true);
		
		
		// プレイヤー情報反映
		MgrGVPlayer.STATUS.Init( rRecv.GET_PLAYER() );
		MgrGVPlayer.FLEET.Init( rRecv.GET_FLEET() );
		MgrGVPlayer.CARD_LIST.Init( rRecv.GET_CARD() );
		MgrGVPlayer.ITEM_LIST.Init( rRecv.GET_ITEM() );
		
		GVWndPlayerStatus.NotifyUpdate();

		return true;
	}

	/** 課金Shopのレディー通信がかえってきた */
	protected bool CB_SHOP_READY_S( E_PROTO _proto, object _param )
	{
		// Refreshes payment, jewels, items (cleared, then refilled), system, jewel shop, limited
		// items, campaigns and account before switching to the shop scene.
		S_RECV_SHOP_READY_DATA recv = _param as S_RECV_SHOP_READY_DATA;

		MgrGVPlayer.PAYMENT.Init( recv.LIMIT_FEE, recv.MONTH_FEE, recv.PORTAL_POINT, recv.SALE_ID, recv.JEWELPACK_REMAIN_DAYS, recv.JEWPACK_STATUS, recv.JEWPACK_TYPE );
		MgrGVPlayer.STATUS.SetJewel( recv.JEWEL_FREE, recv.JEWEL_PURCHASED );

		// ギフトアイテムデータを反映
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init( recv.ITEM_ID, recv.ITEM_NUM );

		MgrGVPlayer.SYSTEM.Init( recv.GET_SYSTEM() );
		MgrGVPlayer.PAYMENT.InitJewel( recv.GET_JEWEL_SHOP() );

		MgrGVPlayer.PAYMENT.InitLimitItem( recv.LIMIT_ITEM_LIST, recv.LIMIT_ITEM_COUNT );

		MgrGVPlayer.CAMPAIGN_LIST.Init( recv.GET_TOOLCAMPAIGN() );

		MgrGVPlayer.ACCOUNT.Init( recv.GET_ACCOUNT() );

		GVWndPlayerStatus.NotifyUpdate();

		// Shop画面へ
		MgrScene.SetNext((int)E_SYS_SCENE.SHOP);

		return true;
	}

	/** ガチャリトライ */
	protected bool CB_EXEC_RETRY_SCOUT(E_PROTO eProto, object rParam)
	{
		// A null or other-type param returns true with nothing changed. After storing and
		// refreshing, RETRY_TYPE 1 replays the presentation with demo cards and 2 opens the result
		// directly without delay; any other value opens nothing.
		S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA recv = rParam as S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA;
		if(recv == null)
			return true;
		
		// 結果をとっておく
		m_objLastRecv = recv;
		
		// プレイヤー情報反映
		MgrGVPlayer.STATUS.Init( recv.GET_PLAYER() );
		MgrGVPlayer.CARD_LIST.SetNum( recv.CARD_NUM );
		MgrGVPlayer.ITEM_LIST.Init( recv.GET_ITEM() );
		
		// 控えてたスカウト情報上書き
		MgrGVPlayer.PAYMENT.InitSale(
			recv.SCOUT_SALE,
			recv.SCOUT_SALE_PRICE,
			recv.LOT_SALE,
			recv.LOT_SALE_PRICE,
			recv.PRIVILEGE_SCOUT,
			recv.PRIVILEGE_SCOUT_PRICE
			);
		
		GVWndPlayerStatus.NotifyUpdate();
		
		// リトライタイプによって
		switch(recv.RETRY_TYPE)
		{
			case 1:	// リトライの場合は再度実施
				OpenLotteryProdcut(
					recv.LOT_TYPE,
					recv.LOT_CARD_ID,
					recv.LOT_PARTS_KIND, 
					recv.LOT_NEW_FLAG, 
					recv.LOT_UR_FLAG,
					true,
					recv.DEMO_CARD_ID);
				break;
				
			case 2:	// ダウンロードなどの場合は一発で表示
				OpenCardLotteryResult(
					recv.LOT_TYPE,
					recv.LOT_CARD_ID,
					recv.LOT_PARTS_KIND, 
					recv.LOT_NEW_FLAG, 
					recv.LOT_UR_FLAG,
					false);
				break;
		}

		return true;
	}
	
	/** ガチャリトライ */
	protected bool CB_EXEC_RETRY_LOT(E_PROTO eProto, object rParam)
	{
		// Both RETRY_TYPE values go through OpenLotteryProdcut, which sends parts types straight
		// to the result; the two values differ only in bDelay.
		S_RECV_EXEC_RETRY_PARTS_LOTTERY_DATA recv = rParam as S_RECV_EXEC_RETRY_PARTS_LOTTERY_DATA;
		if(recv == null)
			return true;
		
		// 結果をとっておく
		m_objLastRecv = recv;
		
		// プレイヤー情報反映
		MgrGVPlayer.STATUS.Init( recv.GET_PLAYER() );
		MgrGVPlayer.SHIP_BLUEPRINT_LIST.SetNum( recv.BLUEPRINTS_NUM );
		MgrGVPlayer.SHIP_PARTS_LIST.SetNum( recv.SHIP_PARTS_NUM );
		MgrGVPlayer.ITEM_LIST.Init( recv.GET_ITEM() );
		
		// 控えてたスカウト情報上書き
		int[] arPrivilege =  new int[]{ };
		int[] arPrivilegePrice = new int[]{ };
		MgrGVPlayer.PAYMENT.InitSale(
			recv.SCOUT_SALE,
			recv.SCOUT_SALE_PRICE,
			recv.LOT_SALE,
			recv.LOT_SALE_PRICE,
			arPrivilege,
			arPrivilegePrice
			);
		
		GVWndPlayerStatus.NotifyUpdate();
		
		// リトライタイプによって
		switch(recv.RETRY_TYPE)
		{
			case 1:	// リトライの場合は再度実施
				OpenLotteryProdcut(
					recv.LOT_TYPE,
					recv.LOT_CARD_ID,
					recv.LOT_PARTS_KIND, 
					recv.LOT_NEW_FLAG, 
					recv.LOT_UR_FLAG,
					true);
				break;
				
			case 2:	// ダウンロードなどの場合は一発で表示
				OpenLotteryProdcut(
					recv.LOT_TYPE,
					recv.LOT_CARD_ID,
					recv.LOT_PARTS_KIND, 
					recv.LOT_NEW_FLAG, 
					recv.LOT_UR_FLAG,
					false);
				break;
		}
		
		return true;
	}

	#endregion
}

/*
 * Shows a scout lot's draw odds in a modal window: a framed title with the lot's name, up to three
 * rarity icons with percentages, a scrolling grid of officers with each one's chance, and a close
 * button. OnCreate reads the lot ID from the S_RECV_SCOUT_PROB_DATA parameter and stops at once
 * unless it is positive; otherwise it looks up the lot's master record and branches. Charge scout
 * lots get two tabs, and switching tabs sets m_eMode and rebuilds the buttons, rarity row and
 * list. That is why those parts use fixed window IDs that are destroyed before each rebuild. Other
 * lots build the rarity row and list once, from the master probability table when the record names
 * one, else from the received data.
 */
using UnityEngine;
using System.Collections.Generic;


//====================================================================================
//====================================================================================
public class GVChildScoutChanceTable : WndBase
{
	//====================================================================================
	// 定義
	//====================================================================================
	
	public const int X_GLOBAL = 140;
	public const int Y_GLOBAL = 41;

	private int ID_BTN_CLOSE		= MgrWnd.GetNewWindowID();	// 閉じるボタン
	/// <summary>
	/// The list's fixed ID lets OnWheelScroll find the grid and lets the charge scout rebuild
	/// destroy the old one.
	/// </summary>
	private int ID_WND_LIST			= MgrWnd.GetNewWindowID();
	private int ID_BTN_NORMAL		= MgrWnd.GetNewWindowID();
	private int ID_BTN_CHANGED		= MgrWnd.GetNewWindowID();
	private int ID_TITLE_FRAME		= MgrWnd.GetNewWindowID();
	/// <summary>
	/// These fixed IDs for the three rarity icon and percentage slots are reused on every tab
	/// switch, so the previous ones can be found and destroyed.
	/// </summary>
	private int ID_SPR_RARE1		= MgrWnd.GetNewWindowID();
	private int ID_SPR_RARE2		= MgrWnd.GetNewWindowID();
	private int ID_SPR_RARE3		= MgrWnd.GetNewWindowID();
	private int ID_INF_RARE1		= MgrWnd.GetNewWindowID();
	private int ID_INF_RARE2		= MgrWnd.GetNewWindowID();
	private int ID_INF_RARE3		= MgrWnd.GetNewWindowID();
	
	private const int X_TABLE		= 24;
	private const int Y_TABLE		= 24;
	/// <summary>
	/// The charge scout frame is 36 pixels shorter (128 against 164), so the tab buttons at Y 160
	/// fit below it: 24 + 128 = 152.
	/// </summary>
	private const int W_TABLE		= 590;
	private const int H_TABLE		= 164;
	
	private const int X_LIST		= 24;
	private const int Y_LIST		= 201;
	
	private const int X_TABLE_CS	= 24;
	private const int Y_TABLE_CS	= 24;
	private const int W_TABLE_CS	= 590;
	private const int H_TABLE_CS	= 128;	// 仕官スカウトボタン分抜いた高さ
	
	private const int X_BUTTON_NORMAL	= 24;
	private const int W_BUTTON			= 244;
	private const int X_BUTTON_CHANGED	= 278;
	private const int Y_BUTTON			= 160;
	
	private const int X_LIST_CS		= 24;
	private const int Y_LIST_CS		= 235;
	
	/// <summary>
	/// The charge scout list shows one row fewer because it starts lower, at 235 instead of 201,
	/// below the tab buttons at 160.
	/// </summary>
	private const int LOT_LIST_ROW_COMMON	= 8;
	private const int LOT_LIST_ROW_CHANGED	= 7;
	private const int LOT_LIST_COL			= 1;	
	
	private int FONT_SIZE = MgrSystem.FS_W16;
	private int FONT_SIZE_CS = MgrSystem.FS_W14;
	
	/// <summary>
	/// This is the upper bound on rarity entries shown, and it sizes the arrays in all three
	/// probability-table builders.
	/// </summary>
	private int RARE_ICON_NUM = 3;
	
	private int m_nLotID;
	private S_FIX_SCOUT_MANAGE m_rLotManage;
	
	/// <summary>
	/// This holds the selected tab for charge scout lots; it starts at NORMAL and only the two tab
	/// callbacks change it.
	/// </summary>
	private E_MODE m_eMode = E_MODE.NORMAL;
	
	
	//========================================================================================
	// 初期処理
	//========================================================================================
	
	// コンストラクタ
	public GVChildScoutChanceTable() {}
	
	// Start
	public void Start()
	{
		base.Start();
	}
	
	// 更新処理
	public void Update()
	{
		base.Update();
	}
	
	// 生成時処理
	public override void OnCreate()
	{
		base.OnCreate();
		S_RECV_SCOUT_PROB_DATA param = GetParam<S_RECV_SCOUT_PROB_DATA>();
		
		// 募集ID (0:異常値)
		m_nLotID = param.LOT_ID;
		// A zero or negative ID returns before the close button is made or any command is
		// registered.
		if( m_nLotID > 0 ){
			// マスタ
			m_rLotManage = MgrGVFix.FindDataScoutManage(m_nLotID);
		}
		else {
			// 募集IDが異常値
			return;
		}
		
		// 仕官スカウトか
		bool isChargeScout = MgrGVPlayer.CAMPAIGN_LIST.IsChargeScout(m_nLotID);
		// Charge scout lots ignore PROBABILITY_ID. The title frame has to exist before
		// UpdateChargeScoutProbInfo runs, because the rarity row is placed inside it.
		if( isChargeScout ){
			// レアリティ確率テーブル(タイトルも含む)
			DispTitleForCharageScout();
			
			UpdateChargeScoutProbInfo();
			
		}
		else {
			// 通常スカウト
			
			// レアリティ確率テーブル
			if( m_rLotManage != null && m_rLotManage.PROBABILITY_ID != 0 ){
				// A nonzero PROBABILITY_ID in the master record selects the master table for both
				// the rarity row and the list; otherwise both come from the received data.
				MakeProbTableFromFix( m_rLotManage.PROBABILITY_ID );
			}
			else {
				MakeProbTable();
			}
		
			// LOT一覧
			if( m_rLotManage != null && m_rLotManage.PROBABILITY_ID != 0 ){
				MakeLotListFromFix( m_rLotManage.PROBABILITY_ID );
			}
			else {
				MakeLotList();
			}
		}
		
		// 閉じるボタン
		MakeCloseBtn();

		
		RegCommand(ID_BTN_CLOSE, 		new CmdTable(FUNC_BTN_CLOSE));
		RegCommand(ID_BTN_NORMAL, 		new CmdTable(FUNC_BTN_NORMAL));
		RegCommand(ID_BTN_CHANGED, 		new CmdTable(FUNC_BTN_CHANGED));
	}
	
	// 幅取得
	public static int CalcWidth()
	{
		return 670;
	}
	
	// 高さ取得
	public static int CalcHeight()
	{
		// The window has a fixed size of 670 by 544, whatever the lot.
		return 544;
	}
	
	//ホイールスクロール処理
	public override void OnWheelScroll( float fDelta )
	{
		// When the officer grid exists, wheel input goes to it so the list scrolls; otherwise the
		// base window handles it.
		GVChildGridOfficer child = MgrWnd.Find<GVChildGridOfficer>(ID_WND_LIST);
		if( child != null ){
			child.OnWheelScroll(fDelta);
		}
		else{
			base.OnWheelScroll(fDelta);
		}
	}
	
	// レアリティ確率テーブル
	protected void MakeProbTable()
	{
		// フレームウィンドウ追加
		string strPath = MgrWnd.Inst.PATH_FRAME_CHILD;
		InfoWnd IW = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, strPath, X_TABLE, Y_TABLE, W_TABLE, H_TABLE, this);
		WndBase Window = MgrWnd.CreateWindow<WndBase>(IW);
		
		string strText = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_WARNING_001, m_rLotManage.NAME);
		InfoWndLbl AtLbl = new InfoWndLbl(strText,
			DefsCol.UI,
			15, //left
			10, //top
			FONT_SIZE, Window);
		WndLbl.CreateFunc(AtLbl);
		

		int nIconW = 43;
		int nIconH = 23;
		
		S_RECV_SCOUT_PROB_DATA param = GetParam<S_RECV_SCOUT_PROB_DATA>();
		S_UT_SCOUT_PROB probTable = param.GET_SCOUT_PROB();
		
		// 確率
		int numValid = 0;
		// numValid counts the ranks actually shown and is the only valid length of these arrays;
		// the remaining slots stay null.
		float[] nAvailableProb = new float[RARE_ICON_NUM];
		IWIconSpr[] rareIcon = new IWIconSpr[RARE_ICON_NUM];
		InfoWndLbl[] probLbl = new InfoWndLbl[RARE_ICON_NUM];
		// Walks ranks from S_ULTRARARE down to 1, skipping zero-probability ranks, and keeps at most
		// RARE_ICON_NUM entries.
		for( int iRank=(int)E_OFFICER_RANK.S_ULTRARARE ; iRank>0 ; iRank-- ){
			// TOTAL_PROB is read in hundredths of a percent, so 1250 becomes 12.50%.
			int nRankProb = probTable.TOTAL_PROB[iRank];
			
			if( nRankProb > 0 ){
				nAvailableProb[numValid] = (float)nRankProb / 100f;
				
				rareIcon[numValid] = new IWIconSpr( 305+iRank, 0, 0, nIconW, nIconH, Window );
				string text = nAvailableProb[numValid].ToString("F2")+"%";
				probLbl[numValid] = new InfoWndLbl(text, DefsCol.UI, FONT_SIZE, Window );
				
				++ numValid;
				// Stopping at three entries keeps the arrays, sized by RARE_ICON_NUM, from
				// overflowing.
				if( numValid >= RARE_ICON_NUM ){
					break;
				}
			}
		}
		
		// 表示
		{
			// レアリティ確率
			int nOffset = 5;
			int nSpace = 65;
			// The rarity row replaces m_Sizer and is placed at Y_TABLE+112 = 136. Each entry is an
			// icon, a 5-pixel gap, a label and a 65-pixel gap.
			m_Sizer = new WndSizer();
			m_Sizer.BeginHorizontal();
			for ( int i = 0 ; i < numValid ; ++ i ) {
				m_Sizer.Insert(WndSprite.CreateFunc, rareIcon[i]);
				m_Sizer.InsertHBlank(nOffset);
				m_Sizer.Insert(WndLbl.CreateFunc, probLbl[i]);
				m_Sizer.InsertHBlank(nSpace);
			}
			m_Sizer.EndHorizontal();
			
			m_Sizer.Create(15, Y_TABLE+112);
		}
	}
	
	// レアリティ確率テーブル
	protected void MakeProbTableFromFix( int nFixTableID )
	{
		// フレームウィンドウ追加
		string strPath = MgrWnd.Inst.PATH_FRAME_CHILD;
		InfoWnd IW = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, strPath, X_TABLE, Y_TABLE, W_TABLE, H_TABLE, this);
		WndBase Window = MgrWnd.CreateWindow<WndBase>(IW);
		
		string strText = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_WARNING_001, m_rLotManage.NAME);
		InfoWndLbl AtLbl = new InfoWndLbl(strText,
			DefsCol.UI,
			15, //left
			10, //top
			FONT_SIZE, Window);
		WndLbl.CreateFunc(AtLbl);

		int nIconW = 43;
		int nIconH = 23;
		
		S_FIX_SCOUT_PROBABILITY fixscout = MgrGVFix.FindDataScoutProbability( nFixTableID );
		// Without the master probability table, the title is already shown but no rarity row is
		// built.
		if( fixscout == null ){
			return;
		}
		
		// 確率
		int numValid = 0;
		float[] nAvailableProb = new float[RARE_ICON_NUM];
		IWIconSpr[] rareIcon = new IWIconSpr[RARE_ICON_NUM];
		InfoWndLbl[] probLbl = new InfoWndLbl[RARE_ICON_NUM];
		for( int iRank=(int)E_OFFICER_RANK.S_ULTRARARE ; iRank>0 ; iRank-- ){
			int nRankProb = fixscout.GetProb(iRank);

			if( nRankProb > 0 ){
				// The raw value is stored here and divided by 100 only for the text, so GetProb
				// 500 shows 5.00%, the same scale MakeProbTable displays.
				nAvailableProb[numValid] = (float)nRankProb;

				rareIcon[numValid] = new IWIconSpr( 305+iRank-1, 0, 0, nIconW, nIconH, Window );
				string text = ((float)nAvailableProb[numValid] / 100f).ToString("F2")+"%";
				probLbl[numValid] = new InfoWndLbl(text, DefsCol.UI, FONT_SIZE, Window );
				
				++ numValid;
				if( numValid >= RARE_ICON_NUM ){
					break;
				}
			}
		}
		
		// 表示
		{
			// レアリティ確率
			int nOffset = 5;
			int nSpace = 65;
			m_Sizer = new WndSizer();
			m_Sizer.BeginHorizontal();
			for ( int i = 0 ; i < numValid ; ++ i ) {
				m_Sizer.Insert(WndSprite.CreateFunc, rareIcon[i]);
				m_Sizer.InsertHBlank(nOffset);
				m_Sizer.Insert(WndLbl.CreateFunc, probLbl[i]);
				m_Sizer.InsertHBlank(nSpace);
			}
			m_Sizer.EndHorizontal();
			
			m_Sizer.Create(15, Y_TABLE+112);
		}
	}
	
	
	// LOT一覧
	protected void MakeLotList()
	{
		int nItemGridX 	= LOT_LIST_COL;
		int nItemGridY 	= LOT_LIST_ROW_COMMON;
		int nMaxValue	= 65536;
		List<GVSPItemOfficer> listItem 	= new List<GVSPItemOfficer>();
		
		S_RECV_SCOUT_PROB_DATA param = GetParam<S_RECV_SCOUT_PROB_DATA>();
		S_UT_SCOUT_PROB probTable = param.GET_SCOUT_PROB();

		for( int i = 0 ; i < probTable.ID.Length ; i++ ){
			// 情報生成
			GVSPItemOfficer item = new GVSPItemOfficer(nMaxValue);
			// Each officer's chance is its PROB share of MAX_PROB as a percentage; for example,
			// PROB 25 out of MAX_PROB 10000 gives 0.25.
			float prob = 100.0f * (float)probTable.PROB[i] / (float)probTable.MAX_PROB;
			item.SetScoutData( probTable.ID[i], 1, false, prob, probTable.SKILL_POINT[i], param.LOT_ID );
			listItem.Add( item );
		}
		// nItemGridY sets the visible rows and listItem.Count the total; the fixed ID_WND_LIST is
		// what OnWheelScroll searches for.
		GVSPGridOfficer param_list = new GVSPGridOfficer(LOT_LIST_COL, LOT_LIST_COL, nItemGridY, listItem.Count, nMaxValue, listItem, m_nLotID);
		MgrWnd.CreateWindow<GVChildGridOfficer>(new InfoWnd(ID_WND_LIST, X_LIST, Y_LIST,
			GVChildGridOfficer.CalcWidth(nItemGridX,nItemGridY,listItem.Count,nMaxValue),
			GVChildGridOfficer.CalcHeight(nItemGridY,nItemGridX,nItemGridX,nMaxValue),
			this){ PARAM = param_list });
	}
	
	// LOT一覧
	protected void MakeLotListFromFix( int nFixTableID )
	{
		int nItemGridX 	= LOT_LIST_COL;
		int nItemGridY 	= LOT_LIST_ROW_COMMON;
		int nMaxValue	= 65536;
		List<GVSPItemOfficer> listItem 	= new List<GVSPItemOfficer>();
		
		S_FIX_SCOUT_PROBABILITY probTable = MgrGVFix.FindDataScoutProbability( nFixTableID );
		if( probTable == null ){
			return;
		}

		// スカウトIDからレアリティを取得する。
		S_FIX_ARRAY_CARD	AC = MgrGVFix.GetArrayCard();
		// Card data supplies the per-rank counts, so without it, or without the table, no list is
		// made.
		if( AC == null ){
			return;
		}

		S_RECV_SCOUT_PROB_DATA param = GetParam<S_RECV_SCOUT_PROB_DATA>();
		S_UT_SCOUT_PROB scoutProbList = param.GET_SCOUT_PROB();
		
		for( int i = 0 ; i < scoutProbList.ID.Length ; i++ ){
			// 情報生成
			GVSPItemOfficer item = new GVSPItemOfficer(nMaxValue);

			// The rank's master probability is divided by the count AC returns for this lot and
			// rank, then by 100. For example, 300 over 4 gives 75, which becomes 0.75.
			int count = AC.GetSPScoutCount( m_rLotManage, scoutProbList.RANK[i] );
			float prob = ((float)probTable.GetProb(scoutProbList.RANK[i])/(float)count) / 100f;

			item.SetScoutData( scoutProbList.ID[i], 1, false, prob, scoutProbList.SKILL_POINT[i], param.LOT_ID );
			listItem.Add( item );
		}
		GVSPGridOfficer param_list = new GVSPGridOfficer(LOT_LIST_COL, LOT_LIST_COL, nItemGridY, listItem.Count, nMaxValue, listItem, m_nLotID);
		MgrWnd.CreateWindow<GVChildGridOfficer>(new InfoWnd(ID_WND_LIST, X_LIST, Y_LIST,
			GVChildGridOfficer.CalcWidth(nItemGridX,nItemGridY,listItem.Count,nMaxValue),
			GVChildGridOfficer.CalcHeight(nItemGridY,nItemGridX,nItemGridX,nMaxValue),
			this){ PARAM = param_list });
	}
	
	
	// 仕官スカウト: 確率情報
	protected void UpdateChargeScoutProbInfo()
	{
		// 通常スカウト | 仕官募集スカウト
		UpdateChargeScoutButton();
		
		// レアリティ確率テーブル
		MakeProbTableForChargeScout();
		
		// LOT一覧
		MakeLotListForChargeScout();
	}
	
	/// <summary>
	/// Creates the title frame under the fixed ID_TITLE_FRAME, which MakeProbTableForChargeScout
	/// later looks up as the parent for its rarity icons. It is built once in OnCreate, not on tab
	/// switches.
	/// </summary>
	protected void DispTitleForCharageScout()
	{
		// フレームウィンドウ追加
		string strPath = MgrWnd.Inst.PATH_FRAME_CHILD;
		InfoWnd IW = new InfoWnd(ID_TITLE_FRAME, MgrWnd.Inst.ATLAS, strPath, X_TABLE_CS, Y_TABLE_CS, W_TABLE_CS, H_TABLE_CS, this);
		WndBase Window = MgrWnd.CreateWindow<WndBase>(IW);
		
		string strText = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_WARNING_001, m_rLotManage.NAME);
		InfoWndLbl AtLbl = new InfoWndLbl(strText,
			DefsCol.UI,
			15, //left
			12, //top
			FONT_SIZE_CS, Window);
		WndLbl.CreateFunc(AtLbl);
	}
	
	// 仕官スカウトボタン
	protected void UpdateChargeScoutButton()
	{
		// 常設スカウト
		MgrWnd.FindDestroy(ID_BTN_NORMAL); // 更新時にIDが被るので、先に削除する。
		string strText = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CHARGESCOUT_BEFORE_PERCENTAGE);
		InfoWnd btn_info = new InfoWnd(ID_BTN_NORMAL, X_BUTTON_NORMAL, Y_BUTTON, 0, 0, this);
		GVWPComBtn btn_param = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, strText);
		btn_param.SetSize(W_BUTTON, 40);
		btn_info.PARAM = btn_param;
		GVWndComBtn btn = GVWndComBtn.CreateFunc(btn_info);
		// The tab matching m_eMode is drawn selected and the other one normal, so each rebuild
		// reflects the current tab.
		if( m_eMode == E_MODE.NORMAL ){
        	btn.SetSelected();
        }else{
        	btn.SetNormal();
        }
		
		// 仕官募集スカウト
		string strTriChance = string.Empty;
		S_FIX_ARRAY_SCOUT_SPECIAL scoutSpecialArray = MgrGVFix.GetArrayScoutSpecial();
		// If the special scout array is missing, the second tab's text stays empty.
		if( scoutSpecialArray != null ){
			UnityEngine.Debug.Log(scoutSpecialArray.GetMaxRarityStr( m_rLotManage.OPTION_KIND, m_rLotManage.OPTION_ID ));
			strTriChance = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CHARGESCOUT_AFTER_PERCENTAGE, scoutSpecialArray.GetMaxRarityStr( m_rLotManage.OPTION_KIND, m_rLotManage.OPTION_ID ) );
		}
		MgrWnd.FindDestroy(ID_BTN_CHANGED); // 更新時にIDが被るので、先に削除する。
		InfoWnd btn_info_1 = new InfoWnd(ID_BTN_CHANGED, X_BUTTON_CHANGED, Y_BUTTON, 0, 0, this);
		GVWPComBtn btn_param_1 = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, strTriChance);
		btn_param_1.SetSize(W_BUTTON, 40);
		btn_info_1.PARAM = btn_param_1;
		GVWndComBtn btn_1 = GVWndComBtn.CreateFunc(btn_info_1);
		if( m_eMode == E_MODE.CHANGED ){
        	btn_1.SetSelected();
        }else{
        	btn_1.SetNormal();
        }
	}
	
	// 仕官スカウト: レアリティ確率テーブル
	protected void MakeProbTableForChargeScout()
	{
		int nIconW = 43;
		int nIconH = 23;
		
		S_RECV_SCOUT_PROB_DATA param = GetParam<S_RECV_SCOUT_PROB_DATA>();
		S_UT_SCOUT_PROB probTable = param.GET_SCOUT_PROB();
		S_UT_CHANGED_SCOUT_PROB changedProbTable = param.GET_CHANGED_SCOUT_PROB();

		// 確率
		int numValid = 0;
		float[] fValidProb = new float[RARE_ICON_NUM];
		IWIconSpr[] rareIcon = new IWIconSpr[RARE_ICON_NUM];
		InfoWndLbl[] probLbl = new InfoWndLbl[RARE_ICON_NUM];
		int nKeyRareIcon=0, nKeyPercent=0;
		// The icons and labels are parented to the title frame, not to this window, so they sit
		// inside it.
		WndBase TitleWnd = MgrWnd.Find(ID_TITLE_FRAME);
		
		// 更新時にIDが被るので、先に削除する。
		MgrWnd.FindDestroy(ID_SPR_RARE1);
		MgrWnd.FindDestroy(ID_INF_RARE1);
		MgrWnd.FindDestroy(ID_SPR_RARE2);
		MgrWnd.FindDestroy(ID_INF_RARE2);
		MgrWnd.FindDestroy(ID_SPR_RARE3);
		MgrWnd.FindDestroy(ID_INF_RARE3);
		
		for( int iRank=(int)E_OFFICER_RANK.S_ULTRARARE ; iRank>0 ; iRank-- ){
			// Slot IDs follow how many entries are already filled, so the first rank shown always
			// takes the RARE1 IDs, whatever its rank.
			if( numValid == 0 ){
				nKeyRareIcon = ID_SPR_RARE1;
				nKeyPercent = ID_INF_RARE1;
			} else if( numValid == 1 ){
				nKeyRareIcon = ID_SPR_RARE2;
				nKeyPercent = ID_INF_RARE2;
			} else if( numValid == 2 ){
				nKeyRareIcon = ID_SPR_RARE3;
				nKeyPercent = ID_INF_RARE3;
			}
			
			int nRankProb = probTable.TOTAL_PROB[iRank];
			
			// The changed tab reads the same rank from the changed table instead. A rank at 0
			// there is skipped, so the row can hold fewer entries.
			if( m_eMode == E_MODE.CHANGED ){
				nRankProb = changedProbTable.TOTAL_PROB[iRank];
			}

			if( nRankProb > 0 ){
				fValidProb[numValid] = (float)nRankProb / 100f;
				
				rareIcon[numValid] = new IWIconSpr( nKeyRareIcon, 305+iRank, 0, 0, nIconW, nIconH, TitleWnd );
				probLbl[numValid] = new InfoWndLbl(nKeyPercent, fValidProb[numValid].ToString("F2")+"%", DefsCol.UI, FONT_SIZE, TitleWnd );
				
				++ numValid;
				if( numValid >= RARE_ICON_NUM ){
					break;
				}
			}
		}
		
		{
			// レアリティ確率
			{
				int nOffset = 5;
				int nSpace = 65;
				m_Sizer = new WndSizer();
				m_Sizer.BeginHorizontal();
				for ( int i = 0 ; i < numValid ; ++ i ) {
					m_Sizer.Insert(WndSprite.CreateFunc, rareIcon[i]);
					m_Sizer.InsertHBlank(nOffset);
					m_Sizer.Insert(WndLbl.CreateFunc, probLbl[i]);
					m_Sizer.InsertHBlank(nSpace);
				}
				m_Sizer.EndHorizontal();
				
				m_Sizer.Create(15, 182);
			}
		}
	}
	
	// 仕官スカウト: LOT一覧
	protected void MakeLotListForChargeScout()
	{
		int nItemGridX 	= LOT_LIST_COL;
		int nItemGridY 	= LOT_LIST_ROW_CHANGED;
		int nMaxValue	= 65536;
		List<GVSPItemOfficer> listItem 	= new List<GVSPItemOfficer>();
		
		S_RECV_SCOUT_PROB_DATA param = GetParam<S_RECV_SCOUT_PROB_DATA>();
		S_UT_SCOUT_PROB probTable = param.GET_SCOUT_PROB();
		S_UT_CHANGED_SCOUT_PROB changedProbTable = param.GET_CHANGED_SCOUT_PROB();
		
		// 常設
		if( m_eMode == E_MODE.NORMAL ){
			
			// The normal tab lists every officer, including those with a zero chance.
			for( int i = 0 ; i < probTable.ID.Length ; i++ ){
				// 情報生成
				GVSPItemOfficer item = new GVSPItemOfficer(nMaxValue);
				float prob = 100.0f * (float)probTable.PROB[i] / (float)probTable.MAX_PROB;
				item.SetScoutData( probTable.ID[i], 1, false, prob, probTable.SKILL_POINT[i], param.LOT_ID );
				listItem.Add( item );
			}
				
		}else if( m_eMode == E_MODE.CHANGED ){	// 仕官募集
			
			for( int i = 0 ; i < probTable.ID.Length ; i++ ){
				// 情報生成
				GVSPItemOfficer item = new GVSPItemOfficer(nMaxValue);
				float prob = 100.0f * (float)changedProbTable.PROB[i] / (float)changedProbTable.MAX_PROB;
				item.SetScoutData( changedProbTable.ID[i], 1, false, prob, changedProbTable.SKILL_POINT[i], param.LOT_ID );
				// Officers at 0% are left out of the changed list, so its count can be smaller
				// than the normal one.
				if( prob > 0.0f ){
					listItem.Add( item );
				}
			}
			
		}

		// 再生成する前に削除する。
		MgrWnd.FindDestroy(ID_WND_LIST);
		GVSPGridOfficer param_list = new GVSPGridOfficer(LOT_LIST_COL, LOT_LIST_COL, nItemGridY, listItem.Count, nMaxValue, listItem);
		MgrWnd.CreateWindow<GVChildGridOfficer>(new InfoWnd(ID_WND_LIST, X_LIST_CS, Y_LIST_CS,
			GVChildGridOfficer.CalcWidth(nItemGridX,nItemGridY,listItem.Count,nMaxValue),
			GVChildGridOfficer.CalcHeight(nItemGridY,nItemGridX,nItemGridX,nMaxValue),
			this){ PARAM = param_list });
	}
	
	// 閉じるボタン
	protected void MakeCloseBtn()
	{
		int nBtnW = 57;
		int nBtnH = 60;
		// The button is centred on the window's top-left corner: at 57 by 60 it starts at (-28,
		// -30), since integer division drops the half pixel.
		int nBtnX = 0 - nBtnW/2;
		int nBtnY = 0 - nBtnH/2;
		MgrWnd.CreateBtn(new IWBtnBtnR(ID_BTN_CLOSE, 21, nBtnX, nBtnY, nBtnW, nBtnH, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});
	}


	//========================================================================================
	// コールバック
	//========================================================================================
	
	// 閉じる
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		// Type 0 closes the modal; any other type returns false as unhandled.
		if (_type == 0){
			MgrWnd.CloseModal(true);
			return true;
		}
		return false;
	}
	
	// 常設タブ
	protected bool FUNC_BTN_NORMAL(int _type, object _param)
	{
		if (_type == 0){
			m_eMode = E_MODE.NORMAL;
			// Switching tab marks the window for redraw and rebuilds the buttons, rarity row and
			// list for the new mode; pressing the tab already selected still rebuilds them.
			m_bInvalidate = true;
			
			UpdateChargeScoutProbInfo();
			
			return true;
		}
		return false;
	}
	
	// 仕官タブ
	protected bool FUNC_BTN_CHANGED(int _type, object _param)
	{
		if (_type == 0){
			m_eMode = E_MODE.CHANGED;
			// This is the same rebuild as the normal tab, with m_eMode set to CHANGED, which
			// switches both the rarity row and the list to the changed tables.
			m_bInvalidate = true;
			
			UpdateChargeScoutProbInfo();
			
			return true;
		}
		return false;
	}
	
	
	
	//==============================================================
	// 定義
	//==============================================================
	//------------------------------------------
	//スカウト仕官募集テーブルのモード
	public enum E_MODE : int{
		INVALID = 0,
		NORMAL = 1,		//通常のスカウトモード(常設武将表示)
		CHANGED = 2,	//仕官募集モード(↑とは違うので新しく定義)
	}
}

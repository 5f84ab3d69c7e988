/*
 * Runs the quest list window. On creation it copies the offered quest IDs, then builds a list
 * child and an info child for the selected row. The list shows reportable accepted quests first,
 * then offered quests, padded with disabled placeholders up to five rows. Commands from the
 * children reach RegCommand handlers: a list click rebuilds the info pane, and the report, accept
 * and cancel buttons open yes/no dialogs whose callbacks go to MgrGVQuest or the bar chat. After a
 * report, ReportQuest and NotifyExp queue result effects in m_arFlash. FUNC_WND_PRODUCT then plays
 * one effect per PRODUCT_END, followed by the competition point result, the season CP notice and
 * the treasure map messages, and finally sets m_bInvalidate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// クエスト一覧ウィンドウ.
/// </summary>
public class GVWndQuestList : WndBase
{
	//! チャットメニューのID.
	public enum E_REQ
	{
		/// <summary>
		/// FUNC_CHAT_CALLBACK casts the chat menu id straight to this enum, so menu id 0 is the
		/// report request.
		/// </summary>
		REQ_REPORT = 0,							//!< クエスト報告(報告ダイアログから).
	}

	const int X_WINDOW	= 6;
	/// <summary>
	/// X_LIST is also this window's ID: Create passes it as the InfoWnd ID, and the treasure map
	/// handlers call MgrWnd.Find(X_LIST) to hide or show this window.
	/// </summary>
	const int X_LIST	= X_WINDOW + 11;
	const int X_INFO	= 489;	// X_LIST + 472

	const int Y_WINDOW	= 114;
	const int Y_LIST	= 18;	// Y_WINDOW + 16 // ボタンはここから.
	const int Y_INFO	= 18;

    /// <summary>
    /// Each instance gets a fresh ID from MgrWnd when its fields are initialised, as do the child
    /// IDs below.
    /// </summary>
    int ID_WND_COMPETITION_POINT_RESULT = MgrWnd.GetNewWindowID();

	/// <summary>
	/// The quest list always has at least this many rows; MakeContents fills the missing rows with
	/// disabled ID-0 items.
	/// </summary>
	const int NUM_QUEST	= 5;

	// サブウィンドウ一覧↓
	int ID_CHILD_QUEST_LIST		= MgrWnd.GetNewWindowID();
	int ID_CHILD_QUEST_INFO		= MgrWnd.GetNewWindowID();

	int ID_ERR_STRING			= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Offered quest IDs. OnCreate appends them from the window parameter, ReportQuest replaces
	/// them, and MakeContents reads them.
	/// </summary>
	List<int> m_arIDList			= new List<int>();
	/// <summary>
	/// Quest ID handed to the treasure map messages that FUNC_WND_PRODUCT shows after the result
	/// effects.
	/// </summary>
	public int m_nQuestID			= 0;

	/// <summary>
	/// Set by MakeContents when at least one reportable, listed quest exists; it picks the footer
	/// guide message.
	/// </summary>
	bool	m_bExistComplete	= false;
	/// <summary>
	/// Set by the yes callbacks; FUNC_CHAT_CALLBACK reads it to know which quest to report.
	/// </summary>
	int		m_nSelectQuestID	= 0;
	/// <summary>
	/// Checked only after every queued effect has played. The get-map message wins over the
	/// organize dialog, and each flag is cleared once used.
	/// </summary>
	public bool	m_bDispGetTreasureMap	= false;
	public bool	m_bDispOrganizeTreasureMap = false;

	public int		m_nTreasureMapID		= 0;
	/// <summary>
	/// Chart looked up to find the terrain name used in the treasure map messages.
	/// </summary>
	public int		m_nTreasureMapChartID	= 0;

	/// <summary>
	/// Passed into GVWPTreasureMap when DispDepositMapList opens the map window in ORGANIZE mode.
	/// </summary>
	GVWPTreasureMapDetail m_rTreasureMapParam = null;

	/// <summary>
	/// Count of unexpired CHALLENGE quests in DAILY_COMPLETE state, taken in MakeContents;
	/// FUNC_QUEST_REPORT_YES uses it to pick the daily clear message.
	/// </summary>
	int m_nDailyClearCnt = 0;

	/// <summary>
	/// Every product effect window ID. Each is routed to FUNC_WND_PRODUCT and scanned there on
	/// PRODUCT_END.
	/// </summary>
	List<E_USER_CTRL> m_arFlashAll	= new List<E_USER_CTRL>();
	/// <summary>
	/// Pending effects, played in the order they were queued: a chart reward from ReportQuest and a
	/// level-up from NotifyExp.
	/// </summary>
	Queue<E_USER_CTRL> m_arFlash	= new Queue<E_USER_CTRL>();

    /// <summary>
    /// Competition point data from the last report. After the queue empties, a result window is
    /// shown if BASE &gt; 0.
    /// </summary>
    protected S_UT_COMPETITION_POINT m_rCompetitionPointInfo = null;

    /// <summary>
    /// Set to 1 when the report carries a season CP flag; FUNC_WND_PRODUCT resets it after showing
    /// the item notice.
    /// </summary>
    int m_nSeasonCPFlag = 0;

	// ====================================================================
	/// <summary>
	/// 初期化.
	/// </summary>
	public void Start()
	{
		base.Start();
	}
	
	// ====================================================================
	/// <summary>
	/// 更新.
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	//! 作成時に呼ばれる.
	public override void OnCreate()
	{
		// 表示する内容を作る.
		S_RECV_REQUEST_READY_DATA rParam = GetParam<S_RECV_REQUEST_READY_DATA>();

		// 取得できなかったら終わり.
		if (rParam == null) {
			// Without a parameter, no IDs are copied and no command handlers are registered.
			base.OnCreate();
			return;
		}

		// IDのセット.
		for (int i = 0; i < rParam.ID.Length; ++i)
		{
			m_arIDList.Add(rParam.ID[i]);
		}

		// The children are built from m_arIDList, so the IDs must be copied first.
		MakeContents();

		RegCommand(ID_CHILD_QUEST_LIST,	FUNC_CHILD_QUEST_LIST);
		RegCommand(ID_CHILD_QUEST_INFO,	FUNC_CHILD_QUEST_INFO);

		// The treasure map window opened by DispDepositMapList reports close and abort through
		// this handler.
		RegCommand((int)E_USER_CTRL.WND_TREASURE_MAP, FUNC_ORGANIZE_TREASURE_MAP_WINDOW);

		m_arFlashAll.Add(E_USER_CTRL.PRODUCT_COMPLETE);
		m_arFlashAll.Add(E_USER_CTRL.PRODUCT_LVUP);
		m_arFlashAll.Add(E_USER_CTRL.PRODUCT_CHART_GET);
		for (int i = 0; i < m_arFlashAll.Count; ++i) {
			// All three effect IDs share one handler, including PRODUCT_COMPLETE, which
			// ReportQuest creates directly.
			RegCommand((int)m_arFlashAll[i], FUNC_WND_PRODUCT);
		}

		base.OnCreate();
	}

	public override void Rebuild()
	{
		// Destroys and recreates the list and info children from the current player quest state.
		MakeContents();
		
		base.Rebuild();
	}

	//! ウィンドウ全体の幅を計算して返します.
	public static int CalcWidth()
	{
		return 951;
	}

	//! ウィンドウ全体の高さを計算して返します.
	public static int CalcHeight()
	{
		return 460;
	}

	//! 生成.
	public static GVWndQuestList Create(S_RECV_REQUEST_READY_DATA rData, WndBase wndParent, InfoWnd.E_OPEN_ANIME eAnime = InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA)
	{
		int nWidth		= CalcWidth();
		int nHeight		= CalcHeight();

		// The first argument is the window ID, so this window is registered under X_LIST; X_WINDOW
		// and Y_WINDOW are its position.
		InfoWnd wnd	= new InfoWnd(X_LIST, X_WINDOW, Y_WINDOW, nWidth, nHeight, wndParent);
		wnd.PARAM	= rData;
		wnd.ANIME_TYPE = eAnime;
		return (MgrWnd.CreateWindow<GVWndQuestList>(wnd));
	}

	// --------------------------------------------------------------------
	public void FUNC_CHAT_CALLBACK(E_CHAT_TYPE _chat, int _menu_id)
	{
		// _menu_idを分解してどの箇所がよばれたかを調べる.
		E_REQ eReq = (E_REQ)_menu_id;

		switch (eReq)
		{
		case E_REQ.REQ_REPORT: {									// クエスト報告
				// Sends the report for the quest stored by FUNC_QUEST_REPORT_YES.
				MgrGVQuest.Inst.QuestReport(m_nSelectQuestID, null, 0);
				break; }
		}
	}

	protected void FUNC_CONFIRM(object _param)
	{
		// Used as the callback of the season CP notice, so the window is invalidated once it is
		// confirmed.
		m_bInvalidate = true;
	}

	// --------------------------------------------------------------------
	/// <summary>
	/// クエスト報告.
	/// </summary>
	public bool ReportQuest(S_RECV_QUEST_REPORT_DATA rData)
	{
		// 報告しているクエストのデータと開いている情報が一致しているか.
		int	nQuestID = rData.ID;

		// The offered list is replaced even when the info pane does not match the reported quest.
		m_arIDList.Clear();
		for (int i = 0; i < rData.IDS.Length; ++i)
		{
			m_arIDList.Add(rData.IDS[i]);
		}

		// クエスト情報.
		GVChildInfoQuest info = MgrWnd.Find(ID_CHILD_QUEST_INFO) as GVChildInfoQuest;
		// Effects are queued only if the info pane is showing the reported quest. Otherwise the
		// method returns false and nothing below runs.
		if (info != null && (int)info.PARAM == nQuestID)		// 一つ前がquest_infoだったら
		{
			// 「次のクエスト」ボタンを出す.
			info.SetNextButton();

			// ウィンドウ全般.
			MgrWnd.LockDel();
			// One lock is released and one added around the result effects; FUNC_WND_PRODUCT
			// releases a lock for each effect window it finds on PRODUCT_END.
			MgrWnd.LockAdd();

			// プロダクト.
			int nWidth	= GVProductComplete.CalcWidth();
			int nHeight	= GVProductComplete.CalcHeight();
			// The completion result is always shown first; the level-up and chart items queued
			// into m_arFlash are then shown one per PRODUCT_END in FUNC_WND_PRODUCT.
			MgrWnd.CreateSubUI<GVProductComplete>(new InfoWnd((int)E_USER_CTRL.PRODUCT_COMPLETE, 0, 0, nWidth, nHeight, info)
			{
				PARAM_SUBUI	= new WndParamSubUIC(200, 0, nWidth, nHeight)
			}, 2);

            // COMPETITION_POINT
            m_rCompetitionPointInfo = rData.GET_COMPETITION_POINT();

            // Only raised here; cleared after the notice is shown.
            if (rData.SEASON_CP_FLAG > 0)
            {
                m_nSeasonCPFlag = 1;
			}

            // Flash系.
			S_FIX_QUEST rFixQuest = MgrGVFix.FindDataQuest(nQuestID);
			if (rFixQuest != null) {
				// A chart reward queues the chart effect. A level-up queued by NotifyExp plays
				// before or after it, depending on which method ran first.
				if (rFixQuest.REWARD_TYPE == (int)E_REWARD_TYPE.CHART)
				{ //海図獲得
					m_arFlash.Enqueue(E_USER_CTRL.PRODUCT_CHART_GET);
				}
				if( MgrGVQuest.Inst.IN_PB_FLAG )
				{
                    // If the quest manager's IN_PB_FLAG is set, a present window opens and the
                    // flag is cleared through InPBFlagOff.
                    GVWndPresentAdd.Create(true);// boolに意味はない
                    MgrGVQuest.Inst.InPBFlagOff();
				}
            }
			return true;
		}
		return false;
	}

	/// <summary>
	/// 経験値通知.
	/// </summary>
	/// <param name="rData"></param>
	public void NotifyExp(S_RECV_QUEST_REPORT_DATA rData)
	{
		// Index 0 is the value before the report and index 1 the value after.
		int nLevel			= rData.LOG_RESULT_LEVEL[0];
		int nLevelAfter		= rData.LOG_RESULT_LEVEL[1];
		int nExp			= rData.LOG_RESULT_EXP[0];
		int nExpAfter		= rData.LOG_RESULT_EXP[1];

		int nWater			= rData.LV_UP_WATER_NOW;
		int nWaterMax		= rData.LV_UP_WATER_MAX;
		int nFood			= rData.LV_UP_FOOD_NOW;
		int nFoodMax		= rData.LV_UP_FOOD_MAX;
		int nWaterRecover	= rData.LV_UP_WATER_TO_RECOVER;	// レベルアップによって回復した艦長の水気.
						
		// 獲得経験値通知.
		if (nExpAfter != nExp)
		{
			// The second argument is the gain. For example, exp going from 1200 to 1500 notifies a
			// gain of 300 with base 1200.
			GVWndExp.Notify(nLevel, nExpAfter - nExp, nExp);
		}

		// 艦長ステータス.
		MgrGVPlayer.STATUS.SetLevel(nLevelAfter, nExpAfter, 0);

		// レベルアップしていたら.
		if (nLevelAfter != nLevel)
		{
			// Water and food are updated only on a level change.
			MgrGVPlayer.STATUS.SetVital(nWater, nWaterMax, nWaterRecover);
			MgrGVPlayer.STATUS.SetFood(nFood, nFoodMax);
			// The level-up effect joins the queue played by FUNC_WND_PRODUCT.
			m_arFlash.Enqueue(E_USER_CTRL.PRODUCT_LVUP);

			GVWndPlayerStatus.NotifyUpdate();
		}
	}

	/// <summary>
	/// コンテンツを作る.
	/// </summary>
	public void MakeContents()
	{
		// 削除.
		MgrWnd.FindDestroy(ID_CHILD_QUEST_LIST);
		MgrWnd.FindDestroy(ID_CHILD_QUEST_INFO);

		// Old children are removed first so rebuilding does not stack duplicate windows.
		MgrWnd.FindDestroy(ID_ERR_STRING);

		// 内容物.
		InfoWnd	infoList = new InfoWnd(ID_CHILD_QUEST_LIST, X_LIST, Y_LIST,
			GVChildListQuest.CalcWidth(GVSPItemQuest.E_DISP_TYPE.QUEST), GVChildListQuest.CalcHeight(NUM_QUEST), this);
		List<GVSPItemQuest> arItem = new List<GVSPItemQuest>();

		// Server time is the cutoff reference for daily (CHALLENGE) quests.
		DateTime dtTime = MgrGVPlayer.SYSTEM.SERVER_TIME;
		m_bExistComplete	= false;
		m_nDailyClearCnt = 0;

		// 受諾中クエスト一覧に表示すべき受諾中クエストの追加.
		foreach (S_INFO_QUEST rInfo in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY)
		{
			// デイリー表示チェック
			if (rInfo.TYPE == E_QUEST_TYPE.CHALLENGE) {
				// DateTime.Parse throws on a date it cannot parse. The day rolls over at 08:59:59.
				// Accepted at 10:00 on day D, the cutoff is D+1 08:59:59; accepted at 07:00 on D,
				// it is D 08:59:59.
				DateTime date = System.DateTime.Parse(rInfo.DATE);
				DateTime dtThisDay = 
					new DateTime(date.Year, date.Month, date.Day, 8, 59, 59);
				
				dtThisDay = dtThisDay.AddDays(1);
				if (date.Hour < 9) {
					dtThisDay =
						new DateTime(date.Year, date.Month, date.Day, 8, 59, 59);
				}

				Debug.Log( "dtLastTime:" + dtThisDay + "dtTime:" + dtTime);
				// Expired daily quests are neither listed nor counted as daily clears.
				if (dtThisDay <= dtTime) {
					continue;
				}
			}
			// #26266 Lv上げクエストの「クエストなし」を非表示.
			if (rInfo.ID != 0 &&					// IDが0以外
				rInfo.PROC == E_QUEST_STEP.COMPLETE)	// 報告できる
			{
				// Key map quests are left out even when reportable, and they do not set
				// m_bExistComplete.
				if (rInfo.TYPE == E_QUEST_TYPE.KEYMAP ||rInfo.TYPE == E_QUEST_TYPE.KEYMAP_TRIAL) {
					continue;
				}
				GVSPItemQuest item = new GVSPItemQuest(
					rInfo,											// 受注中のクエスト情報.
					GVSPItemQuest.E_DISP_TYPE.QUEST	// クエスト受注時の定型文.
					);
				arItem.Add(item);

				m_bExistComplete	= true;
			}
			// デイリークリアカウント取得.
			if  (rInfo.TYPE == E_QUEST_TYPE.CHALLENGE &&
				 rInfo.ID != 0 &&
				 rInfo.PROC == E_QUEST_STEP.DAILY_COMPLETE) {
				// This counts quests that passed the expiry check above.
				m_nDailyClearCnt++;
			}
		}

		// Must run after the loop, since it reads m_bExistComplete.
		UpdateGuideMsg();

		// 受諾するクエスト情報.
		for (int i = 0; i < m_arIDList.Count; ++i)
		{
			// ここに表示してよいマスタデータを検索.
			S_FIX_QUEST rFix = MgrGVFix.FindDataQuest(m_arIDList[i]);

			// 取得できなかったらNULLが入っている.
			if (rFix == null)
			{
				// An offered ID with no master data is dropped without a placeholder.
				continue;
			}

			// 初心者クエストの場合は、受注中クエストにあるものは「なにもなし」にならないように制御
			if (rFix.TYPE != E_QUEST_TYPE.TRIAL && rFix.TYPE != E_QUEST_TYPE.LIMIT && MgrGVPlayer.QUEST_LIST.IsContractKind(rFix.TYPE))
			{
				// An offered quest is hidden if the player already holds a contract of the same
				// type, except for TRIAL and LIMIT types.
				continue;
			}

			// 登録.
			GVSPItemQuest item = new GVSPItemQuest(
				m_arIDList[i],																// クエストID.
				GVSPItemQuest.E_DISP_TYPE.QUEST	// クエスト受注時の定型文.
				);
			arItem.Add(item);
		}

		// 残りを「なにもなし」で埋める。
		for (int i = arItem.Count; i < NUM_QUEST; ++i)
		{
			// For example, 2 real items get 3 disabled ID-0 items. With 5 or more items nothing is
			// added.
			GVSPItemQuest item = new GVSPItemQuest(0, GVSPItemQuest.E_DISP_TYPE.QUEST);
			item.SetEnable(false);
			arItem.Add(item);
		}

		// 必要リストを作っておく.
		infoList.PARAM = new GVSPListQuest(NUM_QUEST, arItem.Count, arItem);

		GVChildListQuest infoQuestList;
		infoQuestList	= MgrWnd.CreateWindow<GVChildListQuest>(infoList);

		// 0 makes CreateQuestInfo select the first row.
		CreateQuestInfo(0);
	}

	/// <summary>
	/// クエスト情報.
	/// </summary>
	protected void CreateQuestInfo(int nQuestID)
	{
		MgrWnd.FindDestroy(ID_CHILD_QUEST_INFO);

		GVChildListQuest infoQuestList = MgrWnd.Find(ID_CHILD_QUEST_LIST) as GVChildListQuest;
		if (infoQuestList == null)
		{
			return;
		}

		// クエストID=0の場合は、最初の値をいれておく.
		int nDestID = nQuestID;
		// The first row may be a placeholder, so its ID can be 0.
		if (nQuestID == 0)
		{
			GVSelItemQuest item = infoQuestList.GetItem(0) as GVSelItemQuest;
			nDestID = item.GetQuestID();
		}
		// Marks the chosen row as selected in the list.
		infoQuestList.Check(nDestID);

		// クエスト情報..
		InfoWnd infoQuest = new InfoWnd(ID_CHILD_QUEST_INFO, X_INFO, Y_INFO, GVChildInfoQuest.CalcWidth(), GVChildInfoQuest.CalcHeight(), this);
		 
		// 引数に渡すデータは、クエスト明細のマスターデータ+状況(進行中か否か+進行中の場合の登録日時).
		S_FIX_QUEST rFixQuest		= MgrGVFix.FindDataQuest(nDestID);
		// Null when the quest is not accepted; the step then stays NONE and the time stays empty.
		S_INFO_QUEST rInfoQuest		= MgrGVPlayer.QUEST_LIST.Find(nDestID);

		E_QUEST_STEP eStep			= E_QUEST_STEP.NONE;
		string strTime				= string.Empty;
		if (rInfoQuest != null)
		{
			eStep		= rInfoQuest.PROC;
			strTime		= rInfoQuest.DATE;
		}

		infoQuest.PARAM				= new GVCPQuestInfo(
			rFixQuest,							// クエストマスターデータ(固定情報).
			eStep,		// 進行状況.
			GVCPQuestInfo.E_TYPE.ACCEPT,			// 受注.
			strTime,							// 情報ロード日時.
			null								// 詳細リストはここではデータを渡さない.
		);				

		GVChildInfoQuest wndQuestInfo;
		wndQuestInfo = MgrWnd.CreateWindow<GVChildInfoQuest>(infoQuest);

		if (wndQuestInfo != null)
		{
			// The info pane is given the quest ID it shows.
			wndQuestInfo.SetParam(nDestID);
		}
	}

	protected void UpdateGuideMsg()
	{
        GVWndFooter wndGuide = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		string strGuide	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUESTLIST_GUIDE_ONLY_TAKE);
		
		// 報告できるクエストが存在する場合、クエスト受注自粛.
		if (m_bExistComplete)
		{
			// With a reportable quest present, the guide switches to the report wording.
			strGuide	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUESTLIST_GUIDE_WITH_REPORT);
		}
		wndGuide.ChangeGuideMsg(strGuide);
	}

	/// <summary>
	/// バーを使用するクエストの場合はチャットのオーナーIDを返します.
	/// </summary>
	/// <returns>
	/// 各クエストバーの手配師
	/// </returns>
	protected int GetBarOwnerID( S_FIX_QUEST rFixQuest = null )
	{
		// まずはユーザー選択時の処理がわかるほうから先に処理をしておく.
		if( rFixQuest != null )
		{
			// #15428 デイリークエストは手配師をここから変える.
			if (rFixQuest.TYPE == E_QUEST_TYPE.CHALLENGE)
			{
				// Daily quests always use this fixed owner ID, whatever the port. Calls without a
				// quest skip this check.
				return 2001;
			}
		}

		// The region checks run in order and the first match wins. 2005 is returned when no port
		// is found or no region matches.
		S_FIX_POINT rFixPoint = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID );
		if( rFixPoint != null )
		{
			if(	rFixPoint.IsIslam() )
			{
				return 2021;
			}
			else if( rFixPoint.IsIndia() )
			{
				return 2032;
			}
			else if( rFixPoint.IsChina() )
			{
				return 2058;
			}
            else if (rFixPoint.IsTaiwan())
            {
                return 2061;
            }
            else if (rFixPoint.IsKorea())
            {
                return 2065;
            }
            else if (rFixPoint.IsJapan())
            {
                return 2067;
            }
        }
		return 2005;
	}

	// --------------------------------------------------------------------
	/// <summary>
	/// クエストリスト.
	/// </summary>
	protected bool FUNC_CHILD_QUEST_LIST(int _type, object _param)
	{
		// The parameter is parsed through ToString; int.Parse throws if it is not numeric.
		int	nQuestID	= int.Parse(_param.ToString());

		switch (_type)
		{
		case (int)E_COMMAND_TYPE.LIST_SELECT: {
				CreateQuestInfo(nQuestID);
				break; }
		}
	
		// Returns false for every command.
		return false;
	}

	// --------------------------------------------------------------------
	/// <summary>
	/// クエストリスト.
	/// </summary>
	protected bool FUNC_CHILD_QUEST_INFO(int _type, object _param)
	{
		switch (_type)
		{
		case (int)GVChildInfoQuest.E_COMMAND.REPORT: {	// クエスト報告ボタン.
				// #31254:クエスト完了の演出で終わった場合と、報告ボタン押して完了させた場合とでバーテキストを出し分けるための処理.
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_CHECK_REPORT);
				// The quest ID passes through the dialog to FUNC_QUEST_REPORT_YES.
				GVWndYesNo.Create(
					new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMsg, DefsCol.UI, _param ),
					FUNC_QUEST_REPORT_YES, null, false, true );
				break; }
		case (int)GVChildInfoQuest.E_COM.CONFIRM: {			// クエスト受注ボタン.
				// #16169 受注の時はタルトを勧める.
				S_FIX_QUEST rFixQuest	= MgrGVFix.FindDataQuest((int)_param);
				if ((rFixQuest != null) && (rFixQuest.QUEST_TALK != string.Empty))
				{
					List<string>	arMessage = new List<string>();
					// Each '@'-separated part becomes one chat line: "A@B" gives the lines "A" and
					// "B".
					string[] message	= rFixQuest.QUEST_TALK.Split('@');
					for(int index = 0; index < message.Length; index++)
					{
						arMessage.Add(message[index]);
					}

					// With quest talk, acceptance goes through the bar chat with this quest's ID,
					// and no yes/no dialog opens.
					MgrGVChat.Inst.SetChatMessage( E_CHAT_TYPE.QUEST_ACCEPT, (int)_param, GetBarOwnerID(), 0, arMessage );
				}
				else
				{
					string strMsg = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_CHECK_ACCEPT);
					// Without quest talk, a plain yes/no dialog asks for confirmation.
					GVWndYesNo.Create(
						new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMsg, DefsCol.UI, _param ),
						FUNC_QUEST_ACCEPT_YES, null, false, true );
				}
				break;}
		case (int)GVChildInfoQuest.E_COMMAND.QUEST_CANCEL: {
			// #28839 クエスト中止の時は確認ダイアログを挙げる.
			string ok_str = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_CHECK_CANCEL);
			// Cancelling asks for confirmation, and FUNC_QUEST_CANCEL_YES sends the request.
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, ok_str, DefsCol.UI, _param ),
				FUNC_QUEST_CANCEL_YES, null, false, true );
				break;}
		}
		return false;
	}

	/// <summary>
	/// 報告の「はい」ボタンを押した時用のコールバック.
	/// </summary>
	/// <param name="_param">_param.</param>
	protected void FUNC_QUEST_REPORT_YES( object _param )
	{
		// The lock is added before the quest lookup.
		MgrWnd.LockAdd();
		 
		S_FIX_QUEST rFixQuest		= MgrGVFix.FindDataQuest((int)_param);
		if(rFixQuest == null) 
		{
			return;
		}
		
		// Stored for FUNC_CHAT_CALLBACK, which sends the report when REQ_REPORT arrives.
		m_nSelectQuestID	= (int)_param;

		// チャットを出すためリストに表示するメッセージを登録する.
		List<string>	arMessage = new List<string>();

		// #6185 クエストクリア後運営お知らせ ↓
		S_FIX_POINT rFixPoint = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID ); // 今いるポート
		// Europe is the default when no port is found.
		E_QUEST_BAR_MASTER_NATION eNation = E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_EUROPE; // 今いるポートの国指定.
		if( rFixPoint != null )
		{
			// These are separate ifs, so the last matching region wins. GetBarOwnerID uses an
			// else-if chain instead.
			if(	rFixPoint.IsIslam() )
			{
				eNation = E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_MIDDLE_EAST;
			}
			if( rFixPoint.IsIndia() )
			{
				eNation = E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_INDIA;
			}
			if( rFixPoint.IsChina() )
			{
				eNation = E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_CHINA;
			}

			if (rFixPoint.IsTaiwan())
			{
				eNation = E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_TAIWAN;
			}

			if(rFixPoint.IsKorea())
			{
				eNation = E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_KOREA;
			}

			if(rFixPoint.IsJapan())
			{
				eNation = E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_JAPAN;
			}
		}
		if (rFixQuest.TYPE == E_QUEST_TYPE.CHALLENGE) {
			// Clears counted before this one pick the line: 0 gives 1ST, 1 gives 2ND, and 2 or
			// more give 3RD.
			switch (m_nDailyClearCnt) {
				case 0: //今回
					{
						arMessage.Add (
						  MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_CLEAR_1ST));
					}
					break;
				case 1: //二回
					{
						arMessage.Add (
						  MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_CLEAR_2ND));
					}
					break;		
				case 2: //三回
					{
						arMessage.Add (
						  MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_CLEAR_3RD));
					}
					break;		
				default: //四回以上
					{
						arMessage.Add (
						  MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_CLEAR_3RD));
					}
					break;
			}

			// デイリースタンプボーナスの条件ならメッセージ
			int nStamp = MgrGVPlayer.QUEST_LIST.DAILY_STAMP;
			// Checks the next stamp. For example, DAILY_STAMP 3 checks stamp 4 and formats the
			// message with 4.
			if (MgrGVPlayer.QUEST_LIST.IsExistStamp(nStamp + 1))
			{
				arMessage.Add(
					MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_STAMP_GET_REWARD, (nStamp + 1))
				);
			}
		} else {
			S_INFO_QUEST _info;
			// クエストの種類別に報告バーの内容を決める
			switch (rFixQuest.KIND)
			{
					// 借金回収完了.
				case E_QUEST_KIND.DEBT_COLLECTION:
					{
						_info = MgrGVPlayer.QUEST_LIST.Find(rFixQuest.ID);
						// A PARAM of exactly 100 gives the MAX line, 50 to 99 gives MID, and below
						// 50 gives MIN.
						if (_info.PARAM == 100)
						{
							arMessage.Add(
								DefsBarTalk.ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_QUEST_COMP_DEBT_COLLECTION_MAX_BAR, eNation, null, null, null )
								);
						}
						else if (_info.PARAM >= 50)
						{
							arMessage.Add(
								DefsBarTalk.ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_QUEST_COMP_DEBT_COLLECTION_MID_BAR, eNation, null, null, null )
								);
						}
						else
						{
							arMessage.Add(
								DefsBarTalk.ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_QUEST_COMP_DEBT_COLLECTION_MIN_BAR, eNation, null, null, null )
								);
						}
					}
					break;

				default:
					{
						// Every other quest kind uses the universal completion line.
						arMessage.Add(
							DefsBarTalk.ShiftMaster( E_QUEST_BAR_MASTER_TALK_KIND.MSG_QUEST_COMP_UNIVERSAL_BAR, eNation, null, null, null )
							);
					}
					break;
			}
		}
		// ↑
		MgrGVChat.Inst.SetChatMessage( E_CHAT_TYPE.DIRECT, 0, GetBarOwnerID(rFixQuest), 0, arMessage );
	}
	/// <summary>
	/// 中止の「はい」が選択されたとき用のコールバック.
	/// </summary>
	/// <param name="_param">_param.</param>
	protected void FUNC_QUEST_CANCEL_YES( object _param )
	{
		m_nSelectQuestID	= (int)_param;						

		// Cancel is sent at once; no chat step follows.
		MgrGVQuest.Inst.QuestCancel((int)_param, null, 0);
	}

	/// <summary>
	/// 受注の「はい」ボタンを押した時用のコールバック.
	/// </summary>
	/// <param name="_param">_param.</param>
	protected void FUNC_QUEST_ACCEPT_YES( object _param )
	{
		m_nSelectQuestID	= (int)_param;						

		// チュートリアル中は専用の受注.
		if (TBL_TUTORIAL.IsRequestTutorial())
		{
			// The tutorial uses its own accept request. Both paths hand MoveToPort as the
			// callback.
			MgrGVQuest.Inst.QuestAcceptTutorial((int)_param, MoveToPort);
		}
		else
		{
			MgrGVQuest.Inst.QuestAccept((int)_param, MoveToPort, 0);
		}
	}

	/// <summary>
	/// ポート入港へ.
	/// </summary>
	protected void MoveToPort()
	{
		// Schedules the port scene as the next scene.
		MgrScene.SetNext( (int)E_SYS_SCENE.PORT );
	}

	// --------------------------------------------------------------------
	/// <summary>
	/// 報告時のリザルト.
	/// </summary>
	protected bool FUNC_WND_PRODUCT(int _type, object _param)
	{

		// Only PRODUCT_END is handled; any other command returns false.
		if (_type == (int)GVProductBase.E_COM.PRODUCT_END)
		{
			// フラッシュの制御.
			foreach (int id in m_arFlashAll)
			{
				WndBase wnd = MgrWnd.Find(id);
				if (wnd != null)
				{
					MgrWnd.LockDel();
					if( id != (int)E_USER_CTRL.PRODUCT_COMPLETE )
					{
						// Each open effect window releases one lock. All of them except the
						// completion window are destroyed, so it stays visible under the next
						// effect.
						wnd.Destroy();
					}
				}
			}

			// キュー走査.
			if (0 < m_arFlash.Count)
			{
				// One effect plays per PRODUCT_END. Its own PRODUCT_END comes back here and plays
				// the next, chaining through the queue.
				E_USER_CTRL flash = m_arFlash.Dequeue();
				switch (flash)
				{
				case E_USER_CTRL.PRODUCT_CHART_GET:
					// アウトゲームウィンドウ発動中を再開させる
					MgrWnd.LockAdd();
					GVProductChartGet.Emit(this);
					return (true);
				case E_USER_CTRL.PRODUCT_LVUP:
					// アウトゲームウィンドウ発動中を再開させる
					MgrWnd.LockAdd();
					GVProductLevelUp.Emit(this);
					return (true);
				default:
					// An unknown entry is logged and the method falls through to the steps below.
					Debug.LogError("unkhown_flash : E_USER_CTRL=" + flash);
					break;
				}
			}

            //CompetitionPoint
            if (m_rCompetitionPointInfo != null)
            {
                if (m_rCompetitionPointInfo.BASE > 0)
                {
                    // The result window gets its close handler, and the method returns without
                    // invalidating; FUNC_WND_COMPETITION_POINT_RESULT does that on close.
                    GVWndCompetitionPointResult.Create(ID_WND_COMPETITION_POINT_RESULT, m_rCompetitionPointInfo, this);
                    RegCommand(ID_WND_COMPETITION_POINT_RESULT, FUNC_WND_COMPETITION_POINT_RESULT);
                    return (true);
                }
            }
                    
            // シーズンCPを獲得していたら、アイテム獲得の確認を出す.
            if( m_nSeasonCPFlag > 0 )
            {
            	string message = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SEASON_CP_GET_ITEM );
            	WndParamYesNo yesno = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES_WITH_ICON, message, 348, DefsCol.UI );
				GVWndYesNo.Create( yesno, FUNC_CONFIRM, null, true, true );
				// The flag is cleared so the notice shows once; confirming it calls FUNC_CONFIRM.
				m_nSeasonCPFlag = 0;
				return ( true );
			}

			if (m_bDispGetTreasureMap) {
				// This is reached only after the queue empties and no competition or season dialog
				// opened on this pass.
				DispTreasureMapGetMessage( m_nQuestID );
				m_bDispGetTreasureMap = false;
			}
			else if (m_bDispOrganizeTreasureMap) {
				DispTreasureMapOrganizeConfirm( m_nQuestID );
				m_bDispOrganizeTreasureMap = false;
			}
			// This is the final step of the result chain.
			m_bInvalidate = true;

			return (true);
		}
		return (false);
	}

    /// <summary>
    /// コンペティションポイントウィンドウ終了.
    /// </summary>
    protected bool FUNC_WND_COMPETITION_POINT_RESULT(int _type, object _param)
    {
        if (_type == (int)GVWndCompetitionPointResult.E_COM.CLOSE)
        {
            // ウィンドウを戻す
            MgrWnd.FindDestroy(ID_WND_COMPETITION_POINT_RESULT);
            // Closing the competition window invalidates this window.
            m_bInvalidate = true;

            return (true);
        }
        return (false);
    }

	protected bool FUNC_ORGANIZE_TREASURE_MAP_WINDOW(int _type, object _param)
	{
		// Close and abort both release a lock, destroy the map window and show the window
		// registered under X_LIST again.
		if ( _type == (int)GVWndTreasureMap.E_COM.CLOSE || _type == (int)GVWndTreasureMap.E_COM.ABORT )
		{
			MgrWnd.LockDel();
			MgrWnd.FindDestroy((int)E_USER_CTRL.WND_TREASURE_MAP);

			GVWndQuestList wndQuestList = MgrWnd.Find (X_LIST) as GVWndQuestList;
			if (wndQuestList) {
				wndQuestList.Show();
			}
			return true;
		}
		return false;
	}

	public void DispTreasureMapGetMessage( int nQuestID )
	{
		// The window under X_LIST stays hidden until FUNC_CONFIRM_CALLBACK shows it again.
		GVWndQuestList wndQuestList = MgrWnd.Find (X_LIST) as GVWndQuestList;
		if (wndQuestList) {
			wndQuestList.Hide();
		}

		// 宝マップ判別後処理.
		string dispTypeTreasureMap = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP);
		// Name order: the default text, then the chart's terrain name, then a non-empty name tied
		// to the quest ID overrides both.
		S_FIX_CHART rChart = MgrGVFix.FindDataChart(m_nTreasureMapChartID);
		if (rChart != null) {
			int TerrainId = rChart.TERRAIN_CATEGORY;
			S_FIX_TREASURE_MAP_TERRAIN_NAME rTerrainName = MgrGVFix.FindDataTreasureMapTerrainName(TerrainId);
			if (rTerrainName != null) {
				dispTypeTreasureMap = rTerrainName.NAME;		// 宝の地図生成海図.
			}
		}

		if (nQuestID > 0) {
			string nameTreasureMap = MgrGVFix.GetArrayTreasureMapCommonTable().GetTreasureMapNameFromQuestID(nQuestID);
			if (nameTreasureMap != string.Empty && nameTreasureMap.Length > 0) {
				dispTypeTreasureMap = nameTreasureMap;
			}
		}

		string message = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_GET_KIND, dispTypeTreasureMap);

		WndParamYesNo yesno = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, message, DefsCol.UI );
		// FUNC_CONFIRM_CALLBACK finds this window by ID, so it can be static.
		GVWndYesNo.Create( yesno, FUNC_CONFIRM_CALLBACK, null, true, true );
	}

	public void DispTreasureMapOrganizeConfirm( int nQuestID )
	{
		GVWndQuestList wndQuestList = MgrWnd.Find (X_LIST) as GVWndQuestList;
		if (wndQuestList) {
			wndQuestList.Hide();
		}

		// 宝マップ判別後処理.
		string dispTypeTreasureMap = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP);
		S_FIX_CHART rChart = MgrGVFix.FindDataChart(m_nTreasureMapChartID);
		if (rChart != null) {
			int TerrainId = rChart.TERRAIN_CATEGORY;
			S_FIX_TREASURE_MAP_TERRAIN_NAME rTerrainName = MgrGVFix.FindDataTreasureMapTerrainName(TerrainId);
			if (rTerrainName != null) {
				dispTypeTreasureMap = rTerrainName.NAME;		// 宝の地図生成海図.
			}
		}
		if (nQuestID > 0) {
			string nameTreasureMap = MgrGVFix.GetArrayTreasureMapCommonTable().GetTreasureMapNameFromQuestID(nQuestID);
			if (nameTreasureMap != string.Empty && nameTreasureMap.Length > 0) {
				dispTypeTreasureMap = nameTreasureMap;
			}
		}
		// The message is built as the kind, a blank line, the search limit, a blank line, and the
		// bonus lock note.
		string message = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_GET_KIND, dispTypeTreasureMap) + "\n\n";

		message += MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_LIMIT) + "\n\n";				//探索限度.
		message += MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_BONUS_LOCK);	//仕様.

		WndParamYesNo yesno = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, message, DefsCol.UI );
		// A yes opens the map organize window through FUNC_DISPOSE_MAP.
		GVWndYesNo.Create( yesno, FUNC_DISPOSE_MAP, null, true, true );
	}

	protected void FUNC_DISPOSE_MAP( object _param )
	{
		DispDepositMapList();
	}

	protected static void FUNC_CONFIRM_CALLBACK( object _param )
	{
		// Reached through X_LIST, which is this window's ID as set in Create.
		GVWndQuestList wndQuestList = MgrWnd.Find (X_LIST) as GVWndQuestList;
		if (wndQuestList) {
			wndQuestList.Show();
		}
	}

	protected void DispDepositMapList()
	{
		int UP	 = 1;
		int UV	 = 113;
		int nPanel = 0;
		GVWPTreasureMap wndFleet = new GVWPTreasureMap(m_rTreasureMapParam, nPanel, GVWPTreasureMap.E_MODE.ORGANIZE);
		// Opens at (1, 113) with a 960x600 sub-UI area. Its close and abort come back to
		// FUNC_ORGANIZE_TREASURE_MAP_WINDOW, registered in OnCreate.
		WndBase wnd	= MgrWnd.CreateSubUI<GVWndTreasureMap>(new InfoWnd((int)E_USER_CTRL.WND_TREASURE_MAP, UP, UV,GVWndTreasureMap.CalcWidth(), GVWndTreasureMap.CalcHeight(), this)
		{
			PARAM				= wndFleet,
			CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.SLAVE,
			PARAM_SUBUI			= new WndParamSubUIC(0, 0, 960, 600),
		}, 2);
	}
};

/*
 * Runs the ladder PVP screen: four tabs (information, ranking, explanation, reward) that each open
 * a child window, plus history, opponent profile and fleet organize windows opened on request.
 * OnCreate picks the starting tab from the hint flag and campaign state, builds the footer,
 * registers the handlers and opens that tab. The ranking tab first sends a ranking request; its
 * reply callback stores the data in MgrGVRecv and only then switches to RANKING, while the other
 * tabs switch at once. Switching goes through ChangeTransit and m_eTransit, after which Rebuild
 * removes the old tab windows and opens the new one.
 */
using System;
using UnityEngine;


public class GVWndLadderPVPView : GVWndViewBase
{
    /// <summary>
    /// The declared order gives the slide direction in ChangeTransit: INFORMATION 0, RANKING 1,
    /// REWARD 2, EXPLAIN 3, so EXPLAIN to RANKING slides LEFT. The footer lists EXPLAIN before
    /// REWARD, so the footer order differs from this order.
    /// </summary>
    public enum E_TRANSIT
    {
        INFORMATION,
		RANKING,
        REWARD,
        EXPLAIN
    }

    /// <summary>
    /// 遷移した一つ前の画面
    /// </summary>
    private E_TRANSIT m_eTransit = E_TRANSIT.INFORMATION;

    /// <summary>
    /// 全て強制削除フラグ
    /// </summary>
    private bool m_bDestroyForce = false;

    /// <summary>
    /// ウインドウのID
    /// </summary>
    int ID_BTN_INFORMATION = MgrWnd.GetNewWindowID();
	/// <summary>
	/// These ids come from MgrWnd per instance. The button ids also key the tab handlers in
	/// RegCommand.
	/// </summary>
	int ID_BTN_RANKING = MgrWnd.GetNewWindowID();
    int ID_BTN_REWARD = MgrWnd.GetNewWindowID();
    int ID_BTN_EXPLAIN = MgrWnd.GetNewWindowID();
    
    /// <summary>
    /// These are the tab content window ids, plus ID_WND_HISTORY, which is both the history
    /// window's id and the command key for FUNC_WND_HISTORY.
    /// </summary>
    int ID_WND_INFORMATION = MgrWnd.GetNewWindowID();
	int ID_WND_RANKING = MgrWnd.GetNewWindowID();
    int ID_WND_REWARD = MgrWnd.GetNewWindowID();
    int ID_WND_HISTORY = MgrWnd.GetNewWindowID();
    int ID_WND_EXPLAIN = MgrWnd.GetNewWindowID();

    /// <summary>
    /// 遷移した一つ前の画面.
    /// </summary>
    public E_TRANSIT TRANSIT { get { return m_eTransit; } }

    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public GVWndLadderPVPView()
    {
    }

    /// <summary>
    /// 初期化関数.
    /// </summary>
    public new void Start()
    {
        base.Start();
    }

    /// <summary>
    /// 更新時に呼ぶ関数.
    /// </summary>
    public new void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 開始時の処理.
    /// </summary>
    public override void OnCreate()
    {
        int nX = 0;
        int nY = 0;
        int nWidth = GVWndViewBase.CalcWidth();
        int nHeight = GVWndViewBase.CalcHeight();

        // Viewを開始.
        base.MakeView(GVWndViewBase.E_VIEW_TYPE.LADDER, new Rect(nX, nY, nWidth, nHeight));

        // The starting tab is chosen as follows. With HINT_FLAG 0 and IsLadderPVPBattleActive
        // true, it is RANKING. Otherwise, with HINT_FLAG 0 or a notice active, it is EXPLAIN.
        // Otherwise, with HINT_FLAG above 0 and the reward active, it is REWARD; else INFORMATION
        // is kept. Example: HINT_FLAG 0 with no battle active gives EXPLAIN.
        if( MgrGVPlayer.LADDER_PVP.HINT_FLAG == 0 &&
            MgrGVPlayer.CAMPAIGN_LIST.IsLadderPVPBattleActive() )
        {
            m_eTransit = E_TRANSIT.RANKING;
        }
        else if(MgrGVPlayer.LADDER_PVP.HINT_FLAG == 0 || MgrGVPlayer.CAMPAIGN_LIST.IsLadderPVPNoticeActive())
        {
            m_eTransit = E_TRANSIT.EXPLAIN;
        }
        else if(MgrGVPlayer.LADDER_PVP.HINT_FLAG > 0 && MgrGVPlayer.CAMPAIGN_LIST.IsLadderPVPRewardActive())
        {
            m_eTransit = E_TRANSIT.REWARD;
        }

        // フッター.
        MakeFooter();
		
		// 共通フッター.
        MakeCommonFooter();
        
        // サブビューの表示フラグON.
        GVWndFooter.Visible(true);

        // コマンド.
        RegCommand(ID_BTN_INFORMATION, new CmdTable(FUNC_BTN_INFORMATION));
		RegCommand(ID_BTN_RANKING, new CmdTable(FUNC_BTN_RANKING));
        RegCommand(ID_BTN_REWARD, new CmdTable(FUNC_BTN_REWARD));
        RegCommand(ID_BTN_EXPLAIN, new CmdTable(FUNC_BTN_EXPLAIN));
        // These three keys are window ids rather than tab buttons. ID_WND_HISTORY and the literals
        // 27 and 20 match the ids that ShowHistoryWnd, ShowProfileWnd and ShowOrganizeWnd give
        // their windows.
        RegCommand(ID_WND_HISTORY, new CmdTable(FUNC_WND_HISTORY));
        RegCommand(27, new CmdTable(FUNC_WND_PROFILE));
        RegCommand(20, new CmdTable(FUNC_WND_ORGANIZE));

        // Opens the starting tab before the ranking callback is registered. On a RANKING start,
        // this opens the ranking window directly without sending a request.
        OpenTransit(m_eTransit);

        // プロトコル関連の処理を行う
		MgrGVProtcol.RegCallBack(E_PROTO.LADDER_PVP_RANKING_HIGH, CB_PVP_RANKING_HIGH_S, null);

        base.OnCreate();
    }


    /// <summary>
    /// 画面を強制更新するメソッド
    /// </summary>
    public override void Rebuild()
    {
        base.Rebuild();

        // With m_bDestroyForce set, the tab windows are removed at once with no animation;
        // otherwise each leaves with the hide animation. The flag is cleared after either path, so
        // it affects one rebuild only.
        if (m_bDestroyForce == true)
        {
            // 各種情報表示ウインドウの表示更新用
            MgrWnd.FindDestroy(ID_WND_INFORMATION);
            MgrWnd.FindDestroy(ID_WND_RANKING);
            MgrWnd.FindDestroy(ID_WND_REWARD);
            MgrWnd.FindDestroy(ID_WND_EXPLAIN);
        }
        else
        {
            // 各種情報表示ウインドウの表示更新用
            MgrWnd.FindDestroyWithAnime(ID_WND_INFORMATION, GetHideAnime());
            MgrWnd.FindDestroyWithAnime(ID_WND_RANKING, GetHideAnime());
            MgrWnd.FindDestroyWithAnime(ID_WND_REWARD, GetHideAnime());
            MgrWnd.FindDestroyWithAnime(ID_WND_EXPLAIN, GetHideAnime());
        }

        m_bDestroyForce = false;

        // 編成ウインドウ
        MgrWnd.FindDestroy(20);

        // フッター.
        MakeFooter();

        // 共通フッター.
        MakeCommonFooter();
        
        // サブビューの表示フラグON.
        GVWndFooter.Visible(true);

        // Opens the window for m_eTransit only after the old windows are removed and the footer
        // redrawn.
        OpenTransit(m_eTransit);
    }

    /// <summary>
    /// メソッド GVWndLadderPVPView::CalcWidth()
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    /// <summary>
    /// メソッド GVWndLadderPVPView::CalcHeight()
    /// </summary>
    public static int CalcHeight()
    {
        return 600;
    }

    /// <summary>
    /// 相手のプロフィールを表示.
    /// </summary>
    public void ShowProfileWnd(S_RECV_OTHER_PROFILE_READY_DATA rData)
    {
        // Hides the history window, if present, while the profile modal is shown. FUNC_WND_PROFILE
        // later refreshes it and shows it again.
        WndBase wnd_belong_layer = MgrWnd.Find(ID_WND_HISTORY);
        if (wnd_belong_layer != null)
        {
            wnd_belong_layer.Hide();
        }
        int nX = 6;
        int nY = 114;
        int nW = GVWndProfileOther.CalcWidth();
        int nH = GVWndProfileOther.CalcHeight();
		
		// 相手のプロフィールウインドウを生成
        InfoWnd info = new InfoWnd(27, nX, nY, nW, nH, this);
        info.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
        // プロフィールで使うものを別途引数で渡す
        info.PARAM = rData;
        info.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, this, false);
		// Created as a modal with id 27, the same literal registered as a command key in OnCreate
		// and destroyed by FUNC_WND_PROFILE.
		MgrWnd.CreateModal<GVWndProfileOther>(info, null, true);
    }

    public void ShowHistoryWnd()
    {
        // Hides the information window while the history modal is up. FUNC_WND_HISTORY destroys
        // the modal and shows the information window again.
        WndBase wnd_belong_layer = MgrWnd.Find(ID_WND_INFORMATION);
        if (wnd_belong_layer != null)
        {
            wnd_belong_layer.Hide();
        }

        // 履歴ウインドウを生成
        int nX = 20;
        int nY = 112;
        int nWidth = GVChildLadderPVPHistory.CalcWidth();
        int nHeight = GVChildLadderPVPHistory.CalcHeight();
        InfoWnd info = new InfoWnd(ID_WND_HISTORY, nX, nY, nWidth, nHeight, this);
        info.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, this, false);
        MgrWnd.CreateModal<GVChildLadderPVPHistory>(info, null, true);
    }

	public void ShowOrganizeWnd()
	{
		// Hides the information window before the organize window opens. FUNC_WND_ORGANIZE shows
		// it again on _type 30.
		WndBase wnd_belong_layer = MgrWnd.Find(ID_WND_INFORMATION);
		if (wnd_belong_layer != null)
		{
			wnd_belong_layer.Hide();
		}
		// Window 5 is shown only if it exists and is a GVWndPlayerStatus; the as-cast yields null
		// for any other type, which skips it.
		GVWndPlayerStatus wndPlayerStatus = MgrWnd.Find(5) as GVWndPlayerStatus;
		if (wndPlayerStatus != null)
		{
			wndPlayerStatus.Show();
		}


		// 編成ウインドウを生成
		int nX = 6;
		int nY = 118;
		
		S_RECV_FLEET_UPDATE_READY_DATA rRecvReady = MgrGVRecv.GetFleetUpdateReady();

		// Returns without touching player data or opening a window when MgrGVRecv holds no fleet
		// update data.
		if(rRecvReady == null)
		{
			Debug.LogError("No Recv Data.");
			return;
		}

		// Cards, fleet, presets, ships and trade goods are reloaded from the received data before
		// the organize window is created.
		MgrGVPlayer.CARD_LIST.Init(rRecvReady.GET_CARD());
		MgrGVPlayer.FLEET.Init(rRecvReady.GET_FLEET());
		MgrGVPlayer.PRESET.Init(rRecvReady.GET_PRESET());
		MgrGVPlayer.SHIP_LIST.Init(rRecvReady.GET_SHIP());
		MgrGVPlayer.TRADEGOODS_LIST.Init(rRecvReady.GET_TRADE());
		
		// Opened with id 20, the key FUNC_WND_ORGANIZE was registered under, with
		// GVWndOrganize.E_TYPE.LADDER_PVP passed as PARAM.
		MgrWnd.CreateWindow<GVWndOrganize>(new InfoWnd(20, 
														nX, 
														nY, 
														GVWndOrganize.CalcWidth(), 
														GVWndOrganize.CalcHeight(), 
														this){
															PARAM = GVWndOrganize.E_TYPE.LADDER_PVP
														});
	}

    /// <summary>
    /// フッタの作成.
    /// </summary>
    protected void MakeFooter()
    {
        // The three arrays are parallel: index i gives the button id, the target tab and the
        // label, in the footer order INFORMATION, RANKING, EXPLAIN, REWARD. All three must keep
        // the same order.
        int[] iFunc = new int[]
        {
            ID_BTN_INFORMATION,
            ID_BTN_RANKING,
            ID_BTN_EXPLAIN,
            ID_BTN_REWARD
        };
		
        E_TRANSIT[] arTransit = new E_TRANSIT[]
        {
            E_TRANSIT.INFORMATION,
            E_TRANSIT.RANKING,
            E_TRANSIT.EXPLAIN,
            E_TRANSIT.REWARD
        };

        string[] strFooter = new string[]{  MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_PREPARATION),
                                            MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANKING),
                                            MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_EXPLANATION),
                                            MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REWARD) };

        for (int i = 0; i < iFunc.Length; ++i)
        {
            GVWndComBtn wndBtn = CreateTab(iFunc, strFooter, i);
            ChangeTabState(wndBtn, arTransit, i);
        }

        // Runs after the loop, so it overrides the state ChangeTabState gave. The information tab
        // is disabled while HINT_FLAG is 0 or a notice is active. This matches OnCreate, which
        // never starts on INFORMATION in those cases.
        if(MgrGVPlayer.LADDER_PVP.HINT_FLAG == 0)
        {
            WndBase btnInfo = MgrWnd.Find(ID_BTN_INFORMATION);
            btnInfo.SetEnable(false, true);
        }
        if (MgrGVPlayer.CAMPAIGN_LIST.IsLadderPVPNoticeActive())
        {
            WndBase btnInfo = MgrWnd.Find(ID_BTN_INFORMATION);
            btnInfo.SetEnable(false, true);
        }
    }

    /// <summary>
    /// タブの遷移先が、現在遷移していないかどうか
    /// </summary>
    /// <param name="wndBtn"></param>
    /// <param name="arTransit"></param>
    /// <param name="nIndex"></param>
    protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex)
    {
        // Example: with m_eTransit at REWARD, index 3 of the footer arrays is selected, and the
        // other three pass IsEnableBtn and are set normal.
        if (m_eTransit == arTransit[nIndex])
        {
            wndBtn.SetSelected();
        }
        else if (!IsEnableBtn(arTransit[nIndex]))
        {
            wndBtn.SetEnable(false, true);
        }
        else
        {
            wndBtn.SetNormal();
        }
    }

    /// <summary>
    /// 次の画面に遷移.
    /// </summary>
    protected void ChangeTransit(E_TRANSIT eTransit)
    {
        // A press while the tabs are locked, or a press on the current tab, returns before the
        // lock is taken. The lock is taken only for a real switch.
        if (IsTabLock()) { return; }

        if (m_eTransit == eTransit) { return; }

        LockTab();
        // Compared against the old tab before it is replaced. For example, RANKING (1) to REWARD
        // (2) gives RIGHT.
        m_eNext = (((int)eTransit > (int)m_eTransit) ? E_NEXT.RIGHT : E_NEXT.LEFT);
        m_eTransit = eTransit;
        m_bInvalidate = true;
    }

    /// <summary>
    /// 画面を開く
    /// </summary>
    /// <param name="eTransit"></param>
    protected void OpenTransit(E_TRANSIT eTransit)
    {
        // Each Open method uses its own position and size. A value outside the four cases opens
        // nothing.
        switch (eTransit)
        {
            case E_TRANSIT.INFORMATION: OpenInformation(); break;
            case E_TRANSIT.RANKING: OpenRanking(); break;
            case E_TRANSIT.REWARD: OpenReward(); break;
            case E_TRANSIT.EXPLAIN: OpenExplain(); break;
        }
    }

    /// <summary>
    /// 情報
    /// </summary>
    protected void OpenInformation()
    {
		int width = GVWndLadderPVPInfo.CalcWidth();
		int height = GVWndLadderPVPInfo.CalcHeight();
        int xPos = 114;
        int yPos = 113;
        InfoWnd info = new InfoWnd(ID_WND_INFORMATION, xPos, yPos, width, height, this);
        info.ANIME_TYPE = GetShowAnime();
        MgrWnd.CreateWindow<GVWndLadderPVPInfo>(info);
    }

	/// <summary>
	/// 順位
	/// </summary>
	protected void OpenRanking()
	{
		int width = GVWndLadderPVPRanking.CalcWidth();
		int height = GVWndLadderPVPRanking.CalcHeight();
		int xPos = 24;
		int yPos = 113;
		InfoWnd info = new InfoWnd(ID_WND_RANKING, xPos, yPos, width, height, this);
		info.ANIME_TYPE = GetShowAnime();
		MgrWnd.CreateWindow<GVWndLadderPVPRanking>(info);
	}
    
    /// <summary>
    /// 説明
    /// </summary>
    protected void OpenExplain()
    {
		int xPos = 24;
		int yPos = 113;
        int nWidth = GVWndLadderPVPExplain.CalcWidth();
        int nHeight = GVWndLadderPVPExplain.CalcHeight();
        InfoWnd info = new InfoWnd(ID_WND_EXPLAIN, xPos, yPos, nWidth, nHeight, this);
        info.ANIME_TYPE = GetShowAnime();
        MgrWnd.CreateWindow<GVWndLadderPVPExplain>(info);
    }

    /// <summary>
    /// 報奨
    /// </summary>
    protected void OpenReward()
    {
		int xPos = 22;
		int yPos = 114;
        int nWidth = GVWndLadderPVPRankingReward.CalcWidth();
        int nHeight = GVWndLadderPVPRankingReward.CalcHeight();
        InfoWnd info = new InfoWnd(ID_WND_REWARD, xPos, yPos, nWidth, nHeight, this);
        // The reward window receives an event ranking parameter built from the first event in
        // EVENT_LIST with type NORMAL. It also gets a full-view sub-UI parameter with no owner.
        info.PARAM = (System.Object)new GVWPEventRanking(MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent(), GVWndEventRanking.E_TYPE.NORMAL);
        info.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true);
        info.ANIME_TYPE = GetShowAnime();
        MgrWnd.CreateWindow<GVWndLadderPVPRankingReward>(info);
    }

    /// <summary>
    /// 遷移先番号から、結果的に遷移しないケースは、FALSEを返す
    /// </summary>
    /// <param name="eTransit"></param>
    /// <returns></returns>
    protected bool IsEnableBtn(E_TRANSIT eTransit)
    {
        // Returns true for any tab but the current one; a value outside the four cases returns
        // false.
        switch (eTransit)
        {
            case E_TRANSIT.INFORMATION:
                return m_eTransit != E_TRANSIT.INFORMATION;
            case E_TRANSIT.RANKING:
                return m_eTransit != E_TRANSIT.RANKING;
            case E_TRANSIT.REWARD:
                return m_eTransit != E_TRANSIT.REWARD;
            case E_TRANSIT.EXPLAIN:
                return m_eTransit != E_TRANSIT.EXPLAIN;
        }

        return false;
    }


    //
    // イベント関数.
    //

    /// <summary>
    /// ランキング
    /// </summary>
    protected bool FUNC_BTN_RANKING(int _type, System.Object _param)
    {
        // Does not switch tabs here. It sends a ranking request with an empty JSONPack, and
        // CB_PVP_RANKING_HIGH_S switches to RANKING when the reply arrives.
        if (_type == 0)
        {
            JSONPack pack = new JSONPack();
            MgrGVProtcol.Send(E_PROTO.LADDER_PVP_RANKING_HIGH, pack);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 情報
    /// </summary>
    protected bool FUNC_BTN_INFORMATION(int _type, System.Object _param)
    {
        if (_type == 0)
        {
            ChangeTransit(E_TRANSIT.INFORMATION);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 報奨
    /// </summary>
    protected bool FUNC_BTN_REWARD(int _type, System.Object _param)
    {
        if (_type == 0)
        {
            ChangeTransit(E_TRANSIT.REWARD);
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// 説明
    /// </summary>
    protected bool FUNC_BTN_EXPLAIN(int _type, System.Object _param)
    {
        if (_type == 0)
        {
            ChangeTransit(E_TRANSIT.EXPLAIN);
            return true;
        }
        return false;
    }
    
	protected bool CB_PVP_RANKING_HIGH_S(E_PROTO _proto, System.Object _param)
	{
		// Stores the reply first, then switches. If the tabs are locked or RANKING is already
		// current, the data is still stored but ChangeTransit returns without switching.
		MgrGVRecv.SetData(_proto, _param);
        ChangeTransit(E_TRANSIT.RANKING);
		return true;
	}

    protected bool CB_FLEET_UPDATE_READY_S(E_PROTO _proto, System.Object _param)
    {
        MgrGVRecv.SetData(_proto, _param);
        ChangeTransit(E_TRANSIT.EXPLAIN);
        return true;
    }

	protected bool FUNC_WND_PROFILE(int _type, System.Object _param)
    {
        // On _type 23, the profile window 27 is destroyed, the modal closed and the lock removed.
        // The history window that ShowProfileWnd hid, and the ranking window, are then refreshed
        // and shown where present.
        if (_type == 23)
        {
            MgrWnd.FindDestroy(27);
            MgrWnd.CloseModal(true);
            MgrWnd.LockDel();

            // 対戦履歴を再生成
            GVChildLadderPVPHistory wnd = MgrWnd.Find<GVChildLadderPVPHistory>(ID_WND_HISTORY);
            if (wnd != null)
            {
                wnd.RefreshList();
                wnd.Show();
            }

            // ランキングを再生成
            GVWndLadderPVPRanking wndRanking = MgrWnd.Find<GVWndLadderPVPRanking>(ID_WND_RANKING);
            if (wndRanking != null)
            {
                wndRanking.RefreshList();
                wndRanking.Show();
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// 対戦履歴から戻る
    /// </summary>
    protected bool FUNC_WND_HISTORY(int _type, System.Object _param)
    {
        // On _type 23, the history modal is removed and its lock cleared. The information window
        // hidden by ShowHistoryWnd is then shown again.
        if (_type == 23)
        {
            MgrWnd.FindDestroy(ID_WND_HISTORY);
            MgrWnd.CloseModal(true);
            MgrWnd.LockDel();
            GVWndLadderPVPInfo wnd = MgrWnd.Find<GVWndLadderPVPInfo>(ID_WND_INFORMATION);
            if (wnd != null)
            {
                wnd.Show();
            }
            return true;
        }
        return false;
    }
	
	protected bool FUNC_WND_ORGANIZE(int _type, System.Object _param)
	{
		//編成ウインドウを閉じる.
		if (_type == 30)
		{
			// Only window 20 is destroyed, with no CloseModal, because ShowOrganizeWnd opens it
			// through CreateWindow rather than CreateModal.
			MgrWnd.FindDestroy(20);
			
			// Shows the information window that ShowOrganizeWnd hid, if it still exists.
			GVWndLadderPVPInfo wnd = MgrWnd.Find<GVWndLadderPVPInfo>(ID_WND_INFORMATION);
			if (wnd != null)
            {
                wnd.Show();
            }
			return true;
		}
		return false;
	}
}

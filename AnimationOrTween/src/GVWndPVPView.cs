/*
 * Runs the PvP screen as a four-tab view (information, ranking, history, organize) and keeps the
 * chosen tab in m_eTransit. OnCreate builds the view and footer tabs, registers the button and
 * protocol handlers, and opens the current tab's window. The information tab switches straight
 * away through ChangeTransit, while the ranking, history and organize buttons first send a
 * request. Their matching callbacks store the reply with MgrGVRecv.SetData and only then call
 * ChangeTransit. ChangeTransit locks the tabs, records the slide direction and raises
 * m_bInvalidate; Rebuild destroys all tab windows and reopens the one named by m_eTransit.
 */
using UnityEngine;

//==============================================================================
// <T> ArmM Warfare PvP Information. </T>
// 
// @version 1.0.0
//==============================================================================
public class GVWndPVPView : GVWndViewBase
{
    //==========================================================================
    // <T> PvP를 표시하는 Tab에 대한 정보.</T>
    //==========================================================================
    public enum E_TRANSIT { INFORMATION, RANKING, HISTORY, ORGANIZE, };

    /// <summary>
    /// Selected tab, shared by the footer builder, the tab-state logic and OpenTransit; it starts
    /// on INFORMATION, so OnCreate opens that tab first.
    /// </summary>
    private E_TRANSIT       m_eTransit      = E_TRANSIT.INFORMATION;    // 화면 전환 데이터.
    /// <summary>
    /// When true, the next Rebuild destroys the tab windows at once instead of playing the hide
    /// animation; Rebuild sets it back to false every time.
    /// </summary>
    private bool            m_bDestroyForce = false;


    //==========================================================================
    // <T> PvP Information Tab Button ID.</T>
    //==========================================================================
    private int ID_BTN_INFORMATION                = MgrWnd.GetNewWindowID();

    //==========================================================================
    // <T> PvP Ranking Tab Button ID.</T>
    //==========================================================================
    private int ID_BTN_RANKING                    = MgrWnd.GetNewWindowID();

    //==========================================================================
    // <T> PvP History Tab Button ID.</T>
    //==========================================================================
    private int ID_BTN_HISTORY                    = MgrWnd.GetNewWindowID();

    //==========================================================================
    // <T> PvP Organize Tab Button ID.</T>
    //==========================================================================
    private int ID_BTN_ORGANIZE                   = MgrWnd.GetNewWindowID();


    //==========================================================================
    // <T> PvP Information Window ID.</T>
    //==========================================================================
    private int ID_WND_INFORMATION                = MgrWnd.GetNewWindowID();

    //==========================================================================
    // <T> PvP Ranking Window ID.</T>
    //==========================================================================
    private int ID_WND_RANKING                    = MgrWnd.GetNewWindowID();

    //==========================================================================
    // <T> PvP History Window ID.</T>
    //==========================================================================
    private int ID_WND_HISTORY                    = MgrWnd.GetNewWindowID();

	//==========================================================================
	// <T>생성자.</T>
	//------------------------------------------------------------------------
	// @version 1.0.0
	//==========================================================================
	public GVWndPVPView()
        : base()
	{
	}

	//==========================================================================
    // <T> PvP 정보 Tab에 대한 정보를 반환한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
	//
    // @return <K>E_TRANSIT</K>
    //==========================================================================
    public E_TRANSIT TRANSIT
    {
        // Read-only from outside; the tab changes only through ChangeTransit, which also handles
        // the lock and direction.
        get { return m_eTransit; }
    }


    //==========================================================================
	// <T>생성되었을 때 호출된다.</T>
	//------------------------------------------------------------------------
	// @version 1.0.0
	//==========================================================================
	public void Start()
	{
        // Forwards to the base class; a subclass that hides this method must still call the base
        // version.
        base.Start();
	}

	//==========================================================================
    // <T>Update</T>
    //------------------------------------------------------------------------
    // @version 1.0.0
    //==========================================================================
	public void Update()
	{

		// Adds no per-frame work of its own; everything happens in the base Update.
		base.Update();
	}

    //==========================================================================
    // <T> 생성을 한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //==========================================================================
    public override void OnCreate()
    {
        // View 설정.
        int nX      = 0;
        // The view fills the whole area from the origin.
        int nY      = 0;
        // These are the GVWndViewBase size calculations, called explicitly, not the static
        // CalcWidth and CalcHeight declared further down in this class.
        int nWidth  = GVWndViewBase.CalcWidth();
        int nHeight = GVWndViewBase.CalcHeight();

        // The view must exist before the footer and tab windows are created on top of it.
        MakeView(GVWndViewBase.E_VIEW_TYPE.PVP, new Rect(nX, nY, nWidth, nHeight));

        // Footer 설정.
        MakeFooter();
        // Builds the four tab buttons first, then the shared footer, then makes the footer
        // visible; Rebuild repeats the same three steps.
        MakeCommonFooter();
        GVWndFooter.Visible(true);

        // 버튼 설정.
        RegCommand(ID_BTN_INFORMATION,  FUNC_BTN_INFORMATION);
        // Every tab button id gets its handler here; an id that is not registered would produce a
        // tab that does nothing when pressed.
        RegCommand(ID_BTN_RANKING,      FUNC_BTN_RANKING);
        RegCommand(ID_BTN_HISTORY,      FUNC_BTN_HISTORY);
        RegCommand(ID_BTN_ORGANIZE,     FUNC_BTN_ORGANIZE);

        // 프로필.
        RegCommand((int)E_USER_CTRL.WND_PROFILE, FUNC_WND_PROFILE);

        // 초기 화면으로 전환한다.
        OpenTransit(m_eTransit);

        // The three server replies that drive tab switching are registered here with a null extra
        // parameter; each handler stores the payload and then switches tabs.
        MgrGVProtcol.RegCallBack(E_PROTO.FLEET_UPDATE_READY,    CB_FLEET_UPDATE_READY_S,    null);
        MgrGVProtcol.RegCallBack(E_PROTO.PVP_HISTORY,           CB_MATCH_HISTORY_S,         null);
        MgrGVProtcol.RegCallBack(E_PROTO.PVP_RANKING_HIGH,      CB_PVP_RANKING_HIGH_S,      null);

        // The base class is created only after this view's windows, commands and callbacks are in
        // place.
        base.OnCreate();
    }


    //==========================================================================
    // <T> 재설정 한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //==========================================================================
    public override void Rebuild()
    {
        // Base rebuild runs first, and the windows for the new tab are opened only after the old
        // ones are torn down.
        base.Rebuild();

        // 화면 지우기.
        if (m_bDestroyForce == true)
        {
            // All four tab windows are destroyed, not only the visible one, so the tab being left
            // is always removed whichever it is.
            MgrWnd.FindDestroy(ID_WND_INFORMATION);
            MgrWnd.FindDestroy(ID_WND_RANKING);
            MgrWnd.FindDestroy(ID_WND_HISTORY);
            MgrWnd.FindDestroy((int)E_USER_CTRL.WND_ORGANIZE);
        }
        else
        {
            // The normal path plays the hide animation on each tab window as it is destroyed.
            MgrWnd.FindDestroyWithAnime(ID_WND_INFORMATION,         GetHideAnime());
            MgrWnd.FindDestroyWithAnime(ID_WND_RANKING,             GetHideAnime());
            MgrWnd.FindDestroyWithAnime(ID_WND_HISTORY,             GetHideAnime());
            MgrWnd.FindDestroyWithAnime((int)E_USER_CTRL.WND_ORGANIZE,       GetHideAnime());
        }

        // The forced mode applies to a single rebuild only.
        m_bDestroyForce = false;

        // Footer 설정.
        MakeFooter();
        // The footer is rebuilt so the tab buttons reflect the new m_eTransit (selected or normal)
        // before the new tab's window opens.
        MakeCommonFooter();
        GVWndFooter.Visible(true);

        // 화면으로 전환한다.
        OpenTransit(m_eTransit);   
    }


    //==========================================================================
    // <T> View의 너비를 계산한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @return <K>int</K>
    //==========================================================================
    public static int CalcWidth()
    {
        // Fixed 960 by 600 size, the same numbers used for the sub-UI area in ShowProfileWnd.
        return 960;
    }

    //==========================================================================
    // <T> View의 높이를 계산한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @return <K>int</K>
    //==========================================================================
    public static int CalcHeight()
    {
        return 600;
    }

    //==========================================================================
    // <T> Profile 창을 보여준다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //==========================================================================
    public void ShowProfileWnd(S_RECV_OTHER_PROFILE_READY_DATA rData)
    {
        // Only the history window is hidden here; FUNC_WND_PROFILE shows it again, refreshed, when
        // the profile closes.
        int nWndGlobal = ID_WND_HISTORY;
        
        // 현재 윈도우를 숨긴다.
        WndBase wnd = MgrWnd.Find(nWndGlobal);
        if (wnd != null)
            wnd.Hide();

        // The profile window takes its size from its own class; the modal is owned by this view,
        // so its close command comes back to this view.
        int nWidth  = GVWndProfileOther.CalcWidth();
        int nHeight = GVWndProfileOther.CalcHeight();

        // The profile opens as a modal one pixel below the tab windows (113 + 1),
        // and its close event reaches FUNC_WND_PROFILE through the command registered in OnCreate.
        MgrWnd.CreateModal<GVWndProfileOther>
            (new InfoWnd((int)E_USER_CTRL.WND_PROFILE, 
                            6, 113 + 1, 
                            nWidth, nHeight, this) {
                                ANIME_TYPE      = InfoWnd.E_OPEN_ANIME.EXPAND, 
                                PARAM           = new GVWPProfileOther(rData, GVWPProfileOther.E_COM.OTHER),
                                PARAM_SUBUI     = new WndParamSubUI(0, 0, 960, 600, this, false)} );

    }


    //==========================================================================
    // <T> FOOTER 버튼을 초기화한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //==========================================================================
    protected void MakeFooter()
    {
        // Footer Button Data.
        int[] arData = { 
                            ID_BTN_INFORMATION, 
                            ID_BTN_RANKING, 
                            ID_BTN_HISTORY,
                            ID_BTN_ORGANIZE 
                       };

        // The three arrays are parallel: index i names a tab's button id, its transit value and
        // its label, so they must keep the same length and order. For example, index 2 is
        // ID_BTN_HISTORY, HISTORY and the competition-history message.
        E_TRANSIT[] arTransit = {
                           E_TRANSIT.INFORMATION,
                           E_TRANSIT.RANKING,
                           E_TRANSIT.HISTORY,
                           E_TRANSIT.ORGANIZE
                       };

        // Labels come from the fixed message table, so the tab text follows whatever MgrGVFix
        // returns for each key.
        string[] arMsg = {    MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_PREPARATION),
                              MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANKING),
                              MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_COMPETITION_HISTORY),
                              MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_FORMATION)
                       };

        // The loop bound comes from arData, so arTransit and arMsg need at least as many entries
        // to avoid an index error.
        for (int i = 0; i < arData.Length; ++i)
        {
            GVWndComBtn btn     = CreateTab(arData, arMsg, i);
            ChangeTabState(btn, arTransit, i);
        }
    }


    //==========================================================================
    // <T> Footer 버튼 상태를 변경한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @param <K>GVWndComBtn</K> wndBtn
    // @param <K>E_TRANSIT[]</K> arTransit
    // @param <K>int</K> nIndex
    //==========================================================================
    protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex)
    {
        // The current tab is checked first, so it always shows as selected. A tab that IsEnableBtn
        // rejects is disabled, and any other tab is drawn normal.
        if (m_eTransit == arTransit[nIndex])
            wndBtn.SetSelected();
        else if (IsEnableBtn(arTransit[nIndex]) == false)
            wndBtn.SetEnable(false, true);
        else
            wndBtn.SetNormal();
    }


    //==========================================================================
    // <T> 화면 전환을 한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @param <K>E_TRANSIT</K> eTransit
    //==========================================================================
    protected void ChangeTransit(E_TRANSIT eTransit)
    {
        // 현재 전환중이면 전환하지 않는다.
        if (IsTabLock() == true)
            return;

        // 현재 전환할 화면이면 전환하지 않는다.
        if (m_eTransit == eTransit)
            return;

        // 전환 타입.
        LockTab();
        // Direction follows the enum order. Going from INFORMATION (0) to HISTORY (2) gives 2 > 0,
        // so RIGHT; going from ORGANIZE (3) to RANKING (1) gives LEFT.
        m_eNext         = (int)eTransit > (int)m_eTransit ? 
                            E_NEXT.RIGHT : E_NEXT.LEFT;
        // The new tab is recorded before the invalidate flag is raised, so whatever acts on
        // m_bInvalidate already sees the target tab.
        m_eTransit      = eTransit; 
        // Only the flag is raised here; the old window is not destroyed and the new one is not
        // opened in this method.
        m_bInvalidate   = true;
    }

    //==========================================================================
    // <T> Tab을 설정한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @param <K>E_TRANSIT</K> eTransit
    //==========================================================================
    protected void OpenTransit(E_TRANSIT eTransit)
    {
        // Tab 화면을 연다.
        switch (eTransit)
        {
            // Each tab has exactly one opener; a value outside the four cases opens nothing.
            case E_TRANSIT.INFORMATION: OpenInformation(); break;
            case E_TRANSIT.RANKING:     OpenRanking(); break;
            case E_TRANSIT.HISTORY:     OpenHistory(); break;
            case E_TRANSIT.ORGANIZE:    OpenOrganize(); break;
        }
    }


    //==========================================================================
    // <T> PvP 정보 화면을 구성한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //==========================================================================
    protected void OpenInformation()
    {
        // The information window is placed at (114, 113); the ranking and history tabs use x 24,
        // so they start further left.
        int nWidth  = GVWndPVPInfo.CalcWidth();
        int nHeight = GVWndPVPInfo.CalcHeight();

        int nX      = 114;
        int nY      = 113;

        MgrWnd.CreateWindow<GVWndPVPInfo>(
            new InfoWnd(ID_WND_INFORMATION, 
                            nX, nY, nWidth, nHeight, this) { ANIME_TYPE = GetShowAnime() });
    }

    //==========================================================================
    // <T> PvP 랭킹 화면을 구성한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //==========================================================================
    protected void OpenRanking()
    {
        // The ranking window opens at (24, 113) with the view's current show animation.
        int nWidth  = GVWndPVPRanking.CalcWidth();
        int nHeight = GVWndPVPRanking.CalcHeight();

        int nX      = 24;
        int nY      = 113;

        MgrWnd.CreateWindow<GVWndPVPRanking>(
            new InfoWnd(ID_WND_RANKING, 
                            nX, nY, nWidth, nHeight, this) { ANIME_TYPE = GetShowAnime() });
    }

    //==========================================================================
    // <T> 편성 화면을 구성한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //==========================================================================
    protected void OpenOrganize()
    {
        // 화면을 구성한다.
        MakeFooter();
        // Unlike the other tabs, organize rebuilds the footer and common footer itself before
        // opening its window.
        MakeCommonFooter();

        // 스테이터스 바를 보여준다.
        GVWndPlayerStatus statusWin = MgrWnd.Find((int)E_USER_CTRL.WND_PLAYER_STATUS) as GVWndPlayerStatus;
        // The player status bar is shown only if that window already exists; nothing is created
        // here when it is missing.
        if (statusWin != null)
            statusWin.Show();

        // 데이터를 받는다.
        S_RECV_FLEET_UPDATE_READY_DATA rData =
            MgrGVRecv.GetFleetUpdateReady();

        // The fleet data is the reply stored by CB_FLEET_UPDATE_READY_S. Without it the error is
        // logged and no organize window is created, while m_eTransit stays ORGANIZE.
        if (rData == null)
        {
            Debug.LogError("No Recv Data.");
            return;
        }

        // 데이터 셋팅.
        MgrGVPlayer.CARD_LIST.Init(rData.GET_CARD());
        // Together with the card list above, the fleet, preset, ship and trade-goods lists are all
        // re-initialized from the same reply before the organize window is created. The window
        // then opens at (6, 114) under the shared WND_ORGANIZE id rather than a per-view id.
        MgrGVPlayer.FLEET.Init(    rData.GET_FLEET());
        MgrGVPlayer.PRESET.Init(   rData.GET_PRESET());
        MgrGVPlayer.SHIP_LIST.Init(rData.GET_SHIP());
        MgrGVPlayer.TRADEGOODS_LIST.Init(rData.GET_TRADE());

        // 윈도우 생성.
        MgrWnd.CreateWindow<GVWndOrganize>(
            new InfoWnd((int)E_USER_CTRL.WND_ORGANIZE,
                            6, 113 + 1,
                            GVWndOrganize.CalcWidth(), GVWndOrganize.CalcHeight(), this) { ANIME_TYPE = GetShowAnime() });

    }


    //==========================================================================
    // <T> PvP History 화면을 구성한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //==========================================================================
    protected void OpenHistory()
    {
        // The history window uses the same (24, 113) position as ranking, with its own size.
        int nWidth  = GVWndPVPHistory.CalcWidth();
        int nHeight = GVWndPVPHistory.CalcHeight();

        int nX      = 24;
        int nY      = 113;

        MgrWnd.CreateWindow<GVWndPVPHistory>(
            new InfoWnd(ID_WND_HISTORY, 
                            nX, nY, nWidth, nHeight, this) { ANIME_TYPE = GetShowAnime() });
    }



    //==========================================================================
    // <T> Tab 버튼이 활성화 되는지 여부를 확인한다.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @param <K>E_TRANSIT</K> eTransit : 버튼 타입.
    // @return <K>bool</K> true:버튼 활성화, false:버튼 비활성화.
    //==========================================================================
    protected bool IsEnableBtn(E_TRANSIT eTransit)
    {
        // Any tab other than the current one counts as enabled, so only the tab already shown
        // reports false.
        switch (eTransit)
        {
            case E_TRANSIT.INFORMATION: return (m_eTransit != E_TRANSIT.INFORMATION);
            case E_TRANSIT.RANKING:     return (m_eTransit != E_TRANSIT.RANKING);
            case E_TRANSIT.HISTORY:     return (m_eTransit != E_TRANSIT.HISTORY);
            case E_TRANSIT.ORGANIZE:    return (m_eTransit != E_TRANSIT.ORGANIZE);
        }

        // Reached only for values outside the four enum cases, which are treated as disabled.
        return false;
    }

    //==========================================================================
    // <T> 랭킹 버튼 이벤트.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @return <K>bool</K>
    //==========================================================================
    protected bool FUNC_BTN_RANKING(int _type, object _param)
    {
        // Only the COMMAND event is handled; any other event type returns false so it is not
        // consumed.
        if ((int)E_COMMAND_TYPE.COMMAND == _type)
        {
			
           // Pressing the tab sends an empty ranking request and does not switch tabs; the switch
           // happens in CB_PVP_RANKING_HIGH_S once the reply arrives.
           MgrGVProtcol.Send(E_PROTO.PVP_RANKING_HIGH, new JSONPack());

			return true;
        }

       
        // Unhandled event types fall through here.
        return false;
    }

    //==========================================================================
    // <T> 전장 정보 버튼 이벤트.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @return <K>bool</K>
    //==========================================================================
    protected bool FUNC_BTN_INFORMATION(int _type, object _param)
    {
        // Information needs no server data, so this is the one tab that switches straight away.
        if ((int)E_COMMAND_TYPE.COMMAND == _type)
        {
            // 전장 정보.
            ChangeTransit(E_TRANSIT.INFORMATION);
            return true;
        }

        // Returns false for any event other than COMMAND.
        return false;
    }

    //==========================================================================
    // <T> 배틀 히스토리 버튼 이벤트.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @return <K>bool</K>
    //==========================================================================
    protected bool FUNC_BTN_HISTORY(int _type, object _param)
    {
        // History switches only after the PVP_HISTORY reply reaches CB_MATCH_HISTORY_S.
        if ((int)E_COMMAND_TYPE.COMMAND == _type)
        {

			// An empty request body is sent for the history list.
			MgrGVProtcol.Send(E_PROTO.PVP_HISTORY, new JSONPack());
		return true;
        }

        return false;
    }


    //==========================================================================
    // <T> 편성 관련 버튼 이벤트.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @return <K>bool</K>
    //==========================================================================
    protected bool FUNC_BTN_ORGANIZE(int _type, object _param)
    {
        // The organize tab requests fleet data first, because OpenOrganize needs the stored reply
        // to build its window.
        if ((int)E_COMMAND_TYPE.COMMAND == _type)
        {
			// The reply is handled by CB_FLEET_UPDATE_READY_S, which stores it and then changes
			// the tab.
			MgrGVProtcol.Send(E_PROTO.FLEET_UPDATE_READY, new JSONPack());

            return true;
        }

        return false;
    }


    //==========================================================================
    // <T> Profile 화면 컨트롤 버튼 이벤트.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @return <K>bool</K>
    //==========================================================================
    protected bool FUNC_WND_PROFILE(int _type, object _param)
    {
        // Only the profile's CLOSE command is handled; other profile commands return false.
        if (_type == (int)GVWndProfileOther.E_COM.CLOSE)
        {
            // Profile teardown order: destroy the profile window, close the modal, then release
            // the lock taken for it, before the underlying windows are restored.
            MgrWnd.FindDestroy((int)E_USER_CTRL.WND_PROFILE);
            MgrWnd.CloseModal(true);
            MgrWnd.LockDel();

            // Each window is looked up by id and acted on only if it exists, so this works
            // whichever tab opened the profile.
            GVWndPVPHistory wndHistory = MgrWnd.Find(ID_WND_HISTORY) as GVWndPVPHistory;
            GVWndPVPRanking wndRanking = MgrWnd.Find(ID_WND_RANKING) as GVWndPVPRanking;
            GVWndFooter wndFooter = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;

            // The list is refreshed before it is shown again, since ShowProfileWnd hid the history
            // window.
            if (wndHistory != null)
            {
                wndHistory.RefreshList();
                wndHistory.Show();
            }

            if (wndRanking != null)
            {
                wndRanking.RefreshList();
                wndRanking.Show();
            }

            if (wndFooter != null) 
            {
                // The footer guide text is reset to the competition-history guide message,
                // whichever tab is open.
                wndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_GUIDE_COMPETITION_HISTORY_01));
            }

            return true;
        }

        return false;
    }
    //==========================================================================
    // <T> 랭킹에 대한 Proto Call Back 이벤트.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @return <K>bool</K>
    //==========================================================================
    protected bool CB_PVP_RANKING_HIGH_S(E_PROTO _proto, object _param)
    {
        // The reply is stored before the tab switch, so it is already saved when the ranking tab
        // opens.
        MgrGVRecv.SetData(_proto, _param);
        // If the tab is locked or ranking is already current, ChangeTransit returns early; the
        // data is still stored.
        ChangeTransit(E_TRANSIT.RANKING);
        return true;
    }
    //==========================================================================
    // <T> 편성에 대한 Proto Call Back 이벤트.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @return <K>bool</K>
    //==========================================================================
    protected bool CB_FLEET_UPDATE_READY_S(E_PROTO _proto, object _param)
    {
        // OpenOrganize later reads this stored reply through MgrGVRecv.GetFleetUpdateReady.
        MgrGVRecv.SetData(_proto, _param);
        ChangeTransit(E_TRANSIT.ORGANIZE);
        return true;
    }

    //==========================================================================
    // <T> 전적에 대한 Proto Call Back 이벤트.</T>
    //------------------------------------------------------------------------
    // @version 1.0
    //
    // @return <K>bool</K>
    //==========================================================================
    protected bool CB_MATCH_HISTORY_S(E_PROTO _proto, object _param)
    {
        // Same pattern for the history reply: store it, then ask to switch to the history tab.
        MgrGVRecv.SetData(_proto, _param);
        ChangeTransit(E_TRANSIT.HISTORY);
        return true;
    }

}

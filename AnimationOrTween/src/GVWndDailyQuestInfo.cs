/*
 * Hosts a daily quest screen with two switchable content views, mission and stamp, plus a footer
 * of round tab buttons and a return button. OnCreate and Rebuild both draw the footer and open the
 * view named by m_eTransit. A tab click goes through ChangeTransit, which records the new view and
 * direction and sets m_bInvalidate instead of opening the view itself. A timer in m_fTabLock
 * blocks further switches for 0.7 seconds: it is started when the window is made and again by
 * every accepted switch, and Update counts it down. Return clicks and messages from the mission
 * view are re-posted under this window's own ID.
 */
using UnityEngine;

public class GVWndDailyQuestInfo : WndBase
{
    protected enum E_TRANSIT
    {
        MISSION,
        STAMP,
    }
    protected enum E_NEXT
    {
        RIGHT,
        LEFT,
    }

    /// <summary>
    /// Window IDs are taken per instance when the object is constructed rather than shared as
    /// constants.
    /// </summary>
    private int ID_BTN_RETURN = MgrWnd.GetNewWindowID();
    private int ID_BTN_MISSION = MgrWnd.GetNewWindowID();
    private int ID_BTN_STAMP = MgrWnd.GetNewWindowID();
    private int ID_WND_MISSION = MgrWnd.GetNewWindowID();
    private int ID_WND_STAMP = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Footer layout: button slots are W_TAB apart, counting leftward from X_TAB_END (see
    /// CaclButtonPositionX).
    /// </summary>
    protected const int X_TAB_END = 951;
    protected const int W_TAB = 142;
    protected const int Y_TAB = -49;
    protected const float TAB_LOCK = 0.7f;
    /// <summary>
    /// Positive while switching is locked, so tabs ignore input for TAB_LOCK seconds after the
    /// window is made; once expired it rests at -TAB_LOCK rather than zero.
    /// </summary>
    protected float m_fTabLock = TAB_LOCK;
    /// <summary>
    /// Direction of the latest switch, set by ChangeTransit from the enum order.
    /// </summary>
    protected E_NEXT m_eNext;
    private E_TRANSIT m_eTransit = E_TRANSIT.MISSION;
    public GVWndDailyQuestInfo()
    {

    }
    public void Start()
    {
        base.Start();
    }
    public void Update()
    {
        base.Update();

        if (m_fTabLock > 0f)
        {
            m_fTabLock -= MgrSystem.DeltaTime();
            if (m_fTabLock < 0f)
            {
                // Parking the value below zero keeps the countdown branch idle until LockTab makes
                // it positive again.
                m_fTabLock = -TAB_LOCK;
            }
        }
    }
    public override void OnCreate()
    {
        MakeFooter();

        RegCommand(ID_WND_MISSION, new CmdTable(FUNC_WND_MISSION));
        RegCommand(ID_BTN_MISSION, new CmdTable(FUNC_BTN_MISSION));
        RegCommand(ID_BTN_STAMP, new CmdTable(FUNC_BTN_STAMP));
        RegCommand(ID_BTN_RETURN, new CmdTable(FUNC_BTN_RETURN));

        OpenTransit(m_eTransit);

        base.OnCreate();
    }
    public override void Rebuild()
    {
        // Both content windows are destroyed whichever one is open, then the footer and the
        // current view are redrawn so tab states match the new m_eTransit.
        base.Rebuild();

        /** ウィンドウを破棄. */
        MgrWnd.FindDestroyWithAnime(ID_WND_MISSION, InfoWnd.E_OPEN_ANIME.DELAY);
        MgrWnd.FindDestroyWithAnime(ID_WND_STAMP, InfoWnd.E_OPEN_ANIME.DELAY);

        MakeFooter();

        OpenTransit(m_eTransit);
    }

    /** スタティック関数 *******************************************/
    /** 幅を計算する. */
    public static int CalcWidth()
    {
        return 960;
    }
    /** 高さを計算する. */
    public static int CalcHeight()
    {
        return 600;
    }
    /** フッタボタンのX位置の計算. */
    protected int CaclButtonPositionX(int index)
    {
        // Slot 0 is the rightmost: 951 - 142 = 809 for the return button; slot 1 gives 667 and
        // slot 2 gives 525.
        return X_TAB_END - (1 + index) * W_TAB;
    }
    /** タブロック. */
    public bool IsTabLock()
    {
        return m_fTabLock > 0f;
    }
    protected void LockTab()
    {
        m_fTabLock = TAB_LOCK;
    }
    /** 汎用. タブ作成 [L] [R]. */
    protected GVWndComBtn CreateTab(int[] arID, string[] arLabel, int i)
    {
        // Returns null when either array is missing or too short for index i; MakeFooter passes
        // parallel arrays of equal length.
        if (arID == null || arLabel == null)
        {
            return null;
        }
        if (arID.Length <= i || arLabel.Length <= i)
        {
            return null;
        }

        // Tabs fill slots right to left, ending next to the return button: with two tabs, i = 0
        // gives iblank 1 and slot 2 (x 525), and i = 1 gives iblank 0 and slot 1 (x 667).
        int iblank = (arID.Length - i - 1);
        int x = CaclButtonPositionX(1 + iblank);
        int y = Y_TAB;

        // The button's own ID is destroyed before it is recreated, so each footer redraw keeps one
        // button per ID.
        MgrWnd.FindDestroy(arID[i]);

        string label = arLabel[i];
        InfoWnd winfo = new InfoWnd(arID[i], x, y, 0, 0, this);
        winfo.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_CIR, label, GVWPComBtnFlex.E_SIZE.SP);

        var wndBtn = GVWndComBtn.CreateFunc(winfo);
        wndBtn.ExpandColSize(1f, 1.5f);

        return wndBtn;
    }
    /** 汎用. アニメ. */
    protected InfoWnd.E_OPEN_ANIME GetHideAnime()
    {
        return InfoWnd.E_OPEN_ANIME.STATIC;
    }
    /** 汎用. アニメ. */
    protected InfoWnd.E_OPEN_ANIME GetShowAnime()
    {
        return InfoWnd.E_OPEN_ANIME.STATIC;
    }
    /** 汎用. タブ状態の設定. */
    protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex)
    {
        // The current view's tab is shown selected; any other tab passes IsEnableBtn and is shown
        // normal.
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
    protected bool IsEnableBtn(E_TRANSIT eTransit)
    {
        // True for any view other than the current one, and false for values outside the two
        // cases.
        switch (eTransit)
        {
            case E_TRANSIT.MISSION:
                return m_eTransit != E_TRANSIT.MISSION;
            case E_TRANSIT.STAMP:
                return m_eTransit != E_TRANSIT.STAMP;
            default:
                return false;
        }
    }

    /** 個別ウィンドウ表示. メイン. ***************************************/
    /** フッタ描画. */
    protected void MakeFooter()
    {
        // The three arrays are parallel: entry i of each describes the same tab.
        int[] arID = {
            ID_BTN_MISSION,
            ID_BTN_STAMP,
        };
        E_TRANSIT[] arTransit = {
            E_TRANSIT.MISSION,
            E_TRANSIT.STAMP,
        };
        string[] arLabel = {
            MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_BTN_MISSION),
            MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_BTN_STAMP),
        };

        for (int i = 0; i < arID.Length; ++i)
        {
            var wndBtn = CreateTab(arID, arLabel, i);
            ChangeTabState(wndBtn, arTransit, i);
        }

        // The return button always takes slot 0, to the right of the tabs.
        MgrWnd.FindDestroy(ID_BTN_RETURN);

        int x = CaclButtonPositionX(0);
        int y = Y_TAB;
        string labelReturn = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
        InfoWnd winfo = new InfoWnd(ID_BTN_RETURN, x, y, 0, 0, this);
        winfo.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_CIR, labelReturn, GVWPComBtnFlex.E_SIZE.SP);

        var wndBtnRet = GVWndComBtn.CreateFunc(winfo);
        wndBtnRet.ExpandColSize(1f, 1.5f);
    }
    /** トランジット. */
    protected void ChangeTransit(E_TRANSIT eTransit)
    {
        // The call is ignored while the tabs are locked or when the view is already current.
        // Otherwise it locks the tabs, records the direction (RIGHT when moving to a higher enum
        // value, e.g. MISSION to STAMP) and marks the window invalid rather than swapping views
        // here.
        if (IsTabLock())
        {
            return;
        }
        if (m_eTransit == eTransit)
        {
            return;
        }

        LockTab();

        m_eNext = ((int)eTransit > (int)m_eTransit) ? (E_NEXT.RIGHT) : (E_NEXT.LEFT);
        m_eTransit = eTransit;
        m_bInvalidate = true;
    }
    protected void OpenTransit(E_TRANSIT eTransit)
    {
        // Only the requested view is opened; Rebuild has already destroyed both views before
        // calling this.
        switch (eTransit)
        {
            case E_TRANSIT.MISSION:
                OpenMission();
                break;
            case E_TRANSIT.STAMP:
                OpenStamp();
                break;
        }
    }
    /** ミッション. */
    protected void OpenMission()
    {
        int widthWndRemove = GVWndDailyQuest.CalcWidth();
        int heightWndRemove = GVWndDailyQuest.CalcHeight();
        // Placed at the origin with GVWndDailyQuest's own size; both views receive the same
        // GVWPDailyQuest parameter taken from this window.
        MgrWnd.CreateWindow<GVWndDailyQuest>(new InfoWnd(ID_WND_MISSION, 0, 0, widthWndRemove, heightWndRemove, this)
        {
            ANIME_TYPE = GetShowAnime(),
            PARAM = GetParam<GVWPDailyQuest>(),
        });
    }
    /** スタンプ受取. */
    protected void OpenStamp()
    {
        // The stamp view sits 56 to the right, unlike the mission view at x 0.
        int x = 56;
        int widthWndRemove = GVWndDailyStamp.CalcWidth();
        int heightWndRemove = GVWndDailyStamp.CalcHeight();
        MgrWnd.CreateWindow<GVWndDailyStamp>(new InfoWnd(ID_WND_STAMP, x, 0, widthWndRemove, heightWndRemove, this)
        {
            ANIME_TYPE = GetShowAnime(),
            PARAM = GetParam<GVWPDailyQuest>(),
        });
    }
    protected bool FUNC_WND_MISSION(int _type, object _param)
    {
        // Forwards every command from the mission view, whatever its type, under this window's ID;
        // no handler is registered here for the stamp view.
        PostCommand(ID, _type, _param);
        return true;
    }
    protected bool FUNC_BTN_MISSION(int _type, object _param)
    {
        switch (_type)
        {
            // Type 0 switches to the mission view; other types return false and stay unhandled.
            case 0:
                if (IsTabLock())
                {
                    return true;
                }
                ChangeTransit(E_TRANSIT.MISSION);
                return true;
        }
        return false;
    }
    protected bool FUNC_BTN_STAMP(int _type, object _param)
    {
        switch (_type)
        {
            // Same pattern as the mission tab, targeting the stamp view.
            case 0:
                if (IsTabLock())
                {
                    return true;
                }
                ChangeTransit(E_TRANSIT.STAMP);
                return true;
        }
        return false;
    }
    protected bool FUNC_BTN_RETURN(int _type, object _param)
    {
        switch (_type)
        {
            case 0:
                /** タイトルに戻る. */
                PostCommand(ID, (int)GVWndDailyQuest.E_COM.CLOSE, _param);
                return true;
        }
        return false;
    }

}

/*
 * Shows the quest screen as a two-tab window with a return button. The chart page is a
 * GVWndQuestMiddleList and the detail page is a GVWndQuestDeleteList. OnCreate and Rebuild both
 * draw the footer tabs with MakeFooter, then open the page named by m_eTransit, which starts at
 * DETAIL. A tab press goes through its FUNC_BTN_ handler to ChangeTransit, which updates
 * m_eTransit and m_eNext, starts the m_fTabLock cooldown and sets m_bInvalidate. Rebuild removes
 * both pages and opens the current one. Update counts the cooldown down each frame, and opening
 * the chart marks quest-guide hints as shown so the unread badge goes away.
 */
using UnityEngine;
public class GVWndQuest : WndBase {
    //--------------------------------------------------------------------------
    // 定数.
    private const int X_WINDOW  = 6;
    private const int Y_WINDOW  = 114;

    /// <summary>
    /// Right edge of the tab row. Tabs and the return button are placed leftward from here in steps
    /// of W_TAB, and CalcWidth reuses this value as the window width.
    /// </summary>
    protected const int X_TAB_END = 951;
    protected const int W_TAB     = 142;
    protected const int Y_TAB     = -49;

    /// <summary>
    /// Cooldown in seconds, counted down with MgrSystem.DeltaTime, during which tab presses are
    /// ignored.
    /// </summary>
    protected const float TAB_LOCK = 0.7f;

    //==========================================================================
    // コマンド.

    //--------------------------------------------------------------------------
    /// コマンド.
    public enum E_COM {
        /// <summary>
        /// Command values start at 22, so CLOSE is 23. The return button posts it to this window's
        /// own ID.
        /// </summary>
        INVALID = 22,
        // 閉じる.
        CLOSE,
    };

    //--------------------------------------------------------------------------
    protected enum E_TRANSIT {
        /// <summary>
        /// Declaration order matters because ChangeTransit compares these values, so DETAIL counts
        /// as lying to the right of CHART.
        /// </summary>
        CHART,
        DETAIL,
    }

    protected enum E_NEXT {
        RIGHT,
        LEFT,
    }

    //==========================================================================
    // UI ID.
    private int ID_BTN_RETURN       = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Each instance takes fresh IDs from MgrWnd when it is constructed. These IDs key both the
    /// RegCommand handlers and the FindDestroy calls.
    /// </summary>
    private int ID_BTN_CHART        = MgrWnd.GetNewWindowID();
    private int ID_BTN_DETAIL       = MgrWnd.GetNewWindowID();

    private int ID_WND_CHART        = MgrWnd.GetNewWindowID();
    private int ID_WND_DETAIL       = MgrWnd.GetNewWindowID();

    /// <summary>
    /// ID of the unread badge sprite drawn on the chart tab.
    /// </summary>
    private int ID_BTN_NOTICE_NEW_MIDDLE  = MgrWnd.GetNewWindowID();

    // インスタンス変数.
    protected float m_fTabLock = TAB_LOCK;

    //==========================================================================
    // インスタンス変数.
    protected E_NEXT    m_eNext;
    /// <summary>
    /// Current page. It starts at DETAIL, so the detail list is the page OnCreate opens first.
    /// </summary>
    E_TRANSIT           m_eTransit = E_TRANSIT.DETAIL;

    //--------------------------------------------------------------------------
    //
    //--------------------------------------------------------------------------
    /// コンストラクタ
    public GVWndQuest() : base() {
    }

    //--------------------------------------------------------------------------
    //
    //--------------------------------------------------------------------------
    public void Start() {
        base.Start();
    }

    //--------------------------------------------------------------------------
    //
    //--------------------------------------------------------------------------
    public void Update() {
        base.Update();

        // タブ連打抑止.
        if (m_fTabLock > 0.0f) {
            // The lock counts down each frame. Starting from 0.7, it drops below zero after about
            // 0.7 s of frames and is then pinned at -0.7, so it stays negative and stops changing.
            // Because the field starts at TAB_LOCK, tabs are also locked for that long after the
            // window is created.
            m_fTabLock -= MgrSystem.DeltaTime();
            if (m_fTabLock < 0.0f) {
                // 解除.
                m_fTabLock = -TAB_LOCK;
            }
        }
    }

    //--------------------------------------------------------------------------
    /// 
    public override void OnCreate() {
        // The frame sprite is switched to WND_FRAME_NULL while the quest screen is open, and
        // FUNC_BTN_RETURN sets it back to WND_FRAME_BASE.
        UISlicedSprite us_spr = GetComponentInChildren<UISlicedSprite>();

        if (us_spr != null) {
            us_spr.spriteName = "WND_FRAME_NULL";
        }
        
        //----------------------------------------------------------------------
        // フッター
        MakeFooter();

        //----------------------------------------------------------------------
        // メッセージ.
        RegCommand(ID_WND_CHART,    FUNC_WND_CHART);
        // FUNC_WND_CHART re-posts commands from the chart child window under this window's ID.
        // Each tab button and the return button have their own handler.
        RegCommand(ID_BTN_CHART,    FUNC_BTN_CHART);
        RegCommand(ID_BTN_DETAIL,   FUNC_BTN_DETAIL);
        RegCommand(ID_BTN_RETURN,   FUNC_BTN_RETURN);

        //======================================================================
        //
        OpenTransit(m_eTransit);

        //----------------------------------------------------------------------
        // 全体設定.
        base.OnCreate();
    }

    //--------------------------------------------------------------------------
    ///  
    public override void Rebuild() {
        base.Rebuild();

        // Both page windows are removed, whichever one is open, before the tabs are rebuilt and
        // the current page is opened again. This way a tab switch does not leave the previous page
        // on screen.
        MgrWnd.FindDestroyWithAnime(ID_WND_CHART,  InfoWnd.E_OPEN_ANIME.DELAY);
        MgrWnd.FindDestroyWithAnime(ID_WND_DETAIL, InfoWnd.E_OPEN_ANIME.DELAY);

        MakeFooter();

        OpenTransit(m_eTransit);
    }

    //--------------------------------------------------------------------------
    ///  
    public static int CalcWidth() {
        // The width equals the tab row's right edge, so the return button at x = 809 plus W_TAB
        // ends flush with the window.
        return X_TAB_END;
    }

    //--------------------------------------------------------------------------
    ///  
    public static int CalcHeight() {
        return 460;
    }

    //--------------------------------------------------------------------------
    ///  
    public static WndBase Create(WndBase wndParent) {
        // ウインドウ情報.
        InfoWnd parent = new InfoWnd(17/*適当*/, X_WINDOW, Y_WINDOW, CalcWidth(), CalcHeight(), wndParent);

        // Children are positioned manually. The window slides in from the right with a fade and
        // sits on the view's front layer.
        parent.CHILD_TYPE   = InfoWnd.E_CHILD_TYPE.MANUAL;
        parent.Z            = MgrGVApp.GetView().FRONT_LAYER;
        parent.ANIME_TYPE   = InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA;

        GVWndQuest wMenu = MgrWnd.CreateWindow<GVWndQuest>(parent);

        return wMenu;
    }

    //--------------------------------------------------------------------------
    //
    protected int CaclButtonPositionX(int index) {
        // Index 0 is the rightmost slot: 0 gives 951 - 142 = 809 for the return button, 1 gives
        // 667 and 2 gives 525.
        return X_TAB_END - (1 + index) * W_TAB;
    }

    //--------------------------------------------------------------------------
    //
    public bool IsTabLock() {
        return m_fTabLock > 0.0f;
    }

    //--------------------------------------------------------------------------
    //
    protected void LockTab() {
        // Restarts the full cooldown. ChangeTransit calls it on every accepted switch.
        m_fTabLock = TAB_LOCK;
    }

    //--------------------------------------------------------------------------
    /// タブ作成.
    protected GVWndComBtn CreateTab(int[] arID, string[] arLabel, int i) {
        // Returns null when either array is missing or when i lies outside either array.
        // MakeFooter passes the result straight to ChangeTabState.
        if (arID == null || arLabel == null) {
            return null;
        }
        if (i >= arID.Length || i >= arLabel.Length) {
            return null;
        }

        //左のタブから順なので逆にする
        int index = arID.Length - i - 1;

        // Slots are counted from the right and the return button owns slot 0. With two tabs, i = 0
        // gives index 1 and x = CaclButtonPositionX(2) = 525, and i = 1 gives index 0 and x = 667,
        // so the first array entry ends up leftmost.
        int x = CaclButtonPositionX(1 + index);

        // Any existing button with this ID is removed first, so rebuilding the footer does not
        // stack duplicate buttons.
        MgrWnd.FindDestroy(arID[i]);

        // ボタンラベル.
        string strLabel = arLabel[i];

        // 通常ボタン
        InfoWnd iw = new InfoWnd(arID[i], x, Y_TAB, 0, 0, this);
        iw.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_CIR, strLabel, GVWPComBtnFlex.E_SIZE.SP);
        GVWndComBtn btn = GVWndComBtn.CreateFunc(iw);

        btn.ExpandColSize(0.5f * 2, 1.5f * 1); // ヨコに伸ばす

        return btn;
    }

    //--------------------------------------------------------------------------
    // 
    protected InfoWnd.E_OPEN_ANIME GetHideAnime() {
        return InfoWnd.E_OPEN_ANIME.STATIC;
    }

    //--------------------------------------------------------------------------
    // 
    protected InfoWnd.E_OPEN_ANIME GetShowAnime() {
        return InfoWnd.E_OPEN_ANIME.STATIC;
    }

    //--------------------------------------------------------------------------
    //
    protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex) {
        // The tab of the current page is shown selected. Otherwise a tab that IsEnableBtn rejects
        // is disabled, and any other tab is shown as normal.
        if (m_eTransit == arTransit[nIndex])//== 押されている場合
        {
            wndBtn.SetSelected();
            return;
        }
        else if(!IsEnableBtn(arTransit[nIndex]))
        {
            wndBtn.SetEnable(false, true);
            return;
        }

        wndBtn.SetNormal();
    }

    //--------------------------------------------------------------------------
    //
    protected bool IsEnableBtn(E_TRANSIT eTransit)
    {
        // A page's tab is enabled only while that page is not the current one. Values other than
        // CHART and DETAIL are treated as disabled.
        switch (eTransit)
        {
            case E_TRANSIT.CHART:
                return m_eTransit == E_TRANSIT.CHART ? false : true;

            case E_TRANSIT.DETAIL:
                return m_eTransit == E_TRANSIT.DETAIL ? false : true;

            default:
                return false;
        }
    }

    //--------------------------------------------------------------------------
    //
    protected void MakeFooter() {
        // フッタ作成.
        int[] arID              = new int[2];
        E_TRANSIT[] arTransit   = new E_TRANSIT[2];
        string[] arLabel        = new string[2];

        // Array order here is left to right on screen: the chart tab lands at 525 and the detail
        // tab at 667, because CreateTab reverses the slot index.
        arID[0]         = ID_BTN_CHART;
        arTransit[0]    = E_TRANSIT.CHART;
        arLabel[0]      = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_TABLE_TITLE);

        arID[1]         = ID_BTN_DETAIL;
        arTransit[1]    = E_TRANSIT.DETAIL;
        arLabel[1]      = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DETAIL);

        //======================================================================
        // タブを生成.
        GVWndComBtn btn;

        // Each tab is created and then styled against the current m_eTransit. After a switch, the
        // MakeFooter call in Rebuild therefore shows the new selection.
        for (int i = 0; i < arID.Length; ++i)
        {
            btn = CreateTab(arID, arLabel, i);
            ChangeTabState(btn, arTransit, i);
        }

        //未読
        int NOTICE_DIAMETER_M = 5;
        int NOTICE_OFFSET_M = 6;

        // The badge is drawn only while the quest guide list reports new or updated entries.
        // OpenChart removes it and marks every hint as shown.
        if (MgrGVPlayer.QUEST_GUIDE_LIST.CheckUpdatedOrNew())
        {
            GVWndComBtn chartBtn = MgrWnd.Find(ID_BTN_CHART) as GVWndComBtn;
            MgrWnd.CreateSpr(new IWIconSprR(ID_BTN_NOTICE_NEW_MIDDLE, 151, NOTICE_DIAMETER_M, NOTICE_OFFSET_M, chartBtn.GetWndButton()) { LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, });
        }

        //======================================================================
        // 戻る.
        {
            // The return button takes slot 0, the rightmost position at x = 809, to the right of
            // both tabs.
            MgrWnd.FindDestroy(ID_BTN_RETURN);

            int x = CaclButtonPositionX(0);
            int y = Y_TAB;

            string strLabel = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);

            InfoWnd iw = new InfoWnd(ID_BTN_RETURN, x, y, 0, 0, this);
            iw.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_CIR, strLabel, GVWPComBtnFlex.E_SIZE.SP);
            GVWndComBtn btnReturn = GVWndComBtn.CreateFunc(iw);

            btnReturn.ExpandColSize(0.5f * 2, 1.5f * 1); // ヨコに伸ばす
        }
    }

    //--------------------------------------------------------------------------
    // 
    protected void ChangeTransit(E_TRANSIT eTransit) {
        // 
        if (IsTabLock()) {
            return;
        }

        // Pressing the tab of the page already shown changes nothing and does not start the
        // cooldown.
        if (m_eTransit == eTransit) {
            //表示が変わらないのでreturn
            return;
        }

        // ロック.
        LockTab();

        // 進む.
        m_eNext = (eTransit > m_eTransit) ? E_NEXT.RIGHT : E_NEXT.LEFT;
        
        // m_eNext takes its direction from enum order: CHART to DETAIL is RIGHT, and DETAIL to
        // CHART is LEFT. Only state changes here, and Rebuild reads m_eTransit to open the new
        // page.
        m_eTransit  = eTransit;
        m_bInvalidate = true;
    }

    //--------------------------------------------------------------------------
    // 
    protected void OpenTransit(E_TRANSIT eTransit) {
        // Values other than CHART and DETAIL open no page.
        switch(eTransit) {
            case E_TRANSIT.CHART:
              OpenChart();
              break;

            case E_TRANSIT.DETAIL:
                OpenDetail();
                break;
        }
    }
    
    //--------------------------------------------------------------------------
    // 
    protected void OpenChart() {
        //既読
        MgrWnd.FindDestroy(ID_BTN_NOTICE_NEW_MIDDLE);
        // The badge sprite is removed and the earlier shown flags are cleared before the chart
        // opens. After it opens, every new and updated hint is marked shown, so later checks only
        // report changes made from this point on.
        MgrGVPlayer.QUEST_GUIDE_LIST.ClearShownNewHint();
        MgrGVPlayer.QUEST_GUIDE_LIST.ClearShownUpdatedHint();

        // チャート表示.
        MgrWnd.CreateWindow<GVWndQuestMiddleList>(new InfoWnd(ID_WND_CHART, 0, 0, GVWndQuestMiddleList.CalcWidth(), GVWndQuestMiddleList.CalcHeight(), this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = MgrGVApp.GetView().FRONT_LAYER, ANIME_TYPE = GetShowAnime() });

        //空白から更新チェックのため既読にする
        MgrGVPlayer.QUEST_GUIDE_LIST.SetAllNewHintShown();
        MgrGVPlayer.QUEST_GUIDE_LIST.SetAllUpdatedHintShown();

    }

    //--------------------------------------------------------------------------
    // 
    protected void OpenDetail() {
        // Opens the quest list page at this window's origin, using the size that class reports,
        // with no opening animation.
        MgrWnd.CreateWindow<GVWndQuestDeleteList>(new InfoWnd(ID_WND_DETAIL, 0, 0, GVWndQuestDeleteList.CalcWidth(), GVWndQuestDeleteList.CalcHeight(), this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = MgrGVApp.GetView().FRONT_LAYER, ANIME_TYPE = GetShowAnime() });
    }

    //--------------------------------------------------------------------------
    /// メッセージ処理：ウインドウ.
    protected bool FUNC_WND_CHART(int _type, object _param) {
        // Forwards any command from the chart child upward under this window's ID and reports it
        // as handled.
        PostCommand(ID, _type, _param);
        return true;
    }

    //--------------------------------------------------------------------------
    /// メッセージ処理：ボタン.
    protected bool FUNC_BTN_CHART(int _type, object _param) {
        // Only COMMAND-type messages are handled; other types return false. A press during the
        // cooldown is swallowed but still reported as handled.
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            if (IsTabLock()) {
                return true;
            }

            ChangeTransit(E_TRANSIT.CHART);
            return true;
        }
        return false;
    }

    //--------------------------------------------------------------------------
    /// メッセージ処理：ボタン.
    protected bool FUNC_BTN_DETAIL(int _type, object _param) {
        // Same flow as the chart tab, but requests the DETAIL page.
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            if (IsTabLock()) {
                return true;
            }

            ChangeTransit(E_TRANSIT.DETAIL);
            return true;
        }
        return false;
    }

    //--------------------------------------------------------------------------
    /// メッセージ処理：ボタン.
    protected bool FUNC_BTN_RETURN(int _type, object _param) {
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {

            // Restores the frame sprite that OnCreate hid, then removes the footer before posting
            // CLOSE.
            UISlicedSprite us_spr = GetComponentInChildren<UISlicedSprite>();
            if (us_spr != null) {
                us_spr.spriteName = "WND_FRAME_BASE";
            }
            
            //閉じる時にメニューの表示を外していたのでメニューウインドウに入れる
            MgrWnd.FindDestroy((int)E_USER_CTRL.WND_FOOTER);

            // 元に戻る.
            PostCommand(ID, (int)E_COM.CLOSE, _param);
            return true;
        }
        return false;
    }
}

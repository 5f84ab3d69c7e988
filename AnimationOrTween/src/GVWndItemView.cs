/*
 * Shows a four-tab item screen (item, blueprint, parts and ticket), where each tab is backed by
 * its own child window opened at one shared position. OnCreate builds the view, draws the tab
 * footer, binds each tab button to a handler and opens the window for m_eTransit. A tab press goes
 * through ChangeTransit, which locks the tabs, picks a slide direction, records the new tab and
 * sets m_bInvalidate. Rebuild then removes all four child windows with a delayed animation,
 * redraws the footer and opens the window for the stored tab. m_eTransit is the one piece of state
 * that the footer, the button states and the opened window all read.
 */
using System;
using UnityEngine;


/// <summary>
/// アイテムのビュー.
/// </summary>
public class GVWndItemView : GVWndViewBase
{
    /// <summary>
    /// The declared order sets the slide direction, because ChangeTransit compares the integer
    /// values. Moving from ITEM (0) to PARTS (2) slides RIGHT, and moving back slides LEFT.
    /// </summary>
    protected enum E_TRANSIT
    {
        ITEM,
        BLUEPRINT,
        PARTS,
        TICKET
    }

    /// <summary>
    /// ウインドウ位置
    /// </summary>
    private const int X_WINDOW = 26;
    /// <summary>
    /// All four tab windows open at this same point. Rebuild removes every one of them before
    /// OpenTransit creates the current one.
    /// </summary>
    private const int Y_WINDOW = 114;

    /// <summary>
    /// 遷移した一つ前の画面
    /// </summary>
    private E_TRANSIT m_eTransit = E_TRANSIT.ITEM;

    /// <summary>
    /// ウインドウのID
    /// </summary>
    int ID_BTN_ITEM = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Each button id is drawn from MgrWnd when the instance is created. It is passed to CreateTab
    /// and also keys the tab's handler in RegCommand.
    /// </summary>
    int ID_BTN_BLUEPRINT = MgrWnd.GetNewWindowID();
    int ID_BTN_PARTS = MgrWnd.GetNewWindowID();
    int ID_BTN_TICKET = MgrWnd.GetNewWindowID();

    /// <summary>
    /// These are the ids of the four tab content windows. Rebuild uses them to find and remove
    /// whichever one is open.
    /// </summary>
    int ID_WND_ITEM_ITEM = MgrWnd.GetNewWindowID();
    int ID_WND_ITEM_BLUEPRINT = MgrWnd.GetNewWindowID();
    int ID_WND_ITEM_PARTS = MgrWnd.GetNewWindowID();
    int ID_WND_ITEM_TICKET = MgrWnd.GetNewWindowID();

    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public GVWndItemView()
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
    /// 開始時に呼ぶ関数.
    /// </summary>
    public override void OnCreate()
    {
        int nX = 0;
        int nY = 0;
        int nWidth = GVWndViewBase.CalcWidth();
        int nHeight = GVWndViewBase.CalcHeight();

        // Viewを開始.
        base.MakeView(GVWndViewBase.E_VIEW_TYPE.ITEM, new Rect(nX, nY, nWidth, nHeight));

        // フッター.
        MakeFooter();

        MakeCommonFooter();
        
        // コマンド.
        RegCommand(ID_BTN_ITEM, new CmdTable(FUNC_BTN_ITEM));
        RegCommand(ID_BTN_BLUEPRINT, new CmdTable(FUNC_BTN_BLUEPRINT));
        RegCommand(ID_BTN_PARTS, new CmdTable(FUNC_BTN_PARTS));
        RegCommand(ID_BTN_TICKET, new CmdTable(FUNC_BTN_TICKET));
        // Opens the window for the starting tab only after the four handlers are registered.
        // base.OnCreate then finishes the setup.
        OpenTransit(m_eTransit);
        base.OnCreate();
    }

    /// <summary>
    /// 各種情報表示ウインドウの表示更新用
    /// </summary>
    public override void Rebuild()
    {
        base.Rebuild();
        // All four ids are passed because only m_eTransit is stored, and it already holds the new
        // tab. Removing each id clears whichever window belonged to the old tab.
        MgrWnd.FindDestroyWithAnime(ID_WND_ITEM_ITEM, InfoWnd.E_OPEN_ANIME.DELAY);
        MgrWnd.FindDestroyWithAnime(ID_WND_ITEM_BLUEPRINT, InfoWnd.E_OPEN_ANIME.DELAY);
        MgrWnd.FindDestroyWithAnime(ID_WND_ITEM_PARTS, InfoWnd.E_OPEN_ANIME.DELAY);
        MgrWnd.FindDestroyWithAnime(ID_WND_ITEM_TICKET, InfoWnd.E_OPEN_ANIME.DELAY);

        
        // フッター.
        MakeFooter();

        MakeCommonFooter();

        // Reopens using the tab that ChangeTransit stored, so the new window appears after the old
        // one has been removed.
        OpenTransit(m_eTransit);
    }

    /// <summary>
    /// メソッド名 GVWndItemView.CalcWidth()
    /// 説明     アイテム表示ビューの幅.
    /// 引数     なし.
    /// 戻り値   画面サイズ.
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    /// <summary>
    /// メソッド名 GVWndItemView.CalcHeight()
    /// 説明     アイテム表示ビューの高さ.
    /// 引数     なし.
    /// 戻り値   画面サイズ.
    /// </summary>
    public static int CalcHeight()
    {
        return 600;
    }

    /// <summary>
    /// フッター作成
    /// </summary>
    protected void MakeFooter()
    {
        // The three arrays are parallel: index i gives the button id, the tab's target and its
        // label. Their shared order decides the order in which the tabs are created, so all three
        // must stay aligned.
        int[] iFunc = new int[4]{ ID_BTN_ITEM, ID_BTN_BLUEPRINT, ID_BTN_PARTS, ID_BTN_TICKET };
        E_TRANSIT[] arTransit = new E_TRANSIT[4]{ E_TRANSIT.ITEM, E_TRANSIT.BLUEPRINT, E_TRANSIT.PARTS, E_TRANSIT.TICKET };

        string[] strFooter = new string[4]{ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_ITEM),
											MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PLANS),
                                            MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_SCOUT_SHIP),
                                            MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINCOM_02) };

        for (int i = 0; i < iFunc.Length; ++i)
        {
            GVWndComBtn wndBtn = CreateTab(iFunc, strFooter, i);
            ChangeTabState(wndBtn, arTransit, i);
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
        // Example: with m_eTransit at PARTS, index 2 is set selected. Indices 0, 1 and 3 pass
        // IsEnableBtn and are set normal.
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
    /// 遷移先番号から、結果的に遷移しないケースは、FALSEを返す
    /// </summary>
    /// <param name="eTransit"></param>
    /// <returns></returns>
    protected bool IsEnableBtn(E_TRANSIT eTransit)
    {
        // Returns true for any tab other than the current one, since pressing the current tab
        // would not change screens. A value outside the four cases returns false.
        switch (eTransit)
        {
            case E_TRANSIT.ITEM:
                return m_eTransit != E_TRANSIT.ITEM;
            case E_TRANSIT.BLUEPRINT:
                return m_eTransit != E_TRANSIT.BLUEPRINT;
            case E_TRANSIT.PARTS:
                return m_eTransit != E_TRANSIT.PARTS;
            case E_TRANSIT.TICKET:
                return m_eTransit != E_TRANSIT.TICKET;
        }
        return false;
    }

    /// <summary>
    /// 次の画面に遷移
    /// </summary>
    /// <param name="eTransit"></param>
    protected void ChangeTransit(E_TRANSIT eTransit)
    {
        // A locked tab bar ignores the press. LockTab below sets that lock, so a second press
        // before the lock is released is ignored.
        if (IsTabLock()) { return; }

        // Pressing the tab that is already current does nothing and leaves the lock untouched.
        if (m_eTransit == eTransit) { return; }

        LockTab();
        // The direction is picked before m_eTransit is overwritten, because it compares against
        // the old tab. For example, TICKET (3) to BLUEPRINT (1) gives LEFT.
        m_eNext = (((int)eTransit > (int)m_eTransit) ? E_NEXT.RIGHT : E_NEXT.LEFT);
        m_eTransit = eTransit;
        // Only marks the view for redraw; the new tab's window is not opened here but in Rebuild
        // through OpenTransit.
        m_bInvalidate = true;
    }

    /// <summary>
    /// 画面を開く
    /// </summary>
    /// <param name="eTransit"></param>
    protected void OpenTransit(E_TRANSIT eTransit)
    {
        // A value outside the four cases opens no window.
        switch (eTransit)
        {
            case E_TRANSIT.ITEM: OpenItem(); break;
            case E_TRANSIT.BLUEPRINT: OpenBluePrint(); break;
            case E_TRANSIT.PARTS: OpenParts(); break;
            case E_TRANSIT.TICKET: OpenTicket(); break;
        }
    }

    /// <summary>
    /// アイテム
    /// </summary>
    protected void OpenItem()
    {
        InfoWnd info = new InfoWnd(ID_WND_ITEM_ITEM, X_WINDOW, Y_WINDOW, GVWndItemItem.CalcWidth(), GVWndItemItem.CalcHeight(), this);
        // Each tab window takes its show animation from GetShowAnime and has this view as its
        // parent. Across the four Open methods, only the id, the window type and the size differ.
        info.ANIME_TYPE = GetShowAnime();
        MgrWnd.CreateWindow<GVWndItemItem>(info);
    }

    /// <summary>
    /// 設計図
    /// </summary>
    protected void OpenBluePrint()
    {
        InfoWnd info = new InfoWnd(ID_WND_ITEM_BLUEPRINT, X_WINDOW, Y_WINDOW, GVWndItemBluePrint.CalcWidth(), GVWndItemBluePrint.CalcHeight(), this);
        info.ANIME_TYPE = GetShowAnime();
        MgrWnd.CreateWindow<GVWndItemBluePrint>(info);
    }

    /// <summary>
    /// パーツ
    /// </summary>
    protected void OpenParts()
    {
        InfoWnd info = new InfoWnd(ID_WND_ITEM_PARTS, X_WINDOW, Y_WINDOW, GVWndItemShipParts.CalcWidth(), GVWndItemShipParts.CalcHeight(), this);
        info.ANIME_TYPE = GetShowAnime();
        MgrWnd.CreateWindow<GVWndItemShipParts>(info);
    }

    /// <summary>
    /// 交換券
    /// </summary>
    protected void OpenTicket()
    {
        InfoWnd info = new InfoWnd(ID_WND_ITEM_TICKET, X_WINDOW, Y_WINDOW, GVWndItemTicket.CalcWidth(), GVWndItemTicket.CalcHeight(), this);
        info.ANIME_TYPE = GetShowAnime();
        MgrWnd.CreateWindow<GVWndItemTicket>(info);
    }

    //
    // イベント関数
    //

    /// <summary>
    /// 処理関数.
    /// </summary>
    protected bool FUNC_BTN_ITEM(int _type, System.Object _param)
    {
        // Only _type 0 is handled and returns true; any other _type returns false.
        if (_type == 0)
        {
            // A press while the tabs are locked still returns true, so it counts as handled
            // without switching.
            if (IsTabLock()) { return true; }

            ChangeTransit(E_TRANSIT.ITEM);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 処理関数.
    /// </summary>
    protected bool FUNC_BTN_BLUEPRINT(int _type, System.Object _param)
    {
        if (_type == 0)
        {
            if (IsTabLock()) { return true; }

            ChangeTransit(E_TRANSIT.BLUEPRINT);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 処理関数.
    /// </summary>
    protected bool FUNC_BTN_PARTS(int _type, System.Object _param)
    {
        if (_type == 0)
        {
            if (IsTabLock()) { return true; }

            ChangeTransit(E_TRANSIT.PARTS);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 処理関数.
    /// </summary>
    protected bool FUNC_BTN_TICKET(int _type, System.Object _param)
    {
        if (_type == 0)
        {
            // This handler leaves the lock check to ChangeTransit, which returns early when the
            // tabs are locked.
            ChangeTransit(E_TRANSIT.TICKET);
            return true;
        }
        return false;
    }
}

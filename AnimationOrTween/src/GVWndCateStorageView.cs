/*
 * Runs a full-screen view with two tabs, cooking and storage, each backed by a child window
 * created with this view as its parent. OnCreate builds the frame, the tab buttons and the common
 * footer, binds each tab button ID to its handler, then opens the content window for m_eTransit. A
 * tab press goes through ChangeTransit, which only records the new tab, its direction and
 * m_bInvalidate. Rebuild is where the old content windows are destroyed, the tabs redrawn and
 * OpenTransit run for the recorded tab.
 */
using UnityEngine;
/// <summary>
/// クラフト・ストレージ画面
/// </summary>
public class GVWndCateStorageView : GVWndViewBase
{
    public enum E_TRANSIT
    {
        COOKING = 0,
        STORAGE,
    }

    /// <summary>
    /// Nothing assigns this before ChangeTransit, so it starts at default(E_TRANSIT), which is
    /// COOKING (0), and the first OnCreate opens the cooking tab.
    /// </summary>
    private E_TRANSIT m_eTransit;

    /// <summary>
    /// These are instance field initializers, so each view instance draws four fresh IDs from
    /// MgrWnd; the buttons and content windows are later looked up and destroyed by these IDs.
    /// </summary>
    int ID_BTN_COOKING = MgrWnd.GetNewWindowID();
    int ID_BTN_STORAGE = MgrWnd.GetNewWindowID();
    int ID_WND_COOKING = MgrWnd.GetNewWindowID();
    int ID_WND_STORAGE = MgrWnd.GetNewWindowID();

    public E_TRANSIT TRANSIT { get { return m_eTransit; } }

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Activeになったときの１回だけを呼ばれる処理
    /// </summary>
    public override void OnCreate()
    {
        int _nX = 0;
        int _nY = 0;
        int _nW = GVWndViewBase.CalcWidth();
        int _nH = GVWndViewBase.CalcHeight();

        MakeView(E_VIEW_TYPE.CATE_STORAGE, new Rect(_nX, _nY, _nW, _nH));

        MakeFooter();

        MakeCommonFooter();

        RegCommand(ID_BTN_COOKING, FUNC_BTN_COOKING);
        RegCommand(ID_BTN_STORAGE, FUNC_BTN_STORAGE);

        OpenTransit(m_eTransit);

        base.OnCreate();
    }

    /// <summary>
    /// 再構築
    /// </summary>
    public override void Rebuild()
    {
        // Both content windows are destroyed whichever one is open, so the previous tab's window
        // is gone before the newly recorded tab is opened below.
        MgrWnd.FindDestroy(ID_WND_COOKING);
        MgrWnd.FindDestroy(ID_WND_STORAGE);

        MakeFooter();

        MakeCommonFooter();

        OpenTransit(m_eTransit);

        base.Rebuild();
    }

    /// <summary>
    /// このViewの幅
    /// ウィンドウに指定するときなどに使用する
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    /// <summary>
    /// このViewの高さ
    /// ウィンドウに指定するときなどに使用する
    /// </summary>
    public static int CalcHeight()
    {
        return 600;
    }

    #region ウィンドウの表示
    /// <summary>
    /// 下部分のボタンを作成
    /// </summary>
    protected void MakeFooter()
    {
        // The three arrays are parallel: index i gives the button ID, the tab it selects and its
        // label, so 0 is cooking and 1 is storage, and they must keep the same length and order.
        int[] arBtnID = new int[] { ID_BTN_COOKING, ID_BTN_STORAGE };

        E_TRANSIT[] arTransit = new E_TRANSIT[] { E_TRANSIT.COOKING, E_TRANSIT.STORAGE};

        string[] arLabel = new string[] { MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_MAIN_BUTTON_COOK),
                                                MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_MAIN_BUTTON_BOX)};

        for (int i = 0; i < arBtnID.Length; ++i)
        {
            GVWndComBtn wndBtn = CreateTab(arBtnID, arLabel, i);

            ChangeTabState(wndBtn, arTransit, i);
        }
    }

    /// <summary>
    /// ボタンの状態を更新
    /// </summary>
    /// <param name="wndBtn">ボタン</param>
    /// <param name="arTransit">遷移ID一覧</param>
    /// <param name="nIndex">自身の添え字</param>
    protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex)
    {
        // The current tab is checked first and drawn selected, so IsEnableBtn only decides between
        // disabled and normal for the other tabs.
        if (m_eTransit == arTransit[nIndex]) wndBtn.SetSelected();
        else if (!IsEnableBtn(arTransit[nIndex])) wndBtn.SetEnable(false);
        else wndBtn.SetNormal();
    }

    /// <summary>
    /// ボタンの押下を許可するか
    /// </summary>
    /// <param name="eTransit">遷移ID</param>
    /// <returns>押下可/不可</returns>
    protected bool IsEnableBtn(E_TRANSIT eTransit)
    {
        switch (eTransit)
        {
            // A tab is pressable only while it is not the current one; any E_TRANSIT value outside
            // the switch gives false.
            case E_TRANSIT.COOKING: return (m_eTransit != E_TRANSIT.COOKING);
            case E_TRANSIT.STORAGE: return (m_eTransit != E_TRANSIT.STORAGE);
            default: return false;
        }
    }
    #endregion

    #region タブ遷移処理
    /// <summary>
    /// タブの遷移
    /// </summary>
    /// <param name="eTransit">遷移ID</param>
    protected void ChangeTransit(E_TRANSIT eTransit)
    {
        // Presses are dropped while the tab lock is held or when they target the tab already
        // shown; otherwise the tabs are locked before the state changes.
        if (IsTabLock()) return;

        if (m_eTransit == eTransit) return;

        LockTab();

        // Direction follows enum order: COOKING (0) to STORAGE (1) gives RIGHT, and the reverse
        // gives LEFT.
        m_eNext = (m_eTransit < eTransit) ? E_NEXT.RIGHT : E_NEXT.LEFT;

        m_eTransit = eTransit;

        // No window is opened here; the change only shows once Rebuild runs OpenTransit with the
        // updated m_eTransit.
        m_bInvalidate = true;
    }

    /// <summary>
    /// 遷移先タブを開く
    /// </summary>
    /// <param name="eTransit">遷移ID</param>
    protected void OpenTransit(E_TRANSIT eTransit)
    {
        switch (eTransit)
        {
            /* クッキング */
            case E_TRANSIT.COOKING: OpenCooking(); break;
            /* ストレージ */
            case E_TRANSIT.STORAGE: OpenStorage(); break;
        }
    }
    #endregion

    #region 通信コールバック(ブロック制御系通信)
    /* クッキングボタン押下OKボタン処理 */
    protected bool FUNC_BTN_COOKING(int _type, object _param)
    {
        // Only the COMMAND type is handled and reported as consumed with true; every other type
        // returns false.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            ChangeTransit(E_TRANSIT.COOKING);
            return true;
        }

        return false;
    }

    /* ストレージボタン押下OKボタン処理 */
    protected bool FUNC_BTN_STORAGE(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            ChangeTransit(E_TRANSIT.STORAGE);
            return true;
        }

        return false;
    }
    #endregion

    #region 通信コールバック（サーバーからクライアントへのアクション）
    /// <summary>
    /// クッキング画面を開く
    /// </summary>
    protected void OpenCooking()
    {
        // Position and size come from the cooking window type's own static getters; ID_WND_COOKING
        // is the ID that Rebuild later destroys.
        int _nX = GVWndCateCooking.GetGlobalX();
        int _nY = GVWndCateCooking.GetGlobalY();

        int _nW = GVWndCateCooking.CalcWidth();
        int _nH = GVWndCateCooking.CalcHeight();

        InfoWnd infoWnd = new InfoWnd(ID_WND_COOKING, _nX, _nY, _nW, _nH, this);

        MgrWnd.CreateWindow<GVWndCateCooking>(infoWnd);
    }

    /// <summary>
    /// ストレージ画面を開く
    /// </summary>
    protected void OpenStorage()
    {
        int _nX = GVWndCateStorage.GetGlobalX();
        int _nY = GVWndCateStorage.GetGlobalY();

        int _nW = GVWndCateStorage.CalcWidth();
        int _nH = GVWndCateStorage.CalcHeight();

        InfoWnd infoWnd = new InfoWnd(ID_WND_STORAGE, _nX, _nY, _nW, _nH, this);

        MgrWnd.CreateWindow<GVWndCateStorage>(infoWnd);
    }
    #endregion
}

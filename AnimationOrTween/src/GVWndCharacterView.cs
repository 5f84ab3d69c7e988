/*
 * Runs the character screen with four tabs (bring, awake, list, stock), each showing one child
 * window, plus handlers for tab buttons, for actions from the list and awake windows, and for a
 * server receive. OnCreate picks the starting tab from a reserved command or an active tutorial,
 * builds the tabs, and opens that tab's window. Tab changes only record the target through
 * ChangeTransit, and Rebuild hides the old windows with animation and opens the new one.
 * m_rPresetChara carries a character ID from the list window to the next bring or awake window and
 * is cleared once used.
 */
using UnityEngine;
/// <summary>
/// キャラクター画面
/// </summary>
public class GVWndCharacterView : GVWndViewBase
{
    protected enum E_TRANSIT
    {
        BRING = 0,
        AWAKE,  // 7.5 V2対応 客将覚醒
        LIST,
        STOCK,
    }

    /// <summary>
    /// These are the content window positions: bring and awake sit at x 6, list and stock at x 31,
    /// and all four at y 114.
    /// </summary>
    private const int X_BRING = 6;
    private const int X_AWAKE = 6;
    private const int X_LIST = 31;
    private const int X_STOCK = 31;

    private const int Y_BRING = 114;
    private const int Y_AWAKE = 114;
    private const int Y_LIST = 114;
    private const int Y_STOCK = 114;

    /// <summary>
    /// This starts as BRING (0), the enum default, unless OnCreate overrides it.
    /// </summary>
    private E_TRANSIT m_eTransit;

    int ID_BTN_BRING = MgrWnd.GetNewWindowID();
    int ID_BTN_AWAKE = MgrWnd.GetNewWindowID();  /* 7.5 V2対応 客将用育成”覚醒”ボタン追加  */
    int ID_BTN_LIST = MgrWnd.GetNewWindowID();
    int ID_BTN_STOCK = MgrWnd.GetNewWindowID();

    int ID_WND_BRING = MgrWnd.GetNewWindowID();
    int ID_WND_AWAKE = MgrWnd.GetNewWindowID();  /* 7.5 V2対応 客将用育成”覚醒”ボタン追加  */
    int ID_WND_LIST = MgrWnd.GetNewWindowID();
    int ID_WND_STOCK = MgrWnd.GetNewWindowID();

    /// <summary>
    /// This is a one-shot selection handed to the next bring or awake window. It is reset to
    /// S_INFO_UID(0) as soon as one of them takes it, so a later plain tab press opens with no
    /// preset.
    /// </summary>
    private S_INFO_UID m_rPresetChara = new S_INFO_UID(0);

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
        // A reserved CHARACTER_LIST command opens the list tab, and clearing the reserve stops it
        // from applying again. The awake tutorial check runs after it, so that tutorial wins if
        // both hold.
        if (MgrGVApp.RESERVE_COM == E_COM_RESERVE.CHARACTER_LIST)
        {
            m_eTransit = E_TRANSIT.LIST;
            MgrGVApp.ClearReserve();
        }
        //チュートリアル中の場合．
        if (TBL_TUTORIAL.IsCharaAwakeTutorial())
            m_eTransit = E_TRANSIT.AWAKE;

        int _nX = 0;
        int _nY = 0;
        int _nW = GVWndViewBase.CalcWidth();
        int _nH = GVWndViewBase.CalcHeight();

        MakeView(E_VIEW_TYPE.CHARACTER, new Rect(_nX, _nY, _nW, _nH));

        MakeFooter();

        MakeCommonFooter();

        // During the ready or bring tutorial the footer's return button is disabled. The as cast
        // yields null when nothing of that type is found under ID_BTN_RETURN, hence the check.
        if(TBL_TUTORIAL.IsCharaReadyTutorial())
        {
            GVWndComBtn _btnReturn = MgrWnd.Find(ID_BTN_RETURN) as GVWndComBtn;
            if(_btnReturn != null)
                _btnReturn.SetEnable(false);
        }
        else if(TBL_TUTORIAL.IsCharaBringTutorial())
        {
            GVWndComBtn _btnReturn = MgrWnd.Find(ID_BTN_RETURN) as GVWndComBtn;
            if(_btnReturn != null)
                _btnReturn.SetEnable(false);
        }

        RegCommand(ID_BTN_BRING, FUNC_BTN_BRING);
        RegCommand(ID_BTN_AWAKE, FUNC_BTN_AWAKE);
        RegCommand(ID_BTN_LIST, FUNC_BTN_LIST);
        RegCommand(ID_BTN_STOCK, FUNC_BTN_STOCK);

        // Besides the tab buttons, the list and awake content window IDs get handlers, so commands
        // under those IDs reach FUNC_WND_LIST and FUNC_WND_AWAKE.
        RegCommand(ID_WND_LIST, FUNC_WND_LIST);

        RegCommand(ID_WND_AWAKE, FUNC_WND_AWAKE);

        OpenTransit(m_eTransit);

        base.OnCreate();
    }

    /// <summary>
    /// 再構築
    /// </summary>
    public override void Rebuild()
    {
        // Here the base rebuild runs first, unlike the other steps. All four content windows are
        // then removed with one hide animation, fetched once, before the footer is rebuilt and the
        // current tab opened.
        base.Rebuild();

        InfoWnd.E_OPEN_ANIME _eOpen = GetHideAnime();

        MgrWnd.FindDestroyWithAnime(ID_WND_BRING, _eOpen);
        MgrWnd.FindDestroyWithAnime(ID_WND_AWAKE, _eOpen);
        MgrWnd.FindDestroyWithAnime(ID_WND_LIST, _eOpen);
        MgrWnd.FindDestroyWithAnime(ID_WND_STOCK, _eOpen);

        MakeFooter();

        MakeCommonFooter();

        OpenTransit(m_eTransit);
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
        // Parallel arrays: index 0 is bring, 1 awake, 2 list, 3 stock. The tutorial checks below
        // rely on these indexes.
        int[] arBtnID = new int[] { ID_BTN_BRING, ID_BTN_AWAKE, ID_BTN_LIST, ID_BTN_STOCK };

        E_TRANSIT[] arTransit = new E_TRANSIT[] { E_TRANSIT.BRING, E_TRANSIT.AWAKE, E_TRANSIT.LIST, E_TRANSIT.STOCK };

        string[] arLabel = new string[] { MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_TRAINING),
                                                MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_AWAKING),
                                                MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_OFFICER_VIEW),
                                                MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_01)};

        for (int i = 0; i < arBtnID.Length; ++i)
        {
            GVWndComBtn wndBtn = CreateTab(arBtnID, arLabel, i);

            // The tutorial overrides come after ChangeTabState, so they replace whatever state it
            // set. In the bring tutorial only index 0 stays usable, and in the ready tutorial only
            // index 1 (awake); the bring check wins if both report true.
            ChangeTabState(wndBtn, arTransit, i);
            //チュートリアル中の場合は、邪魔になるのでタブボタンを無効化する．(必ずOpenTransitで前のタブが閉じてから遷移することを忘れずに)
            if (TBL_TUTORIAL.IsCharaBringTutorial())
            {
                //育成以外は無効.
                if (i != 0)
                    wndBtn.SetEnable(false);
            }
            else if (TBL_TUTORIAL.IsCharaReadyTutorial())
            {
                if (i != 1)
                    wndBtn.SetEnable(false);
            }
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
        if (m_eTransit == arTransit[nIndex]) wndBtn.SetSelected();
        else if (!IsEnableBtn(arTransit[nIndex])) wndBtn.SetEnable(false);
        else wndBtn.SetNormal();
    }
    #endregion

    #region タブ遷移処理
    /// <summary>
    /// タブの遷移
    /// </summary>
    /// <param name="eTransit">遷移ID</param>
    protected void ChangeTransit(E_TRANSIT eTransit)
    {
        if (IsTabLock()) return;

        if (m_eTransit == eTransit) return;

        LockTab();

        // Direction follows enum order BRING < AWAKE < LIST < STOCK; for example LIST (2) to AWAKE
        // (1) gives LEFT.
        m_eNext = (m_eTransit < eTransit) ? E_NEXT.RIGHT : E_NEXT.LEFT;

        m_eTransit = eTransit;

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
            /* 育成 */
            case E_TRANSIT.BRING: OpenBring(); break;

            /* 覚醒 */
            case E_TRANSIT.AWAKE: OpenAwake(); break;
            /* 一覧 */
            case E_TRANSIT.LIST: OpenList(); break;
            /* 客将 */
            case E_TRANSIT.STOCK: OpenStock(); break;
        }
    }
    #endregion

    #region タブ押下
    protected void OpenBring()
    {
        // The preset is attached as PARAM and then cleared, so only this one window receives it.
        InfoWnd _wnd = new InfoWnd(ID_WND_BRING, X_BRING, Y_BRING, GVWndCharaBring.CalcWidth(), GVWndCharaBring.CalcHeight(), this);
        _wnd.ANIME_TYPE = GetShowAnime();
        _wnd.PARAM = m_rPresetChara;
        m_rPresetChara = new S_INFO_UID(0);
        MgrWnd.CreateWindow<GVWndCharaBring>(_wnd);
    }

    protected void OpenAwake()
    {
        InfoWnd _wnd = new InfoWnd(ID_WND_AWAKE, X_AWAKE, Y_AWAKE, GVWndCharaAwake.CalcWidth(), GVWndCharaAwake.CalcHeight(), this);

        _wnd.PARAM = m_rPresetChara;
        _wnd.ANIME_TYPE = GetShowAnime();

        m_rPresetChara = new S_INFO_UID(0);

        // Awake is the one tab window in this class created with child type SLAVE.
        _wnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

        MgrWnd.CreateWindow<GVWndCharaAwake>(_wnd);
    }

    protected void OpenList()
    {
        MgrWnd.CreateWindow<GVWndCharaListView>(new InfoWnd(ID_WND_LIST, X_LIST, Y_LIST, GVWndCharaListView.CalcWidth(), GVWndCharaListView.CalcHeight(), this)
        {
            ANIME_TYPE = GetShowAnime(),
        });
    }

    protected void OpenStock()
    {
        MgrWnd.CreateWindow<GVWndCharaStockList>(new InfoWnd(ID_WND_STOCK, X_STOCK, Y_STOCK, GVWndCharaStockList.CalcWidth(), GVWndCharaStockList.CalcHeight(), this)
        {
            ANIME_TYPE = GetShowAnime(),
        });
    }
    #endregion

    #region パーツの表示制御
    /// <summary>
    /// ボタンの押下を許可するか
    /// </summary>
    /// <param name="eTransit">遷移ID</param>
    /// <returns>押下可/不可</returns>
    protected bool IsEnableBtn(E_TRANSIT eTransit)
    {
        switch (eTransit)
        {
            // A tab is pressable only while it is not current; values outside the switch give
            // false.
            case E_TRANSIT.BRING: return (m_eTransit != E_TRANSIT.BRING);
            case E_TRANSIT.AWAKE: return (m_eTransit != E_TRANSIT.AWAKE);
            case E_TRANSIT.LIST: return (m_eTransit != E_TRANSIT.LIST);
            case E_TRANSIT.STOCK: return (m_eTransit != E_TRANSIT.STOCK);
            default: return false;
        }
    }
    #endregion

    #region 通信コールバック(ブロック制御系通信)
    /* 育成ボタン押下 */
    protected bool FUNC_BTN_BRING(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // While tabs are locked the press is still reported as handled (true), but no
            // transition happens.
            if (IsTabLock()) return true;
            ChangeTransit(E_TRANSIT.BRING);
            return true;
        }

        return false;
    }

    /* 覚醒ボタン押下 */// 7.5V2 客将覚醒対応
    protected bool FUNC_BTN_AWAKE(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            if (IsTabLock()) return true;
            ChangeTransit(E_TRANSIT.AWAKE);
            return true;
        }

        return false;
    }

    /* 一覧ボタン押下 */
    protected bool FUNC_BTN_LIST(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            if (IsTabLock()) return true;
            ChangeTransit(E_TRANSIT.LIST);
            return true;
        }

        return false;
    }

    /* 客将一覧押下 */
    protected bool FUNC_BTN_STOCK(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            if (IsTabLock()) return true;
            ChangeTransit(E_TRANSIT.STOCK);
            return true;
        }

        return false;
    }
    #endregion

    #region 通信コールバック（WndからWndへのアクション）
    /// <summary>
    /// 一覧Wndからのアクションコールバック
    /// </summary>
    protected bool FUNC_WND_LIST(int _type, object _param)
    {
        // _param is unboxed as a ulong character UID, so null or any other boxed type throws. Type
        // 23 presets it and goes to bring, 24 goes to awake, and 25 goes to awake with the second
        // S_INFO_UID argument true. Any other type returns false.
        if (_type == 23)
        {
            m_rPresetChara = new S_INFO_UID((ulong)_param);
            ChangeTransit(E_TRANSIT.BRING);
            return true;
        }
        else if (_type == 24)
        {
            m_rPresetChara = new S_INFO_UID((ulong)_param);
            ChangeTransit(E_TRANSIT.AWAKE);
            return true;
        }

        else if (_type == 25)
        {
            m_rPresetChara = new S_INFO_UID((ulong)_param, true);
            ChangeTransit(E_TRANSIT.AWAKE);
            return true;
        }

        return false;
    }

    protected bool FUNC_WND_AWAKE(int _type, object _param)
    {
        // Only type 0 is handled, and it moves to the bring tab; other types return false.
        switch (_type)
        {
            case 0:
                ChangeTransit(E_TRANSIT.BRING);
                return true;
            default:
                break;
        }
        return false;
    }
    #endregion

    #region 通信コールバック（サーバーからクライアントへのアクション）
    /// <summary>
    /// 育成一段階シーケンス終了でのON_RECVコール用
    /// 最終的に育成の初期状態として遷移する
    /// MgrNetの、育成一段階シーケンス開始から以下のプロトコルを予約しているので、
    /// 育成の初期状態で受け取れることが保証されている
    ///     E_PROTO.EVOLUTION_CHARA
    ///     E_PROTO.EVOLUTION_READY_INFO_S
    ///     E_PROTO.CHARA_BRING_READY_S
    /// </summary>
    /// <param name="_proto"></param>
    /// <param name="_param"></param>
    protected bool CB_CHARA_BRING_READY_S(E_PROTO _proto, object _param)
    {
        // The received data is stored first, then bring is requested. If bring is already current
        // or the tabs are locked, ChangeTransit returns early and only the stored data changes.
        MgrGVRecv.SetData(_proto, _param);
        ChangeTransit(E_TRANSIT.BRING);
        return true;
    }

    protected void FUNC_IDLE_NONE_CALLBACK(object _param)
    {

    }
    #endregion
}

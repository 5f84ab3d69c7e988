/*
 * Runs the player-versus-player screen with four tabs: force info, rule explanation, battle and
 * ranking. OnCreate picks the start tab, where a reserved PVP command selects battle, and builds
 * the tabs. It then either shows a guidance message for a player with no force during the
 * competition term, or opens the tab at once. Tab presses go through ChangeTransit, and Rebuild
 * destroys the old content with animation and opens the recorded tab. For the battle tab, OpenPVP
 * only sends a request, and the window is created in CB_COMPETITION_PVP_S when the response
 * arrives.
 */
using UnityEngine;
/// <summary>
/// 対人戦画面
/// </summary>
public class GVWndCompetitionView : GVWndViewBase
{
    public enum E_TRANSIT
    {
        FORCE = 0,
        RULE,
        PVP,
        RANKING,
    }

    /// <summary>
    /// These are the content window positions: the rule window uses its own offset (18, 123), while
    /// the others share y 114.
    /// </summary>
    private const int WND_FORCE_X = 6;
    private const int WND_FORCE_Y = 114;
    private const int WND_INFO_X = 18;
    private const int WND_INFO_Y = 123;
    private const int WND_PVP_X = 67;
    private const int WND_PVP_Y = 114;
    private const int WND_RANKING_X = 20;
    private const int WND_RANKING_Y = 114;

    /// <summary>
    /// This starts as FORCE (0), the enum default, unless OnCreate reads a reserved PVP command.
    /// </summary>
    private E_TRANSIT m_eTransit;

    int ID_WND_FORCE = MgrWnd.GetNewWindowID();
    int ID_WND_RULE = MgrWnd.GetNewWindowID();
    int ID_WND_RANKING = MgrWnd.GetNewWindowID();
    int ID_WND_PVP = MgrWnd.GetNewWindowID();

    int ID_BTN_FORCE = MgrWnd.GetNewWindowID();
    int ID_BTN_RULE = MgrWnd.GetNewWindowID();
    int ID_BTN_RANKING = MgrWnd.GetNewWindowID();
    int ID_BTN_PVP = MgrWnd.GetNewWindowID();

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

        MakeView(E_VIEW_TYPE.COMPETITION, new Rect(_nX, _nY, _nW, _nH));

        if (MgrGVApp.RESERVE_COM == E_COM_RESERVE.COMPETITION_PVP)
        {
            m_eTransit = E_TRANSIT.PVP;
            MgrGVApp.ClearReserve();
        }

        MakeTab();

        MakeCommonFooter();

        // With no force chosen (FORCE == 0) during the term, a confirm message is shown instead of
        // opening a tab. Both dialog callbacks run FUNC_FORCE_SELECT, which opens the force window
        // without changing m_eTransit.
        if (MgrGVPlayer.COMPETITION_PLAYER.FORCE == 0
            && MgrGVPlayer.COMPETITION.IsCompetitionTerm())
        {
            string _strMes = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_TUTRIAL_GUIDANCE);
            WndParamYesNo _wP = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, _strMes, DefsCol.UI);
            GVWndYesNo.Create(_wP, FUNC_FORCE_SELECT, FUNC_FORCE_SELECT, false); 
        }
        else
        {
            OpenTransit(m_eTransit);
        }

        // The response callback registered here is what turns a battle request sent by OpenPVP
        // into a window.
        RegCommand(ID_BTN_FORCE, FUNC_BTN_FORCE);
        RegCommand(ID_BTN_RULE, FUNC_BTN_RULE);
        RegCommand(ID_BTN_PVP, FUNC_BTN_PVP);
        RegCommand(ID_BTN_RANKING, FUNC_BTN_RANKING);
        MgrGVProtcol.RegCallBack(E_PROTO.COMPETITION_PVP, CB_COMPETITION_PVP_S, null);

        base.OnCreate();
    }

    /// <summary>
    /// 再構築
    /// </summary>
    public override void Rebuild()
    {
        // All four content windows are removed, each with a freshly fetched hide animation, before
        // the tabs are remade.
        MgrWnd.FindDestroyWithAnime(ID_WND_FORCE, GetHideAnime());
        MgrWnd.FindDestroyWithAnime(ID_WND_RULE, GetHideAnime());
        MgrWnd.FindDestroyWithAnime(ID_WND_PVP, GetHideAnime());
        MgrWnd.FindDestroyWithAnime(ID_WND_RANKING, GetHideAnime());

        MakeTab();

        MakeCommonFooter();

        OpenTransit(m_eTransit);

        base.Rebuild();
    }

    /// <summary>
    /// This redraws only the tab buttons, so their enabled states can be recomputed from current
    /// competition data without a full rebuild.
    /// </summary>
    public void UpdateTabBtns()
    {
        MakeTab();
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
    /// Existing tab buttons are destroyed first, so repeated calls from OnCreate, Rebuild and
    /// UpdateTabBtns always build the buttons fresh from current state.
    /// </summary>
    protected void MakeTab()
    {
        //遷移用のボタンを作成
        
        MgrWnd.FindDestroy( ID_BTN_FORCE );
        MgrWnd.FindDestroy( ID_BTN_RULE );
        MgrWnd.FindDestroy( ID_BTN_PVP );
        MgrWnd.FindDestroy( ID_BTN_RANKING );

        // Parallel arrays: index 0 is force, 1 rule, 2 battle, 3 ranking. They must keep the same
        // length and order.
        int[] arBtnID = new int[] { ID_BTN_FORCE, ID_BTN_RULE, ID_BTN_PVP, ID_BTN_RANKING};

        E_TRANSIT[] arTransit = new E_TRANSIT[] { E_TRANSIT.FORCE, E_TRANSIT.RULE, E_TRANSIT.PVP, E_TRANSIT.RANKING};

        string[] arLabel = new string[] { 
                                            MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_FORCEINFOMATION),
											MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_RULE ),
											MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_BATTLE ),
                                            MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_RANKING)
                                        };
        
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
            case E_TRANSIT.FORCE: return (m_eTransit != E_TRANSIT.FORCE);
            case E_TRANSIT.RULE: return (m_eTransit != E_TRANSIT.RULE);
            // Battle is disabled outside the competition term and while the player has no force.
            case E_TRANSIT.PVP:
                if (!MgrGVPlayer.COMPETITION.IsCompetitionTerm()) return false;
                if (MgrGVPlayer.COMPETITION_PLAYER.FORCE == 0) return false;
                return (m_eTransit != E_TRANSIT.PVP);
            case E_TRANSIT.RANKING:
                // Ranking is disabled in the NOTICE state, during the term with no force, and when
                // RANKING_BTN_CLOSED is 1. For example, outside the term and not in NOTICE, with
                // FORCE 0 and the button not closed, it is still pressable from other tabs.
                if (MgrGVPlayer.COMPETITION.GetState() == E_EVENT_STATE.NOTICE) return false;
                if (MgrGVPlayer.COMPETITION.IsCompetitionTerm() 
                    && MgrGVPlayer.COMPETITION_PLAYER.FORCE == 0) return false;
                if (MgrGVPlayer.COMPETITION_RANKING.RANKING_BTN_CLOSED == 1) return false;
                return (m_eTransit != E_TRANSIT.RANKING);
            default: return false;
        }
    }
    #endregion

    #region タブ遷移処理
    /// <summary>
    /// 指定サブウィンドウに遷移する
    /// </summary>
    /// <param name="eTransit"></param>
    protected void OpenTransit(E_TRANSIT eTransit)
    {
        switch (eTransit)
        {
            case E_TRANSIT.FORCE: OpenForce(); break;
            case E_TRANSIT.RULE: OpenRule(); break;
            case E_TRANSIT.PVP: OpenPVP(); break;
            case E_TRANSIT.RANKING: OpenRanking(); break;
        }
    }

    /// <summary>
    /// タブの遷移
    /// </summary>
    /// <param name="eTransit">遷移ID</param>
    protected void ChangeTransit(E_TRANSIT eTransit)
    {
        if (IsTabLock()) return;

        if (m_eTransit == eTransit) return;

        LockTab();

        // For example, FORCE (0) to RANKING (3) gives RIGHT.
        m_eNext = (m_eTransit < eTransit) ? E_NEXT.RIGHT : E_NEXT.LEFT;

        m_eTransit = eTransit;

        m_bInvalidate = true;
    }
    #endregion

    #region 通信コールバック(ブロック制御系通信)
    /* 解説ボタン押下OKボタン処理  */
    protected bool FUNC_BTN_RULE(int _type, object _param)
    {
        // No lock check is made here: ChangeTransit drops the press if tabs are locked, yet true
        // is still returned.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            ChangeTransit(E_TRANSIT.RULE);
            return true;
        }

        return false;
    }

    /* 属性ボタン押下OKボタン処理  */
    protected bool FUNC_BTN_FORCE(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            ChangeTransit(E_TRANSIT.FORCE);
            return true;
        }

        return false;
    }

    /* ランキングボタン押下OKボタン処理 */
    protected bool FUNC_BTN_RANKING(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            ChangeTransit(E_TRANSIT.RANKING);
            return true;
        }

        return false;
    }

    /* 対戦ボタン押下OKボタン処理  */
    protected bool FUNC_BTN_PVP(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            ChangeTransit(E_TRANSIT.PVP);
            return true;
        }

        return false;
    }

    /// <summary>
    /// This opens the force content directly rather than through ChangeTransit, so the tab lock,
    /// the direction and m_eTransit are not touched.
    /// </summary>
    protected void FUNC_FORCE_SELECT(object _param)
    {
        OpenTransit(E_TRANSIT.FORCE);
    }

    #endregion

    #region 通信コールバック（サーバーからクライアントへのアクション）
    /// <summary>
    /// 解説画面を開く
    /// </summary>
    protected void OpenRule()
    {
        int _nW = GVWndCompetitionExp.CalcWidth();
        int _nH = GVWndCompetitionExp.CalcHeight();

        MgrWnd.CreateWindow<GVWndCompetitionExp>(new InfoWnd(ID_WND_RULE, WND_INFO_X, WND_INFO_Y, _nW, _nH, this)
        {
            ANIME_TYPE = GetShowAnime(),
        });
    }

    /// <summary>
    /// 属性選択画面を開く
    /// </summary>
    protected void OpenForce()
    {
        int _nW = GVWndCompetitionForceInfo.CalcWidth();
        int _nH = GVWndCompetitionForceInfo.CalcHeight();

        MgrWnd.CreateWindow<GVWndCompetitionForceInfo>(new InfoWnd(ID_WND_FORCE, WND_FORCE_X, WND_FORCE_Y, _nW, _nH, this)
        {
            ANIME_TYPE = GetShowAnime(),
        });
    }

    /// <summary>
    /// 対戦画面を開く
    /// </summary>
    protected void OpenPVP()
    {
        // Only an empty request is sent here; the battle window comes from the response callback.
        MgrGVProtcol.Send(E_PROTO.COMPETITION_PVP, new JSONPack());
    }

    /// <summary>
    /// ランキング画面を開く
    /// </summary>
    protected void OpenRanking()
    {
        int _nW = GVWndCompetitionRanking.CalcWidth();
        int _nH = GVWndCompetitionRanking.CalcHeight();

        MgrWnd.CreateWindow<GVWndCompetitionRanking>(new InfoWnd(ID_WND_RANKING, WND_RANKING_X, WND_RANKING_Y, _nW, _nH, this)
        {
            ANIME_TYPE = GetShowAnime(),
        });
    }


    //#7.3 V2フレームワーク対応
    /// <summary>
    /// 対戦画面を開く
    /// </summary>
    protected bool CB_COMPETITION_PVP_S(E_PROTO _proto, object _param)
    {
        // A null response or one of another type is rejected with false, and no window opens.
        // Otherwise battle points are initialised first, and the window is then created with the
        // response as its PARAM.
        S_RECV_COMPETITION_PVP_DATA _recvParam = _param as S_RECV_COMPETITION_PVP_DATA;
        if (_recvParam == null)
            return false;
        MgrGVPlayer.PVP.InitBtlPoint(_recvParam.BTL_PT, _recvParam.BTL_PT_RECOVER);


        int _nW = GVWndCompetitionPVP.CalcWidth();
        int _nH = GVWndCompetitionPVP.CalcHeight();

        MgrWnd.CreateWindow<GVWndCompetitionPVP>(new InfoWnd(ID_WND_PVP, WND_PVP_X, WND_PVP_Y, _nW, _nH, this)
        {
            ANIME_TYPE = GetShowAnime(),
            PARAM = _recvParam,
        });

        return true;
    }
    #endregion
}

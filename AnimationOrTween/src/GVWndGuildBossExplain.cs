/*
 * Shows a scrollable explanation panel. A content child window is clipped to a fixed-height
 * viewport, with a vertical scroll bar beside it. Wheel, flick and drag input all feed the scroll
 * bar's slider. OnCreate builds the child and the bar, and registers FUNC_SCROLL and FUNC_FLICK as
 * their command handlers. Every input path ends in ApplyScrValue, which turns the slider value
 * into a vertical offset for the child. m_nChildHeight and m_nViewHeight must therefore be set by
 * OnCreate before any scrolling arrives.
 */
using UnityEngine;

public class GVWndGuildBossExplain : WndBase {
    /// <summary>
    /// The same margin sets the x and y of the viewport and the y of the scroll bar, so both start
    /// at the same top edge.
    /// </summary>
    public const int MARGIN = 24;

    //==============================
    // ■ UI ID
    //==============================
    int ID_CHILD = MgrWnd.GetNewWindowID();
    int ID_SCROLL = MgrWnd.GetNewWindowID();

    //--<Control UI>----------------

    int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

    //==============================
    // ■ メンバ変数
    //==============================
    int m_nChildHeight;
    /// <summary>
    /// Visible height of the content, fixed at 383 in OnCreate. The scroll range is the gap between
    /// this and m_nChildHeight.
    /// </summary>
    int m_nViewHeight;
    /// <summary>
    /// Offset last handed to the child, starting at 0. ApplyScrValue keeps it so the next call can
    /// pass its negation before the new offset.
    /// </summary>
    int m_nMove;
    //==============================

    //==============================
    // ■ コンストラクタ
    //==============================
    public GVWndGuildBossExplain() {
    }

    //==============================
    // ■ 呼び出し設定
    //==============================
    public void Start() {
        base.Start();
    }

    //==============================
    // ■ 更新
    //==============================
    public void Update() {
    }

    //==============================
    // ■ 生成
    //==============================
    public override void OnCreate() {
        m_infoInit.ATTR |= 32;

        //------------------------
        // コンテンツ子ウインドウ
        int childWidth = GVChildGuildBossExplain.CalcWidth();
        // Provisional height used only to size the child's InfoWnd; it is replaced below by the
        // height the created child reports.
        m_nChildHeight = GVChildGuildBossExplain.CalcHeight();
        m_nViewHeight = 383;
        InfoWnd childInfo = new InfoWnd(ID_CHILD,
                                        0,
                                        0,
                                        childWidth,
                                        m_nChildHeight,
                                        this);
        // The sub-UI parameters give the visible area: as wide as the child but only m_nViewHeight
        // tall, placed at the margin.
        childInfo.PARAM_SUBUI = new WndParamSubUI(MARGIN,
                                                  MARGIN,
                                                  childWidth,
                                                  m_nViewHeight,
                                                  this);
        GVChildGuildBossExplain child = MgrWnd.CreateSubUI<GVChildGuildBossExplain>(childInfo);
        // The scroll range is taken from the built child's own scroll height, not from the static
        // CalcHeight estimate.
        m_nChildHeight = child.GetScrollHeight();

        //------------------------
        int posExitStrX = GVWndComBtn.ComX(CalcWidth(), 7);
        int posExitStrY = GVWndComBtn.ComY(CalcHeight());

        //------------------------
        // スクロールバー
        InfoWnd infoScroll = new InfoWnd(ID_SCROLL,
                                         MARGIN + childWidth,
                                         MARGIN,
                                         SCR_W,
                                         m_nViewHeight,
                                         this);
        infoScroll.PARAM = new ChildParamScrollBarV(0.25f);
        MgrWnd.CreateScr(infoScroll);

        //------------------------
        // コマンド登録
        RegCommand(ID_SCROLL, FUNC_SCROLL);
        // Flick and drag commands come from the content child, so touch gestures on the text
        // scroll it through the same slider as the wheel.
        RegCommand(ID_CHILD, FUNC_FLICK);

        //--<Control UI>----------------

        GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
        footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUIDE_EXPLAIN));

        //------------------------
        // 生成
        base.OnCreate();
    }

    //==========================================================================
    // □ ウインドウの大きさを算出
    //==========================================================================
    public static int CalcWidth() {
        return 951;
    }

    //==========================================================================
    // □ ウインドウの大きさを算出
    //==========================================================================
    public static int CalcHeight() {
        return 430;
    }

    //==========================================================================
    // □ ホイールで動かす
    //==========================================================================
    public override void OnWheelScroll(float fDelta) {
        ChildScrollBar csb = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
        WndBase child = MgrWnd.Find(ID_CHILD);
        // Nothing moves until both the bar and the child exist.
        if(null == csb || null == child) {
            return;
        }

        // The delta is applied to the slider first, so the bar holds the position and
        // ApplyScrValue reads it back from there.
        csb.AddSliderValue(fDelta);
        ApplyScrValue();
    }

    //==========================================================================
    // □ 現在のスクロール値を適応
    //==========================================================================
    protected void ApplyScrValue() {
        ChildScrollBar csb = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
        WndBase child = MgrWnd.Find(ID_CHILD);
        if(null == csb || null == child) {
            return;
        }

        // With a child taller than the view the result is zero or negative. For example, view 383,
        // child 583 and slider 0.5 give ceil(-200 * 0.5) = -100. Ceil rounds negative fractions
        // toward zero, so -100.4 becomes -100.
        int nMove = (int)Mathf.Ceil((m_nViewHeight - m_nChildHeight) * csb.VALUE);

        // MoveTo gets the negated stored offset and then the new one. m_nMove is updated only
        // afterwards, so the next call negates the value that was actually applied.
        child.MoveTo(new Vector2(0, -m_nMove));
        child.MoveTo(new Vector2(0, nMove));
        m_nMove = nMove;
    }

    //==========================================================================
    // □ スクロールバー通知
    //==========================================================================
    protected virtual bool FUNC_SCROLL(int _type, object _param) {
        // Only SCROLL_CHANGE moves the content, yet every type is reported as handled.
        switch (_type) {
            case (int)E_COMMAND_TYPE.SCROLL_CHANGE:
                ApplyScrValue();
                break;
        }

        return true;
    }

    //==========================================================================
    // □ フリックの処理
    //==========================================================================
    protected bool FUNC_FLICK(int _type, object _param) {
        switch(_type) {
            case (int)E_COMMAND_TYPE.FLICK: {
                // For FLICK the parameter is a packed int that S_INFO_FLICK unpacks.
                int bits = (int)_param;
                S_INFO_FLICK info = new S_INFO_FLICK(bits);

                //移動せん断し比率をだす
                float fDelta = (info.Y / INIT_INFO.HEIGHT);
                OnWheelScroll(-fDelta);
            }
            return true;
            //========================
            case (int)E_COMMAND_TYPE.DRAG: {
                // For DRAG the parameter is the ID of the dragged window, whose CAPTURE_DIFF
                // supplies the vertical movement.
                WndBase wndFlick = MgrWnd.Find((int)_param);
                if(null != wndFlick) {
                    //移動せん断し比率をだす
                    float fDelta = (wndFlick.CAPTURE_DIFF.y / INIT_INFO.HEIGHT);
                    OnWheelScroll(-fDelta);
                }
            }
            return true;
        }
        // Any other command type is left unhandled for other handlers.
        return false;
    }
}

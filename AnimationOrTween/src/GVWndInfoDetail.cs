/*
 * Shows one notice's full text in a scrollable child window with a vertical scroll bar and a close
 * button. OnCreate sizes the slider from the ratio of visible height to content height. Wheel
 * input and scroll-bar changes both end in ApplyScrValue, which moves the child according to the
 * slider value. Closing destroys the child and posts E_COM.CLOSE to the parent, which
 * GVWndInformation waits for.
 */
using UnityEngine;

/**
 * お知らせ詳細.
 */
public class GVWndInfoDetail : WndBase {
    /** スコープ列挙. */
    public new enum E_COM {
        /// <summary>
        /// CLOSE is 23. The new modifier hides the inherited E_COM with this window's own values.
        /// </summary>
        INVALID = 22,
        CLOSE,      /**< 閉じる. */
    }

    // 右項目一覧の余白.
    public const int MARGIN = 24;

    // 子ウィンドウID.
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    private int ID_CHILD = MgrWnd.GetNewWindowID();
    private int ID_SCROLL = MgrWnd.GetNewWindowID();

    private int m_nChildHeight = 0; // 子ウィンドウの大きさ.
    private int m_nViewHeight = 0;  // 表示スコープの大きさ.
    /// <summary>
    /// The last vertical offset applied to the child, kept so the next move can start from it.
    /// </summary>
    private int m_nMove = 0;        // 呼び出したスクロール.

    /** コンストラクタ.*/
    public GVWndInfoDetail() : base() {}

    /** Startイベント.*/
    public void Start () {}

    /** Updateイベント.*/
    public new void Update() {
        // ベース処理.
        base.Update();
    }

    /** ウィンドウ作成通知.*/
    public override void OnCreate() {
        var pSelItemInfo = this.GetParam<GVSPItemInfo>();

        m_infoInit.ATTR |= 32;

        // 本体ウィンドウ作成.
        int nBodyW = GVChildInfoDetail.CalcWidth();
        m_nChildHeight = GVChildInfoDetail.CalcHeight();    // 子ウィンドウが大きい(アイテムをすべて作成済み)からテンプレートで大きさ計算.
        m_nViewHeight = 383;

        var pInfo = new InfoWnd(ID_CHILD, 0, 0, nBodyW, m_nChildHeight, this);
        pInfo.PARAM = pSelItemInfo;
        pInfo.PARAM_SUBUI = new WndParamSubUI( MARGIN, MARGIN, nBodyW, m_nViewHeight, this, false );

        var pSub = MgrWnd.CreateSubUI<GVChildInfoDetail>(pInfo, 2 );
        // The content height reported by the sub UI replaces the template value used to size the
        // child.
        m_nChildHeight = pSub.GetScrollHeight();

        // スクロールバー作成.
        float fSliderSize = 0;
        // Content shorter than the 383-high view fills the whole slider. Otherwise, a child 766
        // high gives 383 / 766 = 0.5.
        if ( m_nChildHeight < m_nViewHeight ) {
            // データサイズが表示範囲に収まっているので最大まで表示.
            fSliderSize = 1.0f;
        } else {
            // 現在の表示位置に合わせる(アイテム数x表示率).
            fSliderSize = (float)m_nViewHeight / (float)m_nChildHeight;
        }

        var pInfoScroll = new InfoWnd(
            ID_SCROLL,
            MARGIN + nBodyW - MHX, // 中身がスクロールで外に表示されるように右端ピッタリに合わせる.
            MARGIN,
            18, m_nViewHeight, this);
        pInfoScroll.PARAM = new ChildParamScrollBarV( fSliderSize );
        MgrWnd.CreateScr(pInfoScroll);

        // 閉じるボタン
        MgrWnd.CreateBtn(
            new IWBtnBtnR(ID_BTN_CLOSE, (int)E_SYS_BTN.CLOSE, 0, 0, this)
        );

        // コマンド登録.
        RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );
        RegCommand( ID_CHILD, FUNC_CHILD );
        RegCommand( ID_SCROLL, FUNC_SCROLL );

        // ベース処理.
        base.OnCreate();
    }

    public static int CalcWidth() { return 923; }
    public static int CalcHeight() { return 431; }

    /** マウスホイール.*/
    public override void OnWheelScroll( float fDelta ) {
        // コンバートしてスクロールの関数を使う.
        var pScroll = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
        var pChild = MgrWnd.Find(ID_CHILD);
        if ( pScroll == null || pChild == null ) { return; }

        // The wheel delta goes into the slider first, and ApplyScrValue then reads the slider
        // back, so wheel and drag share one path.
        pScroll.AddSliderValue( fDelta );
        ApplyScrValue();
    }

    // スクロールの値でスクロールを確定させる.
    protected void ApplyScrValue() {
        var pScroll = MgrWnd.Find(ID_SCROLL) as ChildScrollBar;
        var pChild = MgrWnd.Find(ID_CHILD);
        if ( pScroll == null || pChild == null ) { return; }

        // スクロールスライダーに合わせて移動.
        int nMove = (int)Mathf.Ceil( (m_nViewHeight - m_nChildHeight) * pScroll.VALUE );
        // The offset runs from 0 at slider value 0 to (view minus child height) at 1. With a view
        // of 383, a child of 800 and a value of 0.5, -208.5 rounds up to -208. The child is first
        // moved by the negation of the previous offset and then by the new one.
        pChild.MoveTo(new Vector2( 0, -m_nMove));
        pChild.MoveTo(new Vector2( 0, nMove));

        m_nMove = nMove;
    }

    // 閉じるボタン.
    protected bool FUNC_BTN_CLOSE( int _type, object _param ) {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            // The child is destroyed before the parent is told of the close.
            MgrWnd.FindDestroy( ID_CHILD );

            //親に返事.
            PostCommand( ID, (int) E_COM.CLOSE, _param );

            return true;
        }

        return false;
    }

    // 子ウィンドウからコマンド通知.
    protected bool FUNC_CHILD( int _type, object _param ) {
        if ( _type == (int) E_COMMAND_TYPE.RECEIVE ) {
            //お知らせの場合このままでいい
            return true;
        }
        return false;
    }

    // スクロール通知.
    protected virtual bool FUNC_SCROLL( int _type, object _param ) {
        // Only SCROLL_CHANGE moves the content, yet true is returned for every type.
        switch (_type) {
        case (int) E_COMMAND_TYPE.SCROLL_CHANGE: {
            ApplyScrValue();
            } break;
        }

        return true;
    }
}

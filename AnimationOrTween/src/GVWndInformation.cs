/*
 * Lists operator notices in a modal and opens a detail modal for a selected one. MakeList turns
 * the received DATE, TITLE and CONTENTS arrays into list items, sorts them newest first and pads
 * them with disabled items up to eleven rows. Selecting a row hides this window, opens
 * GVWndInfoDetail and destroys the list. When the detail posts its CLOSE, the list is rebuilt from
 * the same received data and this window is shown again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 運営からのお知らせ画面.
/// </summary>
public class GVWndInformation : WndBase {
    /** コマンド列挙. */
    public new enum E_COM {
        /// <summary>
        /// CLOSE is 23 and is posted to the parent when one exists.
        /// </summary>
        INVALID = 22,
        CLOSE,      /**< 閉じる. */
    }

    // ウィンドウID.
    private int ID_CHILD_LIST_INFO = MgrWnd.GetNewWindowID();
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

    private int ID_WND_INFO_DETAIL = MgrWnd.GetNewWindowID();

    //最大表示数
    public const int MAX_VIEW_COUNT = 11;

    /** コンストラクタ.*/
    public GVWndInformation()
        : base() {}

    /** Startイベント.*/
    public void Start() {}

    /** Updateイベント.*/
    public new void Update() {
        // ベース処理.
        base.Update();
    }

    /** ウィンドウ作成通知.*/
    public override void OnCreate() {
        //「お知らせ」
        string s = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_INFORMATION );
        var pLbl = new InfoWndLbl( s, DefsCol.UI, 299, 19, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
        MgrWnd.CreateLbl( pLbl );

        //項目作成.
        MakeList();

        // 閉じるボタン
        MgrWnd.CreateBtn(
            new IWBtnBtnR(ID_BTN_CLOSE, (int)E_SYS_BTN.CLOSE, 0, 0, this)
        );

        // コマンド登録.
        RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );
        RegCommand( ID_CHILD_LIST_INFO, FUNC_CHILD_LOG_INFO );
        RegCommand( ID_WND_INFO_DETAIL, FUNC_WND_INFO_DETAIL );

        // ベース処理.
        base.OnCreate();
    }

    /// <summary>
    /// The modal uses the fixed ID WND_INFO. The received data goes in as PARAM, which both
    /// MakeList and the selection handler read back.
    /// </summary>
    public static GVWndInformation Create( WndBase wndParent, S_RECV_INFORMATION_DATA rRecv ) {
        int nW = CalcWidth();
        int nH = CalcHeight();
        var pInit = new InfoWnd((int)E_USER_CTRL.WND_INFO, 0, 0, nW, nH, wndParent) {
            ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
            PARAM_SUBUI = new WndParamSubUI(
                 181, 113, nW, nH, null, true ),
            PARAM = rRecv
        };

        var pRet = MgrWnd.CreateModal<GVWndInformation>(pInit);

        return pRet;
    }

    public static int CalcWidth() { return 601; }
    public static int CalcHeight() { return 431; }

    protected void MakeList() {
        var pRecvs = this.GetParam<S_RECV_INFORMATION_DATA>();

        // リストに登録するための一時変数.
        List<GVSPItemInfo> items = new List<GVSPItemInfo>();
        
        // 通知からAPI用の情報に変換して格納.
        for ( int i = 0; i < pRecvs.DATE.Length; ++i ) {
            // DATE, TITLE and CONTENTS are indexed together, so the other two need at least as
            // many entries as DATE. An unparseable date makes DateTime.Parse throw. Items are
            // numbered from 1 in received order before sorting, so each keeps its source number
            // after the sort.
            var arg = new GVSPItemInfo(i + 1);
            // インフォボスで指定したフォーマットに変換.
            var time = DateTime.Parse(pRecvs.DATE[i]);
            arg.SetInfo( time.ToString("yyyy/MM/dd"),
                         pRecvs.TITLE[i],
                         pRecvs.CONTENTS[i],
                         time.ToString("yyyy/MM/dd HH:mm:ss") );
            items.Add(arg);
        }

        // 日付でソート.
        items.Sort( CompareDateDsc );

        // 最大表示数に達するまで空白を入れる.
        for ( int i = items.Count; i < MAX_VIEW_COUNT; ++i ) {
            // Four notices get seven blank rows numbered 5 to 11. With eleven or more notices,
            // nothing is added.
            var arg = new GVSPItemInfo(i + 1);
            arg.SetEnable( false );
            items.Add(arg);
        }

        //ウィンドウ作成.
        int nPosX = 46;

        int nChildW = GVChildListInfo.CalcWidth();
        int nChildH = GVChildListInfo.CalcHeight(MAX_VIEW_COUNT);

        int nPosY = 49;

        var pInfo = new InfoWnd(ID_CHILD_LIST_INFO, nPosX, nPosY, nChildW, nChildH, this);
        pInfo.PARAM = new GVSPListInfo(MAX_VIEW_COUNT, items.Count, items);
        MgrWnd.CreateWindow<GVChildListInfo>(pInfo);
    }

    // 降順ソート用.
    public static int CompareDateDsc( GVSPItemInfo rA, GVSPItemInfo rB ) {
        DateTime lhs = DateTime.Now;
        DateTime rhs = DateTime.Now;

        // A date that fails to parse makes the pair compare as equal instead of stopping the sort.
        if ( DateTime.TryParse( rA.SORT_DATE, out lhs ) == false ) {
            return 0;
        }

        if ( DateTime.TryParse( rB.SORT_DATE, out rhs ) == false ) {
            return 0;
        }

        double lhsSec = TimeSpan.FromTicks( lhs.Ticks ).TotalSeconds;
        double rhsSec = TimeSpan.FromTicks( rhs.Ticks ).TotalSeconds;

        // The result is positive when B is newer, which puts B first. Dates one day apart give
        // 86400.
        return (int)(rhsSec - lhsSec); // 若い順.
    }

    protected bool FUNC_BTN_CLOSE( int _type, object _param ) {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            // Without a parent the window closes its own modal; with one it posts CLOSE instead.
            if ( null == PARENT ) {
                MgrWnd.CloseModal(true);
            } else {
                PostCommand( ID, (int) E_COM.CLOSE, _param );
            }
            return true;
        }
        return false;
    }

    // 詳細表示.
    protected bool FUNC_CHILD_LOG_INFO( int _type, object _param ) {
        // _param is unboxed before the type check, so every command from the list must carry a
        // boxed ulong.
        ulong ulIndex = (ulong)_param;

        // 表示クリック.
        if ( _type == (int) E_COMMAND_TYPE.LIST_SELECT ) {
            Hide();

            //二重クリック対策.
            MgrWnd.FindDestroy( ID_WND_INFO_DETAIL );

            var pSrcInfo = this.GetParam<S_RECV_INFORMATION_DATA>();

            var pSelItemInfo = new GVSPItemInfo((int)ulIndex + 1);
            // Turns the 1-based row number into an index into the received arrays. The raw date
            // string is used here as both display date and sort date.
            ulIndex--;

            pSelItemInfo.SetInfo(pSrcInfo.DATE[ulIndex], pSrcInfo.TITLE[ulIndex], pSrcInfo.CONTENTS[ulIndex], pSrcInfo.DATE[ulIndex]);

            //詳細画面
            int nW = GVWndInfoDetail.CalcWidth();
            int nH = GVWndInfoDetail.CalcHeight();
            var pInit = new InfoWnd(ID_WND_INFO_DETAIL, 0, 0, nW, nH, this) {
                ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
                PARAM_SUBUI = new WndParamSubUI(
                     20,
                     74,
                     nW, nH + GVWndComBtn.SpanSubY( 7 ), null, true ),
                PARAM = pSelItemInfo
            };
            MgrWnd.CreateModal<GVWndInfoDetail>(pInit);

            // The list is destroyed while the detail is open and recreated in
            // FUNC_WND_INFO_DETAIL.
            MgrWnd.FindDestroy(ID_CHILD_LIST_INFO);

            return true;
        }
        return false;
    }

    // 親の項目リストを再作成.
    protected bool FUNC_WND_INFO_DETAIL( int _type, object _param  ) {
        // This matches the CLOSE that GVWndInfoDetail posts with its own ID. The list is rebuilt
        // before Show, so the window reappears with it.
        if ( _type == (int) GVWndInfoDetail.E_COM.CLOSE ) {
            MgrWnd.FindDestroy( ID_CHILD_LIST_INFO );
            MakeList();

            Show();
            MgrWnd.CloseModal(true);

            return true;
        }
        return false;
    }
}

/*
 * Builds the friend screen: a friend-list child window and an invite button whose press is sent to
 * the parent window as E_COM.BEGINNER_INVITE. OnCreate creates the list and button through
 * MakeList, puts this screen's guide text in the footer, then registers the button's handler.
 * RefreshList asks an existing list child to reload.
 */
using UnityEngine;



/**
 * フレンド画面.
 */
public class GVWndFriend : WndBase {
    /** スコープ列挙. */
    public enum E_COM {
        /// <summary>
        /// Later members count up from 22, so BEGINNER_INVITE is 23 and CLOSE is 24. These are the
        /// values the parent receives through PostCommand.
        /// </summary>
        INVALID = 22,                   /**< 未定義. */
        BEGINNER_INVITE,                /**< 新規プレイヤー紹介へ. */
        CLOSE,                          /**< 閉じる. */
    }

    // 項目リストの座標.
    private const int LIST_X = 26;
    private const int LIST_Y = 29;

    // 子ウィンドウID.
    private int ID_WND_LIST = MgrWnd.GetNewWindowID();

    // コマンドID.
    private int ID_BTN_INVITE = MgrWnd.GetNewWindowID();

    /** コンストラクタ.*/
    public GVWndFriend() : base() {}

    /** Startイベント.*/
    public void Start() {
        // ベース処理.
        base.Start();
    }

    /** Updateイベント.*/
    public new void Update() {
        // ベース処理.
        base.Update();
    }

    /** ウィンドウ作成通知.*/
    public override void OnCreate() {
        // リスト作成.
        MakeList();

        { //説明文追加
            // The footer is looked up by its fixed control ID, not by an ID owned by this window.
            var footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
            footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.General_MSG_FRIEND_07 ) );
        }

        //「新規プレイヤー紹介へ」コマンド.
        RegCommand( ID_BTN_INVITE, FUNC_BTN_INVITE );

        // ベース処理.
        base.OnCreate();
    }

    /// フレンド一覧更新.
    public void RefreshList() {
        // 子ウィンドウ検索.
        var pListWnd = MgrWnd.Find(ID_WND_LIST) as GVChildFriendList;
        // Does nothing when the list child has not been created.
        if ( pListWnd != null ) {
            // 更新.
            pListWnd.Refresh();
        }
    }

    public static int CalcWidth() { return 915; }
    public static int CalcHeight() { return 461; }

    // リスト作成.
    protected void MakeList () {
        // Destroying any existing list first lets MakeList run again without leaving two children
        // under ID_WND_LIST.
        MgrWnd.FindDestroy(ID_WND_LIST);

        // The one mode value sets the list's width, its height and its parameter.
        var nScopeMode = GVCPFriendList.E_MODE.FRIEND_LIST;
        MgrWnd.CreateWindow<GVChildFriendList>(
            new InfoWnd(
                ID_WND_LIST, LIST_X, LIST_Y,
                GVChildFriendList.CalcWidth(nScopeMode),
                GVChildFriendList.CalcHeight(nScopeMode),
                this
            ) {
                PARAM = new GVCPFriendList(nScopeMode)
            }
        );

        // 新規プレイヤー紹介作成.
        int nX = ( CalcWidth() - GVSelItemFriend.CalcWidth() ) / 2 + 180;
        int nY = 13;
        string sTitle = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_INVITE );
        // The x position centres GVSelItemFriend's width inside the 915-wide window, then shifts
        // the button 180 to the right.
        var pBtn = GVWndComBtn.CreateFunc(
            new InfoWndR( ID_BTN_INVITE, nX, nY, 0, 0, this ) {
            PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, sTitle )
        });

        // iOS現金禁止フラグがtrueなら新規プレイヤー紹介ボタンを非表示.
        if ( Application.platform == RuntimePlatform.IPhonePlayer &&
            MgrHotUpdate.GetHotUpdateFlagBool( E_HOT_UPDATE_FLAG.APPLE_UNUSE_CASH ) ) {
            // The button is only hidden, so its command stays registered.
            pBtn.SetVisible(false);
        }
    }

    // 新規プレイヤー紹介.
    protected bool FUNC_BTN_INVITE( int _type, object _param ) {
        // Only COMMAND presses are handled. Returning false leaves other command types unhandled.
        if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            // 親に送信.
            PostCommand( m_nID, (int) E_COM.BEGINNER_INVITE, m_objParam );

            return true;
        }

        return false;
    }
}

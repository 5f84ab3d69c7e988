/*
 * Shows a modal with the player's numeric ID, taken from the window's init parameter. The ID sits
 * between a centred title label and a caution label, and a close button closes the modal.
 */
using UnityEngine;



/**
 * ハンゲーム用ID確認画面.
 */
public class GVWndHangameMyInfo : WndBase {
    // 子ウィンドウID.
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

    /** コンストラクタ.*/
    public GVWndHangameMyInfo() : base() {}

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
        // PARAM must hold a boxed uint. Unboxing any other type, or null, throws.
        uint uID = (uint)m_infoInit.PARAM;

        // 確認項目名文字列作成
        string s = MgrGVFix.GetMes( E_SYS_MES.General_MSG_MENU_ENQUIRY_TITLE );

        // 確認項目名文字列.
        var pLbl = new InfoWndLbl( s, DefsCol.UI, 339, 29, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
        MgrWnd.CreateLbl( pLbl );

        // 確認ID文字列作成
        string sID = MgrGVFix.GetMes( E_SYS_MES.General_MSG_MENU_ENQUIRY_ID ) + uID.ToString();

        // 確認ID文字列.
        var pLblID = new InfoWndLbl( sID, DefsCol.UI, 339, 69, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
        // The ID is appended as decimal text after the localized prefix.
        MgrWnd.CreateLbl( pLblID );

        // 注意文字列作成
        string sCaution = MgrGVFix.GetMes( E_SYS_MES.General_MSG_MENU_ENQUIRY_CAUTION );

        // 注意文字列.
        var pLblCaution = new InfoWndLbl( sCaution, DefsCol.UI, 59, 149, MgrSystem.FS_W18, this );
        MgrWnd.CreateLbl( pLblCaution );

        // 閉じるボタン
        MgrWnd.CreateBtn(
            new IWBtnBtnR(ID_BTN_CLOSE, (int)E_SYS_BTN.CLOSE, 0, 0, this)
        );

        // コマンド登録.
        RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );

        // ベース処理.
        base.OnCreate();
    }

    public static int CalcWidth() { return 681; }
    public static int CalcHeight() { return 280; }

    protected bool FUNC_BTN_CLOSE( int _type, object _param ) {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            // Closes through MgrWnd.CloseModal instead of posting a command to a parent window.
            MgrWnd.CloseModal(true);
            return true;
        }
        return false;
    }
}

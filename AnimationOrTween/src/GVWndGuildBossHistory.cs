/*
 * Opens a guild boss history dialog that holds a list child window and a return button. OnCreate
 * builds the button and a new list. RefreshList lets callers reload the list in place. Pressing
 * the button closes the modal and then posts E_COM.CLOSE from this window, so listeners learn that
 * the dialog has gone.
 */
using UnityEngine;

public class GVWndGuildBossHistory : WndBase {
    /// <summary>
    /// Top-left position of the list child inside this window.
    /// </summary>
    private const int LIST_X = 26;
    private const int LIST_Y = 29;

    //==============================
    // ■ 公開イベント
    //==============================
    public enum E_COM {
        /// <summary>
        /// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
        /// </summary>
        INVALID = 22,

        /// <summary>
        /// Takes the value 23. FUNC_BTN_CLOSE posts it together with the button's parameter.
        /// </summary>
        CLOSE
    }

    //==============================

    //==============================
    // イベントID系
    //==============================
    int ID_WND_LIST = MgrWnd.GetNewWindowID();

    //--<Control UI>----------------
    int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

    //==============================

    //==============================
    // ■ コンストラクタ
    //==============================
    public GVWndGuildBossHistory() {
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
        base.Update();
    }

    //==============================
    // ■ インターフェイス：生成
    //==============================
    public override void OnCreate() {
        //--<Control UI>----------------
        int widthBtnReturn = 783;
        int posX = -45;
        string returnTitle = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
        GVWPComBtn paramComBtnR = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, returnTitle);

        // widthBtnReturn is passed in the x slot and posX in the y slot, so the button is placed
        // at (783, -45) relative to this window with a size of 0 by 0.
        GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE,
                                           widthBtnReturn,
                                           posX,
                                           0, 0,
                                           this) { PARAM = paramComBtnR }
        );
        // Presses on the return button are routed to FUNC_BTN_CLOSE.
        RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

        //------------------------
        // リスト作る
        MgrWnd.FindDestroy(ID_WND_LIST);
        InfoWnd listInfo = new InfoWnd(ID_WND_LIST,
                                       LIST_X, LIST_Y,
                                       GVChildGuildBossHistory.CalcWidth(),
                                       GVChildGuildBossHistory.CalcHeight(),
                                       this);
        MgrWnd.CreateWindow<GVChildGuildBossHistory>(listInfo);

        //------------------------
        // 生成
        base.OnCreate();
    }

    //==============================
    // ■ リストリフレッシュ
    //==============================
    public void RefreshList() {
        GVChildGuildBossHistory list = MgrWnd.Find(ID_WND_LIST) as GVChildGuildBossHistory;
        // Does nothing when no list window exists under ID_WND_LIST.
        if(null != list) {
            list.Refresh();
        }
    }

    //==========================================================================
    // □ ウインドウの大きさを算出
    //==========================================================================
    public static int CalcWidth() {
        return 915;
    }

    //==========================================================================
    // □ ウインドウの大きさを算出
    //==========================================================================
    public static int CalcHeight() {
        return 461;
    }

    //==========================================================================
    // □ 「×」ボタン
    //==========================================================================
    protected bool FUNC_BTN_CLOSE(int _type, object _param) {
        switch(_type) {
            case (int)E_COMMAND_TYPE.COMMAND:
                // CLOSE is posted only after the modal is closed. It is addressed to this window's
                // own ID and carries the original button parameter.
                MgrWnd.CloseModal(true);
                PostCommand(ID, (int)E_COM.CLOSE, _param);
                return true;
        }
        // Any other command type from the button is reported as unhandled.
        return false;
    }
}

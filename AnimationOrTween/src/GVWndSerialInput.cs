/*
 * Builds a serial-code entry dialog with a guide label, a decide button, a text edit and a caution
 * label, and sets the footer guide text. OnCreate registers the decide command and the success and
 * failure handlers for E_PROTO.SERIAL, so a reply is handled only after the window has been
 * created. Pressing decide reads the edit text, skips empty input, and sends the rest as
 * S_SEND_SERIAL_DATA. The reply lands in CB_SERIAL_S or CB_SERIAL_F, and each of these opens a
 * confirm-message dialog with FUNC_SERIAL_INPUT_CALLBACK, which does nothing.
 */
using UnityEngine;

public class GVWndSerialInput : WndBase {
    private const ushort SERIAL_MIN_LENGTH = 15;
    /// <summary>
    /// Caps the edit's character count through SetMaxChars; FUNC_BTN_DECIDE itself checks only for
    /// empty text, not for length.
    /// </summary>
    private const ushort SERIAL_MAX_LENGTH = 19;

    #region -Constant-
    private const int DEF_WIDTH = 120;
    private const int DEF_HEIGHT = 40;
    #endregion

    /// <summary>
    /// Each instance takes fresh IDs from MgrWnd when it is constructed; they are used to find the
    /// child windows and to route button commands back here.
    /// </summary>
    private int ID_LBL_MSG = MgrWnd.GetNewWindowID();
    private int ID_LBL_CAUTION_MSG = MgrWnd.GetNewWindowID();
    private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();
    private int ID_EDIT_CHAT = MgrWnd.GetNewWindowID();

    public GVWndSerialInput()
        : base() {
    }

    #region -Func-
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        base.Update();
    }

    public override void OnCreate() {
        int nFontSize = MgrSystem.FS_W16;

        // CalcWidth() returns 915, so the guide label is centred at x 457 because integer division
        // drops the half.
        int nMsgClickCenterPosX_LBL_MSG = CalcWidth() / 2;
        int nMsgClickCenterPosY_LBL_MSG = 20;
        InfoWndLbl infoLblMSG = new InfoWndLbl(
            ID_LBL_MSG, MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_GUIDE), DefsCol.UI,
            nMsgClickCenterPosX_LBL_MSG, nMsgClickCenterPosY_LBL_MSG,
            nFontSize, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        WndLbl.CreateFunc(infoLblMSG);

        //StartBtn
        IWBtnBtn infoBtnBuy = new IWBtnBtn(ID_BTN_DECIDE, 1, 582, 126, 126, 33, this);
        infoBtnBuy.PARAM = 0;
        infoBtnBuy.TITLE = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION);
        GVWndIconLblBtn btnBuy = GVWndIconLblBtn.CreateFunc(infoBtnBuy) as GVWndIconLblBtn;
        btnBuy.SetFontSize(nFontSize);

        InfoWnd infoEdit = new InfoWnd(ID_EDIT_CHAT, 52, 86, 656, 36, this);
        infoEdit.PARAM = new ChildParamEdit(nFontSize, string.Empty, 6, -2);
        ChildEdit infoEdit2 = MgrWnd.CreateEdit(infoEdit);
        infoEdit2.SetMaxChars(SERIAL_MAX_LENGTH);
        // The edit starts empty, so the player types the whole code.
        infoEdit2.SetValidator(UIInputValidator.Validation.Name);

        InfoWndLbl infoLblMSG2 = new InfoWndLbl(ID_LBL_CAUTION_MSG, MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_CAUTION), DefsCol.UI,
                                                60, 174, nFontSize, this);
        WndLbl.CreateFunc(infoLblMSG2);

        // The footer is looked up by the fixed window ID 16 and used without a null check, so it
        // must already exist when this window is created.
        GVWndFooter rFooter = MgrWnd.Find(16) as GVWndFooter;
        rFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_GENERAL_MSG_MENU_GUIDE_SERIAL_INPUT));

        RegCommand(ID_BTN_DECIDE, FUNC_BTN_DECIDE);

        // Binds the server reply for E_PROTO.SERIAL to this instance: CB_SERIAL_S handles success
        // and CB_SERIAL_F handles failure.
        MgrGVProtcol.RegCallBack(E_PROTO.SERIAL, CB_SERIAL_S, CB_SERIAL_F);

        // Called last, after every child and registration is in place.
        base.OnCreate();
    }

    public static int CalcWidth() {
        return 915;
    }

    public static int CalcHeight() {
        return 461;
    }

    #endregion

    #region -CallBack Function-

    static protected void FUNC_SERIAL_INPUT_CALLBACK(object _param) {
    }

    #endregion

    /// <summary>
    /// Returns true for a COMMAND whether or not a request was sent; any other command type returns
    /// false.
    /// </summary>
    protected bool FUNC_BTN_DECIDE(int _type, object _param) {
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            string serial = string.Empty;
            ChildEdit edit = MgrWnd.Find(ID_EDIT_CHAT) as ChildEdit;
            // If the edit can't be found, serial stays empty and the check below blocks the send.
            if (edit != null) {
                serial = edit.GetText();
            }

            bool isRequest = true;

            //check serial code
            if (string.IsNullOrEmpty(serial) == true) {
                Debug.Log("Serial Code is EMPTY");
                isRequest = false;
            }

            if (isRequest == true) {
                S_SEND_SERIAL_DATA send = new S_SEND_SERIAL_DATA();
                send.MSG = serial;
                MgrGVProtcol.Send(E_PROTO.SERIAL, send);
            }

            return true;
        }
        return false;
    }


    #region -CallBack-
    /// <summary>
    /// Updates the present-box count from the reply and refreshes the status display before it
    /// shows what was received.
    /// </summary>
    protected bool CB_SERIAL_S(E_PROTO _proto, object _param) {
        S_RECV_SERIAL_DATA recv = _param as S_RECV_SERIAL_DATA;
        
        MgrGVPlayer.STATUS.SetPresentNum(recv.SERIAL_AFTER_PRESENT_BOX_NUM);
        GVWndPlayerStatus.NotifyUpdate();

        // A positive SERIAL_ITEM_PACK_ID means a package was granted, so the message names the
        // pack. Otherwise it names a single reward and its count.
        if(recv.SERIAL_ITEM_PACK_ID > 0) {
            S_FIX_ITEM_PACK rDepotPack = MgrGVFix.FindDataItemPack(recv.SERIAL_ITEM_PACK_ID);
            // If the pack ID has no fixed data, the handler returns without a dialog, although the
            // present count above has already been updated.
            if(rDepotPack == null) {
                return true;
            }
            string packName = rDepotPack.NAME.ToString(); 
            string packMsg = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_GET_ITEM_PACKAGE, packName);
            WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, packMsg, DefsCol.UI);
            GVWndYesNo.Create(param, FUNC_SERIAL_INPUT_CALLBACK);
        } else {
            // The reward name comes from SERIAL_TYPE and SERIAL_ITEM_ID, and SERIAL_NUM is passed
            // into the message as text.
            string item_name = DefsReward.GetRewardName(recv.SERIAL_TYPE, recv.SERIAL_ITEM_ID, false);
            string msg = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_GET_ITEM, item_name, recv.SERIAL_NUM.ToString());
            WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, msg, DefsCol.UI);
            GVWndYesNo.Create(param, FUNC_SERIAL_INPUT_CALLBACK);
        }
        return true;
    }

    /// <summary>
    /// Maps PROTO_RESULT to an error message and always shows it in a confirm dialog. Codes 1 and
    /// 10 and any unlisted code share the invalid-number text.
    /// </summary>
    protected bool CB_SERIAL_F(E_PROTO _proto, object _param) {
        S_RECV_SERIAL_DATA recv = _param as S_RECV_SERIAL_DATA;

        string str = string.Empty;

        switch(recv.PROTO_RESULT) {
            case 1 /*DefsPacket.RET_SERIAL_NO_INFO*/:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_ERROR_INVALID_NUMBER);
                break;
            case 8 /*DefsPacket.RET_SERIAL_EXPIRED*/:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_ERROR_OVER_TIME);
                break;
            case 9 /*DefsPacket.RET_SERIAL_REGISTER_AFTER*/:
                // Only this case puts extra data into the message: the serial's start date from
                // the reply.
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_ERROR_PREVIOUS_TIME, recv.SERIAL_START_DATE);
                break;
            case 11 /*DefsPacket.RET_SERIAL_FULL_USER_ACCEPT*/:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_ERROR_GET_MAX);
                break;
            case 10 /*DefsPacket.RET_SERIAL_FULL*/:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_ERROR_INVALID_NUMBER);
                break;
            case 4:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_ERROR_TIME_OUT);
                break;
            case 23 /*DefsPacket.RET_ALREADY_REGISTERED*/:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_ERROR_ALREADY_REGIST);
                break;
            default:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_ERROR_INVALID_NUMBER);
                break;
        }

        WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, str , DefsCol.UI);
        GVWndYesNo.Create(param, FUNC_SERIAL_INPUT_CALLBACK);
        return true;
    }
    #endregion
}

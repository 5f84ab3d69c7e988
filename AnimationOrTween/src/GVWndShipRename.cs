/*
 * A rename dialog with a label, an edit pre-filled with the current name from INIT_INFO.PARAM, and
 * decide and return buttons. The buttons do not rename anything themselves. Decide posts
 * E_COM.INPUT with the trimmed name, and return posts E_COM.RETURN, both to this window's own ID,
 * for another handler to act on.
 */
using UnityEngine;

public class GVWndShipRename : WndBase {

    private const byte MAX_LENGTH_CHARACTER_NAME = 6;
    /// <summary>
    /// The values start at 22, which makes INPUT 23 and RETURN 24. These are the command numbers
    /// posted by the buttons.
    /// </summary>
    public enum E_COM : int {
        INVALID = 22,
        INPUT,
        RETURN
    }

    private int ID_CHILD_EDIT = MgrWnd.GetNewWindowID();
    private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();
    private int ID_BTN_CANCLE = MgrWnd.GetNewWindowID();

    public GVWndShipRename()
        : base() {
    }

    #region -Func-
    public void Start() {
        base.Start();
    }

    // Update is called once per frame
    public void Update() {
        base.Update();
    }

    public override void OnCreate() {
        // PARAM is read as a string, and any other type gives null.
        string szShipName = INIT_INFO.PARAM as string;

        string szMsg = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_CHANGE_NAME_COMFIRM, 20, MAX_LENGTH_CHARACTER_NAME);
        InfoWndLblC infoWndLblC = new InfoWndLblC(szMsg, DefsCol.UI, 1, -55, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(infoWndLblC);

        InfoWnd infoChild = new InfoWnd(ID_CHILD_EDIT, 98, 80, 200, 40, this);
        infoChild.PARAM = new ChildParamEdit(MgrSystem.FS_W16, string.Empty, 6, -2);
        ChildEdit child = MgrWnd.CreateEdit(infoChild);
        child.SetMaxChars(Util.MAX_NAME_LENGTH);
        child.SetValidator(UIInputValidator.Validation.Name);
        child.SetText(szShipName);

        //Decide
        GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_DECIDE, 38, 140, 0, 0, this) {
            PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION), GVWPComBtnFlex.E_SIZE.SP)
        });

        //Return
        GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_CANCLE, 205, 140, 0, 0, this) {
            PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME), GVWPComBtnFlex.E_SIZE.SP)
        });

        RegCommand(ID_BTN_DECIDE, FUNC_BTN_DECIDE);
        RegCommand(ID_BTN_CANCLE, FUNC_BTN_CANCLE);

        base.OnCreate();

    }

    public static int CalcWidth() {
        return 399;
    }

    public static int CalcHeight() {
        return 200;
    }

    #endregion

    #region -Function-
    /// <summary>
    /// Returns an empty string when the edit window can't be found, so callers never get null from
    /// here.
    /// </summary>
    protected string GetInputName() {
        ChildEdit rEdit = MgrWnd.Find(ID_CHILD_EDIT) as ChildEdit;
        if (rEdit == null) {
            return string.Empty;
        }

        return rEdit.GetText();
    }
    #endregion

    #region --Command--
    protected bool FUNC_BTN_DECIDE(int _type, object _param) {
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            //validation
            string szStr = GetInputName();
            // Trimming first means input made only of whitespace also counts as empty. Nothing is
            // posted, but the command still returns true.
            szStr = szStr.Trim();
            if (string.IsNullOrEmpty(szStr)) {
                return true;
            }

            PostCommand(ID, (int)E_COM.INPUT, szStr);
            return true;
        }
        return false;
    }

    protected bool FUNC_BTN_CANCLE(int _type, object _param) {
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            PostCommand(ID, (int)E_COM.RETURN, null);
            return true;
        }
        return false;
    }

    #endregion
}

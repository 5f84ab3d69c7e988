/*
 * Lists the serial codes the player holds for output subjects, as a two-row child list window.
 * OnCreate needs a GVWPSerialOutputList parameter; without one it creates nothing but still calls
 * base.OnCreate. MakeContents rebuilds the list from m_rSerialOutputList, filtered by the fixed
 * serial-output table and the server time. It runs from OnCreate, from Rebuild, and from the
 * SERIAL_OUTPUT success reply, which passes its data in so it can be merged into the arrays.
 * Failure replies open a confirm-message dialog chosen by result code.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndSerialOutput : WndBase {
    private const ushort SERIAL_MIN_LENGTH = 15;
    private const ushort SERIAL_MAX_LENGTH = 19;

    #region -Constant-
    private const int DEF_WIDTH = 120;
    private const int DEF_HEIGHT = 40;

    private const int X_LIST = 34;
    private const int Y_LIST = 85;

    /// <summary>
    /// The number of list rows always shown. MakeContents pads with disabled rows up to this count
    /// and sizes the list window for it.
    /// </summary>
    private const int NUM_SUBJECT = 2;

    #endregion

    /// <summary>
    /// SUBJECT_ID, SERIAL_CODE, RECEIPT, ARCHIVE and TARGET are parallel arrays indexed per
    /// subject. They must keep equal lengths, which the resize block in MakeContents maintains.
    /// </summary>
    private S_UT_SERIAL_OUTPUT m_rSerialOutputList;

    private int ID_LBL_MSG = MgrWnd.GetNewWindowID();
    private int ID_LBL_CAUTION_MSG = MgrWnd.GetNewWindowID();
    private int ID_CHILD_SUBJECT_LIST = MgrWnd.GetNewWindowID();

    public GVWndSerialOutput()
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

        GVWPSerialOutputList gvWP = GetParam<GVWPSerialOutputList>();
        if (gvWP == null) {
            base.OnCreate();
            return;
        }

        int nMsgClickCenterPosX_LBL_MSG = 0;
        int nMsgClickCenterPosY_LBL_MSG = 20;
        // The object initializer sets X to X_LIST (34) after construction, which lines both labels
        // up with the list's left edge.
        WndLbl.CreateFunc(new InfoWndLbl(
            ID_LBL_MSG, MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_OUTPUT_GUIDE), DefsCol.UI,
            nMsgClickCenterPosX_LBL_MSG, nMsgClickCenterPosY_LBL_MSG,
            nFontSize, this, MgrWnd.E_INNER_PIVOT.TOPLEFT) { X = X_LIST });

        // Runs between the two labels, and uses the guard above: the parameter is known to exist
        // here.
        MakeContents();

        WndLbl.CreateFunc(new InfoWndLbl(
            ID_LBL_CAUTION_MSG, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKNOTICE_1), DefsCol.UI,
            nMsgClickCenterPosX_LBL_MSG, 360,
            nFontSize, this) { X = X_LIST });

        GVWndFooter rFooter = MgrWnd.Find(16) as GVWndFooter;
        rFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_GENERAL_MSG_MENU_GUIDE_SERIAL_OUTPUT));

        // Only SERIAL_OUTPUT replies are registered here. The success reply merges one subject and
        // redraws the list.
        MgrGVProtcol.RegCallBack(E_PROTO.SERIAL_OUTPUT, CB_SERIAL_OUTPUT_S, CB_SERIAL_F);

        base.OnCreate();
    }

    /// <summary>
    /// Calls MakeContents with no argument, so m_rSerialOutputList is reloaded from the window
    /// parameter before the list is rebuilt.
    /// </summary>
    public override void Rebuild() {
        MakeContents();
        base.Rebuild();
    }

    public static int CalcWidth() {
        return 760;
    }

    public static int CalcHeight() {
        return 342;
    }

    public void MakeContents(S_RECV_SERIAL_OUTPUT_DATA rParam = null) {
        // Removes the previous list child first, so the window created at the end is the only one
        // under this ID.
        MgrWnd.FindDestroy(ID_CHILD_SUBJECT_LIST);

        GVWPSerialOutputList gvWP = GetParam<GVWPSerialOutputList>();
        if (gvWP == null) {
            return;
        }

        // With rParam set, only the matching entry is updated and marked as earned and targeted;
        // a SUBJECT_ID not yet in the list gets a new entry at its end.
        if (rParam != null) {
            int nIDX = System.Array.IndexOf(m_rSerialOutputList.SUBJECT_ID, rParam.SUBJECT_ID );
            Debug.Log("nIDX:" + nIDX);
            if (nIDX == -1) {
                // Example: with 3 subjects and no match, nIDX becomes 3, all five arrays grow to
                // length 4 with their old elements kept, and index 3 is filled below.
                nIDX = m_rSerialOutputList.SUBJECT_ID.Length;
                System.Array.Resize(ref m_rSerialOutputList.SUBJECT_ID, nIDX + 1);
                System.Array.Resize(ref m_rSerialOutputList.SERIAL_CODE, nIDX + 1);
                System.Array.Resize(ref m_rSerialOutputList.RECEIPT, nIDX + 1);
                System.Array.Resize(ref m_rSerialOutputList.ARCHIVE, nIDX + 1);
                System.Array.Resize(ref m_rSerialOutputList.TARGET, nIDX + 1);
            }
            m_rSerialOutputList.SUBJECT_ID[nIDX] = rParam.SUBJECT_ID;
            m_rSerialOutputList.SERIAL_CODE[nIDX] = rParam.SERIAL_CODE;
            m_rSerialOutputList.RECEIPT[nIDX] = rParam.RECEIPT;
            // ARCHIVE is forced to 1, so with a RECEIPT of 0 from the reply the state logic below
            // makes this row ENABLE.
            m_rSerialOutputList.ARCHIVE[nIDX] = 1;
            m_rSerialOutputList.TARGET[nIDX] = 1;
        } else {
            m_rSerialOutputList = gvWP.SERIAL_OUTPUT_LIST;
        }

        // Real rows are numbered from 1. Filler rows instead get INDEX values starting at the
        // current row count.
        int nListIndex = 1;

        List<GVSPItemSerialOutputList> spList = new List<GVSPItemSerialOutputList>();
        S_FIX_ARRAY_SERIAL_OUTPUT arFix = MgrGVFix.GetArraySerialOutput();
        foreach (S_FIX_SERIAL_OUTPUT rFix in arFix) {
            System.DateTime oTime = MgrGVPlayer.SYSTEM.SERVER_TIME;
            // Skips fixed entries outside BEGIN_DATE through FINAL_DATE at the current server
            // time. Both end dates count as active.
            if (rFix.BEGIN_DATE > oTime || rFix.FINAL_DATE < oTime) {
                continue;
            }

            // The state starts as DISABLE, becomes RECVED when RECEIPT > 0, and then becomes
            // ENABLE when ARCHIVE > 0 and ARCHIVE > RECEIPT. For example, ARCHIVE 2 with RECEIPT 1
            // gives ENABLE, while ARCHIVE 1 with RECEIPT 1 gives RECVED.
            GVSPItemSerialOutputList.E_STATE eState = GVSPItemSerialOutputList.E_STATE.DISABLE;
            int nIDX = System.Array.IndexOf(m_rSerialOutputList.SUBJECT_ID, rFix.SUBJECT_ID);
            int nHave = 0;
            int nReceipt = 0;
            string serialCode = string.Empty;
            // Only active subjects found in the player's arrays get a row; other active fixed
            // entries are left out.
            if (nIDX != -1) {
                nHave = m_rSerialOutputList.ARCHIVE[nIDX];
                nReceipt = m_rSerialOutputList.RECEIPT[nIDX];
                serialCode = m_rSerialOutputList.SERIAL_CODE[nIDX];
                if (nReceipt > 0) {
                    eState = GVSPItemSerialOutputList.E_STATE.RECVED;
                }

                if (nHave > 0 && nHave > nReceipt) {
                    eState = GVSPItemSerialOutputList.E_STATE.ENABLE;
                }

                GVSPItemSerialOutputList rSPList = new GVSPItemSerialOutputList(
                    rFix.ID,
                    rFix.TITLE_NAME,
                    serialCode,
                    rFix.FINAL_DATE,
                    rFix.ID,
                    nListIndex++,
                    eState,
                    (byte)nHave
                );
                spList.Add(rSPList);
            }
        }

        // Pads the list to NUM_SUBJECT (2) rows. With no matches it adds disabled rows with INDEX
        // 0 and 1; with one match it adds one row with INDEX 1; with two or more it adds none.
        for (int i = spList.Count; i < NUM_SUBJECT; ++i) {
            GVSPItemSerialOutputList sp = new GVSPItemSerialOutputList(0);
            sp.SetEnable(false);
            sp.INDEX = i;
            spList.Add(sp);
        }

        // The height always fits NUM_SUBJECT rows, and the parameter carries the real row count
        // and the items.
        MgrWnd.CreateWindow<GVChildListSerialOutput>(new InfoWnd(ID_CHILD_SUBJECT_LIST,
            X_LIST, Y_LIST,
            GVChildListSerialOutput.CalcWidth(), GVChildListSerialOutput.CalcHeight(NUM_SUBJECT),
            this) { PARAM = new GVSPListSerialOutput(NUM_SUBJECT, spList.Count, spList) }
        );
    }

    #endregion

    #region -CallBack Function-

    static protected void FUNC_SERIAL_OUTPUT_CALLBACK(object _param) {
    }

    #endregion

    #region -CallBack-
    protected bool CB_SERIAL_OUTPUT_S(E_PROTO _proto, object _param) {
        S_RECV_SERIAL_OUTPUT_DATA recv = _param as S_RECV_SERIAL_OUTPUT_DATA;
        // The window is marked invalid before the reply's subject is merged into the arrays and
        // the list is rebuilt.
        m_bInvalidate = true;
        MakeContents(recv);
        return true;
    }

    /// <summary>
    /// Codes 4 and 23 have their own messages. Every other result shows the no-serial caution.
    /// </summary>
    protected bool CB_SERIAL_F(E_PROTO _proto, object _param) {
        S_RECV_SERIAL_OUTPUT_DATA recv = _param as S_RECV_SERIAL_OUTPUT_DATA;

        string str = string.Empty;

        switch (recv.PROTO_RESULT) {
            case 1 /*DefsPacket.RET_SERIAL_NO_INFO*/:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_OUTPUT_CAUTION_NO_SERI);
                break;
            case 8 /*DefsPacket.RET_SERIAL_EXPIRED*/:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_OUTPUT_CAUTION_NO_SERI);
                break;
            case 4:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_ERROR_TIME_OUT);
                break;
            case 31:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_OUTPUT_CAUTION_NO_SERI);
                break;
            case 23 /*DefsPacket.RET_ALREADY_REGISTERED*/: 
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_OUTPUT_CAUTION_MAX);
                break;
            default:
                str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_OUTPUT_CAUTION_NO_SERI);
                break;
        }

        WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI);
        GVWndYesNo.Create(param, FUNC_SERIAL_OUTPUT_CALLBACK);
        return true;
    }
    #endregion
}

using UnityEngine;

/// <summary>
/// A list row for one serial-output entry taken from a GVSPItemSerialOutputList parameter:
/// MakeContents builds the text labels, MakeLayerChild builds either a received notice or a receive
/// button, and that button opens a yes/no dialog whose yes callback sends a SERIAL_OUTPUT request.
/// </summary>
public class GVSelItemSerialOutput : SelItemBase
{

    const int X_NAME = 10;
    const int Y_NAME = 10;
    const int X_BTN = 570;
    const int Y_BTN = 40;
    const int X_SUBJECT_NAME = 110;
    const int Y_SUBJECT_NAME = 35;
    const int Y_SERIAL_CODE = 60;
    const int Y_FINAL_DATE = 85;
    const int Y_EMPTY_MESSAGE = 85;
    /// <summary>
    /// Half of 232 by 112, so the receive button is 116 by 56.
    /// </summary>
    const int REWARD_W = (232/2);
    const int REWARD_H = (112/2);
    /// <summary>
    /// Set only in MakeContents, after the serial data lookup succeeds; the button handler and the
    /// send both read it, so it stays 0 when MakeContents returns early.
    /// </summary>
    int m_nSubjectID = 0;
    /// <summary>
    /// Taken once per instance, so each row registers its own button ID.
    /// </summary>
    int ID_BTN_RECV = MgrWnd.GetNewWindowID();

    public GVSelItemSerialOutput()
    {

    }

    // 初期化処理
    public void Start()
    {

    }

    // 更新
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Declared with new, so these static sizes of 730 by 116 apply only when called through this
    /// type.
    /// </summary>
    public new static int CalcWidth()
    {
        return 730;
    }
    public new static int CalcHeight()
    {
        return 116;
    }

    public int GetTitleID()
    {
        GVSPItemSerialOutputList nParam = GetParam<GVSPItemSerialOutputList>();
        return (int)nParam.ID;
    }

    // ウィンドウ内の情報になるコントロール類生成
    protected override void MakeContents()
    {
        GVSPItemSerialOutputList nPlayParam = GetParam<GVSPItemSerialOutputList>();
        if (nPlayParam == null)
        {
            return;
        }
        // シリアル上位の時1コードだけ 
        if(nPlayParam.INDEX == 1 && nPlayParam.ID == 0)
        {
            int nTopX = X_NAME + (MgrSystem.FS_W16 * 3);
            string nMesSubject = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_OUTPUT_CAUTION_NO_SERI);
            MgrWnd.CreateLbl(new InfoWndLbl(nMesSubject, DefsCol.UI, nTopX, X_NAME, MgrSystem.FS_W16, this));
            return;
        }

        S_FIX_SERIAL_OUTPUT nSerialData = MgrGVFix.FindDataSerialOutput((int)nPlayParam.ID);

        if(nSerialData == null)
        {
            return;
        }
        SetParam(nPlayParam.ID);
        m_nSubjectID = (int)nPlayParam.ID;

        //シリアルコード
        string nSerialCode = nPlayParam.SERIAL_CODE;

        // The link-number message is formatted with INDEX, and the subject name is appended after
        // it.
        string nMsgSubject = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKNUMBER,nPlayParam.INDEX);
        nMsgSubject += nPlayParam.SUBJECT_NAME;
        MgrWnd.CreateLbl(new InfoWndLbl(nMsgSubject, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, this));

        MgrWnd.CreateLbl(new InfoWndLbl(nSerialData.TASK_TEXT, DefsCol.UI, X_SUBJECT_NAME, Y_SUBJECT_NAME, MgrSystem.FS_W16, this));



        // The serial code label appears only once the entry is received.
        if (nPlayParam.STATE == GVSPItemSerialOutputList.E_STATE.RECVED)
        {
            MgrWnd.CreateLbl(new InfoWndLbl(nSerialCode, DefsCol.UI_BLUE, X_SUBJECT_NAME, Y_SERIAL_CODE, MgrSystem.FS_W16, this));
        }

        string nFinalDate = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_TIMELIMIT);
        // Received rows show FINAL_DATE and all other states show END_DATE, both as year/month/day
        // hour:minute.
        if (nPlayParam.STATE == GVSPItemSerialOutputList.E_STATE.RECVED)
        {
            nFinalDate += nSerialData.FINAL_DATE.ToString("yyyy/MM/dd HH:mm");
        }
        else
        {
            nFinalDate += nSerialData.END_DATE.ToString("yyyy/MM/dd HH:mm");
        }

        MgrWnd.CreateLbl(new InfoWndLbl(nFinalDate, DefsCol.UI, X_SUBJECT_NAME, Y_FINAL_DATE, MgrSystem.FS_W16, this));

    }

    // ウィンドウ内で使うボタン等のコントロール類を生成
    protected override void MakeLayerChild()
    {
        // リストパラメータを取得
        GVSPItemSerialOutputList nParam = GetParam<GVSPItemSerialOutputList>();
        if (nParam == null)
        {
            return;
        }

        // ウィンドウレイヤーの取得
        WndBase nBtnLayer = MgrWnd.Find(ID_LAYER_BUTTON);

        // A received entry gets a label in place of the button. Otherwise a button is made only
        // when ID is above 0, so a row with ID 0 or below gets neither.
        if (nParam.STATE == GVSPItemSerialOutputList.E_STATE.RECVED)
        {
            string nMsgRecved = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_OUTPUT_ALREADY);
            MgrWnd.CreateLbl(new InfoWndLbl(nMsgRecved, DefsCol.UI_BLUE, X_BTN, Y_BTN, MgrSystem.FS_W16, this));
        }
        else if (nParam.ID > 0)
        {
            GVWndIconLblBtn nWndOkBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_RECV, 1, X_BTN, Y_BTN, REWARD_W, REWARD_H, nBtnLayer)
            {
                PARAM = 0,
                TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_OUTPUT_BTN),

            });
            // DISABLE shows the button disabled. Every other non-received state enables it.
            if (nParam.STATE == GVSPItemSerialOutputList.E_STATE.DISABLE)
            {
                nWndOkBtn.SetEnable(false, true);
            }
            else
            {
                nWndOkBtn.SetEnable(true, true);
            }


        }

        

        // Registered whether or not a button was created.
        RegCommand(ID_BTN_RECV, new CmdTable(FUNC_BTN_RECV_REWARD));
    
    }

    protected bool FUNC_BTN_RECV_REWARD(int _type, object _param)
    {
        // Only type 0 is handled and returns true. The dialog opens only if serial data is found
        // for m_nSubjectID.
        if (_type == 0)
        {

            S_FIX_SERIAL_OUTPUT nSerialData = MgrGVFix.FindDataSerialOutput(m_nSubjectID);

            if (nSerialData != null)
            {       

                string nMesOk = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_OUTPUT_YN);
                WndParamYesNo nYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, nMesOk, DefsCol.UI);
                GVWndYesNo.Create(nYesNo, FUNC_RECV_REWARD_YES, null, false,true);
            }

            return true;

        }
        return false;
    }

    protected void FUNC_RECV_REWARD_YES(object _param)
    {
        
        // Sends just the stored subject ID. The row's state is not changed here.
        S_SEND_SERIAL_OUTPUT_DATA nSendData = new S_SEND_SERIAL_OUTPUT_DATA();
        nSendData.SUBJECT_ID = m_nSubjectID;
        MgrGVProtcol.Send(E_PROTO.SERIAL_OUTPUT, nSendData);
    }


}

/*
 * Shows a list of excursion titles and the details of whichever title is selected, then asks the
 * server to prepare the chosen excursion. OnCreate takes the ready data from the window parameter,
 * builds the buttons and the list via MakeContents, registers command handlers and the
 * EXCURSION_READY protocol callback, and starts an image-wait coroutine. Picking a row calls
 * CreateTitleInfo, which records the title ID in m_nSelectedTitle. The subject and URL buttons
 * both read m_nSelectedTitle. When the server replies, this window hides behind a reward window
 * and shows itself again once that window closes.
 */
using System.Collections;
using UnityEngine;

public class GVWndExcursionTitle : WndBase
{
    /// <summary>
    /// Title ID currently checked in the list, not a row index; the subject button sends it and the
    /// URL button looks it up.
    /// </summary>
    private int m_nSelectedTitle;
    /// <summary>
    /// Filter copied from the ready data: 0 keeps only titles whose special ID is 0, and any other
    /// value keeps only titles with exactly that special ID.
    /// </summary>
    private int m_nSpecialID;

    private const int X_LIST = 20;
    private const int X_INFO = 378;
    private const int X_INFO_THREE = 298;

    private const int Y_LIST = 22;
    private const int Y_INFO = 22;

    private const int X_SUBJECT_WND = 67;

    private const int NUM_TITLE = 4;

    /// <summary>
    /// Child and button IDs are drawn from MgrWnd per instance when the object is constructed, so
    /// they are ready before OnCreate registers commands against them.
    /// </summary>
    private int ID_CHILD_TITLE_LIST = MgrWnd.GetNewWindowID();
    private int ID_CHILD_TITLE_INFO = MgrWnd.GetNewWindowID();
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    private int ID_BTN_SUBJECT = MgrWnd.GetNewWindowID();
    private int ID_BTN_URL = MgrWnd.GetNewWindowID();

    /// <summary>
    /// CLOSE evaluates to 23, and FUNC_BTN_CLOSE posts it under this window's own ID.
    /// </summary>
    public enum E_COM
    {
        INVALID = 22,
        CLOSE,
    }
    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        // Without the ready data nothing is built, registered or downloaded for this window.
        S_RECV_EXCURSION_TITLE_READY_DATA rData = GetParam<S_RECV_EXCURSION_TITLE_READY_DATA>();
        if (rData == null) return;

        m_nSpecialID = rData.SPECIAL_ID;

        MakeContents();

        // The close button sits at x = 951 - 145 = 806 and y = -49, so it hangs above the top edge
        // of the window.
        InfoWnd infoClose = new InfoWnd(ID_BTN_CLOSE, CalcWidth() - 145, -49, 0, 0, this);
        GVWPComBtn wpClose = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME));
        wpClose.SetSize(142, 50);
        infoClose.PARAM = wpClose;
        GVWndComBtn.CreateFunc(infoClose);

        // This button triggers FUNC_BTN_SUBJECT, which sends the ready request for the selected
        // title.
        InfoWnd infoSubject = new InfoWnd(ID_BTN_SUBJECT, 760, 360 - 1, 0, 0, this);
        GVWPComBtn wpSubject = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKCHECK));
        wpSubject.SetSize(165, 48);
        infoSubject.PARAM = wpSubject;
        GVWndComBtn.CreateFunc(infoSubject);

        int nPosX = GVWndComBtn.ComX(CalcWidth(), 7, 0);
        int nPosY = GVWndComBtn.ComY(CalcHeight());

        InfoWnd infoURL = new InfoWnd(ID_BTN_URL, nPosX, nPosY, 0, 0, this);
        GVWPComBtn wpURL = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKSTART));
        infoURL.PARAM = wpURL;
        GVWndComBtn.CreateFunc(infoURL);

        // The reward window is registered under its fixed user-control ID, so its CLOSE command
        // comes back to FUNC_WND_REWARD.
        RegCommand(ID_CHILD_TITLE_LIST, new CmdTable(FUNC_CHILD_TITLE_LIST));
        RegCommand(ID_CHILD_TITLE_INFO, new CmdTable(FUNC_CHILD_TITLE_INFO));
        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
        RegCommand(ID_BTN_SUBJECT, new CmdTable(FUNC_BTN_SUBJECT));
        RegCommand(ID_BTN_URL, new CmdTable(FUNC_BTN_URL));
        RegCommand((int)E_USER_CTRL.WND_EXCURSION_REWARD, new CmdTable(FUNC_WND_REWARD));

        // The callback is registered here so it is in place before the subject button can send
        // EXCURSION_READY.
        MgrGVProtcol.RegCallBack(E_PROTO.EXCURSION_READY, new MgrGVProtcol.CallBackProtocol(CB_EXCURSION_READY_S));

        StartCoroutine("DownloadExcursionImage");

        base.OnCreate();
    }

    public override void Rebuild()
    {
        // Rebuild recreates the list and the info child from the current parameter, and the
        // selection resets to the first row.
        MakeContents();
        base.Rebuild();
    }

    public static int CalcWidth()
    {
        return 951;
    }

    public static int CalcHeight()
    {
        return 430;
    }

    public void MakeContents()
    {
        S_RECV_EXCURSION_TITLE_READY_DATA rData = GetParam<S_RECV_EXCURSION_TITLE_READY_DATA>();
        if (rData == null) return;

        // Old children are destroyed first so a rebuild does not leave a second list or info
        // window under the same IDs.
        MgrWnd.FindDestroy(ID_CHILD_TITLE_LIST);
        MgrWnd.FindDestroy(ID_CHILD_TITLE_INFO);

        System.Collections.Generic.List<GVSPItemExcursionTitle> list_items = new System.Collections.Generic.List<GVSPItemExcursionTitle>();

        int nOrder = 1;
        // Example with special IDs [0, 5, 5, 3]: a filter of 5 keeps entries 1 and 2 with orders 1
        // and 2, and a filter of 0 keeps only entry 0.
        for (int ii = 0; ii < rData.EXCURSION_TITLE_TITLE_ID.Length; ii++)
        {
            if (m_nSpecialID != 0 && m_nSpecialID != rData.EXCURSION_TITLE_SPECIAL_ID[ii])
            {
                continue;
            }
            if (m_nSpecialID == 0 && rData.EXCURSION_TITLE_SPECIAL_ID[ii] != 0)
            {
                continue;
            }

            GVSPItemExcursionTitle item = new GVSPItemExcursionTitle(rData.EXCURSION_TITLE_TITLE_ID[ii], nOrder);
            // The limit is checked before adding, so the item just built is dropped and the scan
            // stops once LIST_MAX rows exist.
            if (list_items.Count >= GVChildListExcursionTitle.LIST_MAX)
            {
                Debug.LogError("Banner Num Over.");
                break;
            }

            list_items.Add(item);
            nOrder++;
        }

        UpdateGuideMsg();

        // Pads the list with disabled blank rows (title ID 0) up to NUM_TITLE. For example, two
        // real titles get two blanks with orders 3 and 4.
        for (int i = list_items.Count; i < NUM_TITLE; ++i)
        {
            GVSPItemExcursionTitle itemBlank = new GVSPItemExcursionTitle(0, nOrder);
            itemBlank.SetEnable(false);
            list_items.Add(itemBlank);
            nOrder++;
        }

        MgrWnd.CreateWindow<GVChildListExcursionTitle>(new InfoWnd(ID_CHILD_TITLE_LIST, X_LIST, Y_LIST, GVChildListExcursionTitle.CalcWidth(), GVChildListExcursionTitle.CalcHeight(NUM_TITLE), this) { PARAM = new GVSPListExcursionTitle(NUM_TITLE, list_items.Count, list_items) });

        // Passing 0 selects the first row of the freshly built list.
        CreateTitleInfo(0);
    }

    /// <summary>
    /// Checks the given title in the list, stores it as the selection, and rebuilds the info child
    /// sized for that title's explanation type. A title ID of 0 means "use the first row".
    /// </summary>
    protected void CreateTitleInfo(int nTitleID)
    {
        MgrWnd.FindDestroy(ID_CHILD_TITLE_INFO);

        GVChildListExcursionTitle rList = MgrWnd.Find(ID_CHILD_TITLE_LIST) as GVChildListExcursionTitle;
        if (rList == null)
        {
            return;
        }

        int nTitleIDCheck = nTitleID;
        if (nTitleID == 0)
        {
            GVSelItemExcursionTitle rLatestItem = rList.GetItem(0) as GVSelItemExcursionTitle;
            if (rLatestItem != null)
            {
                nTitleIDCheck = rLatestItem.GetTitleID();
            }
        }
        rList.Check(nTitleIDCheck);

        m_nSelectedTitle = nTitleIDCheck;

        // The explanation type is read from MgrGVRecv's stored ready data, not from this window's
        // parameter.
        S_RECV_EXCURSION_TITLE_READY_DATA rData = MgrGVRecv.GetExcursionTitleReady();

        if (rData == null)
        {
            return;
        }
        // The cast makes the searched value a ushort. Array.IndexOf compares with Equals, and a
        // boxed int is never equal to a ushort element.
        int nIndex = System.Array.IndexOf(rData.EXCURSION_TITLE_TITLE_ID, (ushort)nTitleIDCheck);
        if (nIndex < 0)
        {
            return;
        }
        int nPosX = X_INFO;
        int nWidth = GVChildInfoExcursionTitle.CalcWidth();
        int nHeight = 0;
        // THREE-type titles get a wider panel at x 298 and the three-type height. All other titles
        // get the default width and height at x 378.
        if (rData.EXCURSION_TITLE_EXP_TYPE[nIndex] == (int)E_EXCURSION_EXP_TYPE.THREE)
        {
            nWidth = GVChildInfoExcursionTitle.CalcWidthThree();
            nPosX = X_INFO_THREE;
            nHeight = GVChildInfoExcursionTitle.CalcHeightThree();
        }
        else
        {
            nHeight = GVChildInfoExcursionTitle.CalcHeight();
        }

        GVChildInfoExcursionTitle rInfo = MgrWnd.CreateWindow<GVChildInfoExcursionTitle>(
            new InfoWnd(ID_CHILD_TITLE_INFO, nPosX, Y_INFO, nWidth, nHeight, this) { PARAM = new GVCPExcursionTitleInfo(nTitleIDCheck) });

        if (rInfo != null)
        {
            rInfo.SetParam(nTitleIDCheck);
        }
    }

    protected void UpdateGuideMsg()
    {
        GVWndFooter pFooter = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
        string strMessage = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MENU_GUIDEMSG_LINKTITLE);
        pFooter.ChangeGuideMsg(strMessage);
    }

    protected bool FUNC_CHILD_TITLE_LIST(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.LIST_SELECT:
                // The list passes the selection as an object whose text is parsed to an int, and
                // that value is handled as a title ID. Returning false leaves the command
                // unconsumed.
                int nSelectIndex = int.Parse(_param.ToString());
                m_nSelectedTitle = nSelectIndex;
                CreateTitleInfo(nSelectIndex);
                break;
            default:
                break;
        }
        return false;
    }

    protected bool FUNC_CHILD_TITLE_INFO(int _type, object _param)
    {
        // COMMAND from the info child is consumed here with no further action.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            return true;
        }
        return false;
    }
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            PostCommand(ID, (int)E_COM.CLOSE, _param);
            return true;
        }
        return false;
    }
    protected bool FUNC_BTN_SUBJECT(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            S_SEND_EXCURSION_READY_DATA rSendData = new S_SEND_EXCURSION_READY_DATA();
            // The byte cast keeps only the low 8 bits, so only title IDs from 0 to 255 reach the
            // server unchanged.
            rSendData.TITLE_ID = (byte)m_nSelectedTitle;
            MgrGVProtcol.Send(E_PROTO.EXCURSION_READY, rSendData);
            return true;
        }
        return false;
    }
    protected bool FUNC_WND_REWARD(int _type, object _param)
    {
        switch (_type)
        {
            case (int)GVWndExcursionReward.E_COM.CLOSE:
                // When the reward window closes, this window reappears and restores its footer
                // guide message, and only then is the reward window destroyed.
                Show();
                UpdateGuideMsg();
                MgrWnd.FindDestroy((int)E_USER_CTRL.WND_EXCURSION_REWARD);
                return true;
            default:
                break;
        }
        return false;
    }
    protected bool FUNC_BTN_URL(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            S_RECV_EXCURSION_TITLE_READY_DATA rData = MgrGVRecv.GetExcursionTitleReady();
            if (rData == null)
            {
                return true;
            }
            // The URL is taken from the same index as the selected title ID. A missing data set or
            // an unknown ID still returns true, so the click counts as handled.
            int nIndex = System.Array.IndexOf(rData.EXCURSION_TITLE_TITLE_ID, (ushort)m_nSelectedTitle);
            if (nIndex < 0)
            {
                return true;
            }
            string strUrl = rData.EXCURSION_TITLE_URL_SP[nIndex];
            Application.OpenURL(strUrl);
            return true;
        }
        return false;
    }

    protected bool CB_EXCURSION_READY_S(E_PROTO _proto, object _param)
    {
        // The reply is stored in MgrGVRecv before this window hides and passes the title, special
        // ID, name and excursion data to the reward window.
        MgrGVRecv.SetData(_proto, _param);
        S_RECV_EXCURSION_READY_DATA rData = _param as S_RECV_EXCURSION_READY_DATA;

        Hide();

        GVWPExcursionReward wpParam = new GVWPExcursionReward(rData.TITLE_ID, m_nSpecialID, rData.TITLE_NAME, rData.GET_EXCURSION());

        // The reward window opens at x 67 with the EXPAND animation, as a child of this window, so
        // its commands reach FUNC_WND_REWARD.
        MgrWnd.CreateWindow<GVWndExcursionReward>(new InfoWnd((int)E_USER_CTRL.WND_EXCURSION_REWARD, X_SUBJECT_WND, 0, GVWndExcursionReward.CalcWidth(), GVWndExcursionReward.CalcHeight(), this) { ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND, PARAM = wpParam });
        return true;
    }

    /// <summary>
    /// Waits for MgrGVAtlas to finish its downloads and shows a loading label in the meantime.
    /// </summary>
    IEnumerator DownloadExcursionImage()
    {
        S_RECV_EXCURSION_TITLE_READY_DATA rData = GetParam<S_RECV_EXCURSION_TITLE_READY_DATA>();
        if (rData == null)
        {
            yield return null;
        }
        if (MgrGVAtlas.Inst.bWWWDownloadEnd == false)
        {
            GVWPDecoLbl wpDeco = new GVWPDecoLbl(DefsCol.SYS, Color.black);
            GVWndDecoLbl rWndLoading = GVWndDecoLbl.CreateFunc(new InfoWndLblC("Now Loading...", DefsCol.SYS, 0, 0, MgrSystem.FS_W28, this) { PARAM = wpDeco });

            //タイトル表示前にデータの取得は終わっているハズなので
            int nTimeout = 0;
            // Polls once per second and gives up after 100 polls, which is about 100 seconds,
            // whether or not the download has finished.
            while (nTimeout < 100)
            {
                yield return new WaitForSeconds(1.0f);
                if (MgrGVAtlas.Inst.bWWWDownloadEnd)
                {
                    break;
                }
                nTimeout++;
            }
            //画像の取得完了の待ちが終了したが、TITLE表示 から ここに来るまで、ウィンドウがなくなっていっている可能性もあるので判定
            rWndLoading.Destroy();
            //TITLE表示前にウィンドウを破棄した場合、EXCURSION画面に戻り、リフレッシュ
            if (PARENT != null)
            {
                // Unless the parent is the event-info window, m_bInvalidate is set once the wait
                // ends.
                if (PARENT.ID != (int)E_USER_CTRL.WND_EVENT_INFO)
                {
                    m_bInvalidate = true;
                }
            }
        }

        yield return null;
    }
}

/// <summary>
/// Builds an in-game debug panel for editing the player's quest data and sends every edit to the
/// server as an S_SEND_EDIT_QUEST_DATA packet over E_PROTO.EDIT_QUEST. OnCreate lays out the
/// widgets, binds each button's window ID to a FUNC_ handler through RegCommand, and registers the
/// protocol callbacks. The handlers read the edit fields, the selected hostess index m_nIdleID and
/// the player's quest list to fill the packet. When the server succeeds, CB_QUEST_UPDATE_S reloads
/// MgrGVPlayer.QUEST_LIST and rebuilds the current-quest row, so the per-quest Discard buttons
/// always mirror the latest server state.
/// </summary>
public class GVMDChildEditPlayerQuest : GVMDChildEditBase
{
    /// <summary>
    /// Filled in CreateEditWnd with one new window ID per status legend label, so it holds seven
    /// entries, one for each status 0 to 6.
    /// </summary>
    int[] ID_LBL_STATUS_DETAIL;

    enum E_UI_MSG
    {
        SKIP_TUTORIALS,  CUR_QUEST_ID,  DISCARD,  INPUT_QUEST_ID,
        QUEST_STAT,  DETAILS,  DISCARDED_0, NOT_ASSIGNED_1, ASSIGNING_2, EXPLANATION_DONE_3,
        ACOMPLISHED_4, ALL_DONE_5, DAILY_ALL_DONE_6, CHG_HOSTESS, INTIMACY, DATA_UPDATED, ASK_ADDITION,
        DAILY_QUEST_CHANGE,
    }
    /// <summary>
    /// The "0:" to "6:" prefixes in the status strings are the same numbers FUNC_SEND_EDIT_DATA
    /// accepts for the quest state.
    /// </summary>
    static readonly System.Collections.Generic.Dictionary<E_UI_MSG, string> EditQuestDic = new System.Collections.Generic.Dictionary<E_UI_MSG, string>(){
{ E_UI_MSG.SKIP_TUTORIALS, "Skip tutorials"}, { E_UI_MSG.CUR_QUEST_ID,"Current quests"  },  {  E_UI_MSG.DISCARD,"Discard" }, {E_UI_MSG.INPUT_QUEST_ID,"Input quest ID"},
    {  E_UI_MSG.QUEST_STAT,  "Quest status "}, {E_UI_MSG.DETAILS,   "Details"},
    {   E_UI_MSG.DISCARDED_0,   "0:Discard " }, {  E_UI_MSG.NOT_ASSIGNED_1,  "1:Not assigned "  },
    {   E_UI_MSG.ASSIGNING_2,  "2:Assigning " },  {  E_UI_MSG.EXPLANATION_DONE_3,"3:Explanation done " },
    {   E_UI_MSG.ACOMPLISHED_4,  "4:Acomplished " }, {   E_UI_MSG.ALL_DONE_5,"5:All done " },
    {  E_UI_MSG.DAILY_ALL_DONE_6,  "6:Daily All done"}, {  E_UI_MSG.CHG_HOSTESS,"Chg hostess"},
    {   E_UI_MSG.INTIMACY,"Intimacy"}, {  E_UI_MSG.DATA_UPDATED,"Data updated."},
    {    E_UI_MSG.ASK_ADDITION,  "Yes -> activate all the flags along tutorials and obtain sailors and a chart. No -> just activate the flag of acomplishing tutorials" },
    { E_UI_MSG.DAILY_QUEST_CHANGE, "Change Daily Quest"},};

    // 現在のquest保持用
    private int m_nIdleID = 0;

    /// <summary>
    /// Each ID is allocated once per instance at field initialisation, so a window can be destroyed
    /// and rebuilt under the same ID.
    /// </summary>
    int ID_WND_EDIT_Q_ID = MgrWnd.GetNewWindowID();
    int ID_WND_EDIT_Q_STATE = MgrWnd.GetNewWindowID();
    int ID_WND_EDIT_INTIMACY = MgrWnd.GetNewWindowID();
    int ID_LBL_CURRENT_QUEST = MgrWnd.GetNewWindowID();
    int ID_LBL_IDLE_INFO = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Holds the IDs of the Discard buttons currently registered, so DispCurrentQuest can release
    /// their commands before building new ones.
    /// </summary>
    System.Collections.Generic.List<int> m_arCancelBtnList = new System.Collections.Generic.List<int>();
    
    /// <summary>
    /// Reused for the quest detail window, so MakeQuestInfo can destroy the previous one by this ID
    /// before opening another.
    /// </summary>
    int  ID_CHILD_Q_INFO = MgrWnd.GetNewWindowID();

    int ID_WND_SELECT = MgrWnd.GetNewWindowID();
    int ID_WND_CHANGE_IDLE_LEFT = MgrWnd.GetNewWindowID();
    int ID_WND_CHANGE_IDLE_RIGHT = MgrWnd.GetNewWindowID();
    int ID_WND_UPDATE = MgrWnd.GetNewWindowID();
    int ID_WND_TUTO_SKIP = MgrWnd.GetNewWindowID();
    int ID_WND_CHANGE_DAILY = MgrWnd.GetNewWindowID();

    void Start()
    {
        base.Start();
    }

    void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        // CreateEditWnd runs first and ends by calling UpdateIdleInfo, so the hostess label
        // already exists before any arrow button can fire.
        CreateEditWnd();
        WndLblBtn.CreateFunc(new InfoWndLblBtn(ID_WND_TUTO_SKIP, EditQuestDic[E_UI_MSG.SKIP_TUTORIALS], DefsCol.UI, 10, 20, 300, WndBase.MY * 2, this));
        WndLbl.CreateFunc(new InfoWndLbl(EditQuestDic[E_UI_MSG.CUR_QUEST_ID], DefsCol.Get(E_COL.RED), 20, 20+190, MgrSystem.FS_W26, this));
        DispCurrentQuest();
        WndLblBtn.CreateFunc(new InfoWndLblBtn(ID_WND_CHANGE_DAILY, EditQuestDic[E_UI_MSG.DAILY_QUEST_CHANGE], DefsCol.UI, 20 + 590, 20 + 260, 300, WndBase.MY * 2, this));
        // 関数を登録
        RegCommand(ID_WND_EDIT_Q_ID, new CmdTable(FUNC_EDIT_Q_STATE));
        // The quest ID field and the state field both route to FUNC_EDIT_Q_STATE, which accepts
        // every event and does nothing.
        RegCommand(ID_WND_EDIT_Q_STATE, new CmdTable(FUNC_EDIT_Q_STATE));
        RegCommand(ID_WND_SELECT, new CmdTable(FUNC_SELECT_Q_INFO));
        RegCommand(ID_WND_UPDATE, new CmdTable(FUNC_SEND_EDIT_DATA));
        RegCommand(ID_WND_TUTO_SKIP, new CmdTable(FUNC_SEND_TUTO_SKIP));
        RegCommand(ID_WND_CHANGE_IDLE_LEFT, new CmdTable(FUNC_CHANGE_IDLE_LEFT));
        RegCommand(ID_WND_CHANGE_IDLE_RIGHT, new CmdTable(FUNC_CHANGE_IDLE_RIGHT));
        RegCommand(ID_WND_CHANGE_DAILY, new CmdTable(FUNC_SEND_DAILY_CHANGE));
        // プロトコル受信チェック
        MgrGVProtcol.RegCallBack(E_PROTO.EDIT_QUEST, CB_QUEST_UPDATE_S, CB_QUEST_UPDATE_E);


        // base.OnCreate runs only after all commands and protocol callbacks are registered.
        base.OnCreate();
    }

    /// <summary>
    /// Fixed panel size of 920 by 400, independent of the content.
    /// </summary>
    public static int CalcWidth()
    {
        return 920;
    }

    public static int CalcHeight()
    {
        return 400;
    }

    // 現在のQUESTを表示
    protected void DispCurrentQuest()
    {
        // Commands are released before the list is cleared; otherwise the old button IDs would
        // stay bound after their buttons are gone.
        for (int i = 0; i < m_arCancelBtnList.Count; i++)
        {
            ReleaseCommand(m_arCancelBtnList[i]);
        }
        m_arCancelBtnList.Clear();

        // The previous container is destroyed before a new one is created under the same ID, so
        // repeated refreshes do not stack windows.
        MgrWnd.FindDestroy(ID_LBL_CURRENT_QUEST);

        WndBase cWnd;

        cWnd = MgrWnd.CreateWindow<WndBase>(new InfoWnd(ID_LBL_CURRENT_QUEST, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 20, 244, 320, 50, this));

        int nCount = 0;
        // Each non-null quest gets an 80-pixel column holding its ID label at y 0 and a Discard
        // button at y 20. Null entries do not advance nCount and leave no gap, so the third
        // non-null quest sits at x 160.
        foreach (S_INFO_QUEST Log in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY)
        {
            if (Log == null)
            {
                continue;
            }

            MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), "" + Log.ID, DefsCol.Get(E_COL.RED), nCount * 80, 0, MgrSystem.FS_W16, cWnd));

            int nID = MgrWnd.GetNewWindowID();
            m_arCancelBtnList.Add(nID);
            WndLblBtn cBtn = MgrWnd.CreateLblBtn(new InfoWndLblBtn(nID, EditQuestDic[E_UI_MSG.DISCARD], DefsCol.UI, nCount * 80, 20, 60, 20, cWnd));
            // The quest ID travels with the button and comes back as _param in
            // FUNC_SEND_QUEST_CANCEL, which casts it to int.
            cBtn.SetParam(Log.ID);
            RegCommand(nID, new CmdTable(FUNC_SEND_QUEST_CANCEL));
            nCount++;
        }
    }

    /**
     *  QUEST 編集ウインドウ生成
     */
    protected void CreateEditWnd()
    {
        // The infos are only described here; the sizer below creates and positions them.
        InfoWndLbl cWndLblID = new InfoWndLbl(EditQuestDic[E_UI_MSG.INPUT_QUEST_ID], DefsCol.UI, 0, 0, MgrSystem.FS_W18, this);
        InfoWnd cWndID = new InfoWnd(ID_WND_EDIT_Q_ID, WndBase.MHX, 0, 80, 30, this);
        cWndID.PARAM = new ChildParamEdit(MgrSystem.FS_W12, "0", 6, -2);
        InfoWndLbl cWndLblState = new InfoWndLbl(EditQuestDic[E_UI_MSG.QUEST_STAT], DefsCol.UI, 0, 0, MgrSystem.FS_W18, this);
        InfoWnd cWndState = new InfoWnd(ID_WND_EDIT_Q_STATE, WndBase.MHX, 0, 80, 30, this);
        cWndState.PARAM = new ChildParamEdit(MgrSystem.FS_W12, "0", 6, -2);
        InfoWndLblBtn cBtn = new InfoWndLblBtn(ID_WND_SELECT, EditQuestDic[E_UI_MSG.DETAILS], DefsCol.UI, 0, 0, 60, 40, this);
        // 更新ボタン
        InfoWndLblBtn cWndBtn = new InfoWndLblBtnRB(ID_WND_UPDATE, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RENEWAL), DefsCol.UI, 10, 10, 100, 50, this);
        string[] arString = {
          EditQuestDic[E_UI_MSG.DISCARDED_0]  , EditQuestDic[E_UI_MSG.NOT_ASSIGNED_1],  EditQuestDic[E_UI_MSG.ASSIGNING_2], EditQuestDic[E_UI_MSG.EXPLANATION_DONE_3],
          EditQuestDic[E_UI_MSG.ACOMPLISHED_4]   , EditQuestDic[E_UI_MSG.ALL_DONE_5]   , EditQuestDic[E_UI_MSG.DAILY_ALL_DONE_6]
    };
        // Allocates one window ID per legend string, so adding a status string automatically adds
        // a label.
        ID_LBL_STATUS_DETAIL = new int[arString.Length];
        InfoWndLbl[] cInfoWndLbl = new InfoWndLbl[ID_LBL_STATUS_DETAIL.Length];
        for (int i = 0; i < ID_LBL_STATUS_DETAIL.Length; ++i)
        {
            ID_LBL_STATUS_DETAIL[i] = MgrWnd.GetNewWindowID();
            cInfoWndLbl[i] = new InfoWndLbl(ID_LBL_STATUS_DETAIL[i], arString[i], DefsCol.UI, MgrSystem.FS_W12, this);
        }

        // サイズ調整
        m_Sizer = new WndSizer();
        // Layout has three rows: the ID label, ID edit and Details button; a 12-pixel gap, then
        // the state label and state edit; a 5-pixel gap, then the seven legend labels side by
        // side. The block is created at offset 10, 80.
        m_Sizer.BeginVertical();
        m_Sizer.BeginHorizontal();
        m_Sizer.Insert(MgrWnd.CreateLbl, cWndLblID);
        m_Sizer.Insert(MgrWnd.CreateEdit, cWndID);
        m_Sizer.Insert(WndLblBtn.CreateFunc, cBtn);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertVBlank(12);
        m_Sizer.BeginHorizontal();
        m_Sizer.Insert(MgrWnd.CreateLbl, cWndLblState);
        m_Sizer.Insert(MgrWnd.CreateEdit, cWndState);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertVBlank(5);
        m_Sizer.BeginHorizontal();
        for (int i = 0; i < cInfoWndLbl.Length; ++i)
        {
            m_Sizer.Insert(MgrWnd.CreateLbl, cInfoWndLbl[i]);
        }
        m_Sizer.EndHorizontal();

        m_Sizer.EndVertical();
        m_Sizer.Create(10, 80);

        // 更新ボタンの挿入
        WndLblBtn.CreateFunc(cWndBtn);

        // 左右ボタン設置
        InfoWndLbl cWndLbl = new InfoWndLbl(EditQuestDic[E_UI_MSG.CHG_HOSTESS], DefsCol.UI, 70, 300, 30, this);
        InfoWndLblBtn cWndBtnLeft = new InfoWndLblBtn(ID_WND_CHANGE_IDLE_LEFT, "←", DefsCol.UI, 20, 300, 40, 40, this);
        InfoWndLblBtn cWndBtnRight = new InfoWndLblBtn(ID_WND_CHANGE_IDLE_RIGHT, "→", DefsCol.UI, 170, 300, 40, 40, this);
        InfoWndLbl cWndInfoIdle = new InfoWndLbl(ID_LBL_IDLE_INFO, "", DefsCol.UI, 220, 300, MgrSystem.FS_W18, this);

        WndLbl.CreateFunc( new InfoWndLbl(EditQuestDic[E_UI_MSG.INTIMACY], DefsCol.UI, 20, 350, MgrSystem.FS_W18, this));
        InfoWnd cWndEditIntimacy = new InfoWnd(ID_WND_EDIT_INTIMACY, 100, 350, 80, 30, this);
        cWndEditIntimacy.PARAM = new ChildParamEdit(MgrSystem.FS_W12, "0", 6, -2);

        WndLbl.CreateFunc(cWndLbl);
        WndLblBtn.CreateFunc(cWndBtnLeft);
        WndLblBtn.CreateFunc(cWndBtnRight);
        WndLbl.CreateFunc( cWndInfoIdle);
        MgrWnd.CreateEdit(cWndEditIntimacy);

        UpdateIdleInfo();

    }
    
    // Idle情報を更新する関数
    protected void UpdateIdleInfo()
    {
        // If the index has no hostess record, the label keeps its old text; before the first arrow
        // press that is the empty string.
        S_FIX_IDLE stData = MgrGVFix.FindDataIdle(m_nIdleID);
        if (stData == null)
        {
            return;
        }
        SetTextToLabel(ID_LBL_IDLE_INFO, stData.ID + ":" + stData.NAME);
    }

    // ボタンを押下した時に生成するウインドウ情報
    protected void MakeQuestInfo()
    {
        // The detail view is driven by the quest ID edit field, not by the Discard list.
        int nID = GetEditValueInt(ID_WND_EDIT_Q_ID);

        // 前回作ったウインドウの破棄。
        MgrWnd.Inst.DestroyAt(ID_CHILD_Q_INFO);
        // The old detail window is already gone at this point, so an unknown ID leaves no detail
        // shown and only logs.
        S_FIX_QUEST cQuest = MgrGVFix.FindDataQuest(nID);
        if (cQuest != null)
        {
            // The detail view is a GVMDChildEditQuest sized by its own static CalcWidth and
            // CalcHeight, with the fixed quest record passed in PARAM.
            InfoWnd cWndInfo = new InfoWndR(ID_CHILD_Q_INFO,     WndBase.MX, WndBase.MY, GVMDChildEditQuest.CalcWidth(), GVMDChildEditQuest.CalcHeight(), this);
            cWndInfo.PARAM = cQuest;
            MgrWnd.CreateWindow<GVMDChildEditQuest>(cWndInfo);
        }
        else
        {
            UnityEngine.Debug.Log(" Quest data is null !");
        }
    }

    // Idleを前に切り替える関数
    protected bool FUNC_CHANGE_IDLE_LEFT(int _type, object _param)
    {
        // Only event type 0 is handled; every other type returns false.
        if (_type == 0)
        {
            // Wraps from the low end to the top. With NUM 5, index 1 becomes 0 and then 5, and 3
            // becomes 2. From the initial 0 it becomes -1 and jumps to NUM.
            m_nIdleID--;
            if (m_nIdleID <= 0)
            {
                m_nIdleID = MgrGVFix.GetArrayIdle().NUM;
            }
            UpdateIdleInfo();
            return true;
        }
        return false;
    }

    // Idleを次に切り替える関数
    protected bool FUNC_CHANGE_IDLE_RIGHT(int _type, object _param)
    {
        if (_type == 0)
        {
            // The modulo before the increment keeps the result in 1..NUM. With NUM 5, index 5
            // becomes 0 and then 1, 2 becomes 3, and the initial 0 becomes 1.
            m_nIdleID %= MgrGVFix.GetArrayIdle().NUM;
            m_nIdleID++;
            UpdateIdleInfo();
            return true;
        }
        return false;
    }

    // 手持ちのデータを放棄する関数
    protected bool FUNC_SEND_QUEST_CANCEL(int _type, object _param)
    {
        if (_type == 0)
        {
            // A single-entry packet whose process value 0 matches the "0:Discard" status.
            S_SEND_EDIT_QUEST_DATA stFormat = new S_SEND_EDIT_QUEST_DATA();
            stFormat.QUEST_ID = new int[1];
            stFormat.QUEST_PROC = new byte[1];
            stFormat.QUEST_ID[0] = (int)_param;
            stFormat.QUEST_PROC[0] = 0;  // 0 が, discard.
            MgrGVProtcol.Send(E_PROTO.EDIT_QUEST, stFormat);

            return true;
        }
        return false;
    }

    /// <summary>
    /// Accepts every event type without acting, so edit-field events are consumed.
    /// </summary>
    protected bool FUNC_EDIT_Q_STATE(int _type, object _param)
    {
        return true;
    }

    // 情報を詳細表示する関数
    protected bool FUNC_SELECT_Q_INFO(int _type, object _param)
    {
        if (_type == 0)
        {
            MakeQuestInfo();
            return true;
        }

        return false;
    }

    // 手持ちのデータをサーバーへ送信する関数
    protected bool FUNC_SEND_EDIT_DATA(int _type, object _param)
    {
        if (_type == 0)
        {
            S_SEND_EDIT_QUEST_DATA stSend = new S_SEND_EDIT_QUEST_DATA();
            int nID = GetEditValueInt(ID_WND_EDIT_Q_ID);
            int nState = GetEditValueInt(ID_WND_EDIT_Q_STATE);
            // State must lie in 0..6, the range the legend labels list. Otherwise the handler
            // returns false and nothing is sent.
            if( nState < 0 || 6 < nState )
            {
                return false;
            }

            // The intimacy value goes out as a byte through GetEditValueByte, so values above 255
            // are refused instead of sent.
            if (GetEditValueInt(ID_WND_EDIT_INTIMACY) > 255) {
                return false;
            }

            stSend.QUEST_ID = new int[1];
            stSend.QUEST_PROC = new byte[1];
            stSend.QUEST_ID[0] = nID;
            stSend.QUEST_PROC[0] = (byte)nState;

            // The hostess index from the arrow buttons goes out with the same packet as the quest
            // edit.
            stSend.IDLE_ID = (ushort)m_nIdleID;
            stSend.IDLE_INTIMACY = GetEditValueByte(ID_WND_EDIT_INTIMACY);
            MgrGVProtcol.Send(E_PROTO.EDIT_QUEST, stSend);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Resets the player's tutorial quest to process 0. If QUEST_LIST has no tutorial entry,
    /// nothing is sent. GAIN_RELATED carries the dialog choice.
    /// </summary>
    void SendEditQuestDataMain(bool bAdditional)
    {
        S_SEND_EDIT_QUEST_DATA stSend = new S_SEND_EDIT_QUEST_DATA();
        S_INFO_TUTORIAL tut = MgrGVPlayer.QUEST_LIST.FindTutorialInfo();
        if( tut == null ) {
            return;
        }
        stSend.QUEST_ID = new int[1];
        stSend.QUEST_PROC = new byte[1];
        stSend.QUEST_ID[0] = tut.QUEST_ID;
        stSend.QUEST_PROC[0] = 0;  // 0はチュートステータス0
        stSend.GAIN_RELATED = bAdditional;
        MgrGVProtcol.Send(E_PROTO.EDIT_QUEST, stSend);
    }

    /// <summary>
    /// No-answer path of the tutorial skip dialog: only the tutorial flag is changed.
    /// </summary>
    void SUB_FUNC_SEND_TUTO_SKIP_NORMAL(object _param)
    {
        SendEditQuestDataMain(false);
    }

    /// <summary>
    /// Yes-answer path: GAIN_RELATED is true, matching the ASK_ADDITION text about flags, sailors
    /// and a chart.
    /// </summary>
    void SUB_FUNC_SEND_TUTO_SKIP_ADDITIONAL(object _param)
    {
        SendEditQuestDataMain(true);
    }

    protected bool FUNC_SEND_TUTO_SKIP(int _type, object _param)
    {
        // Same test as the other handlers' type 0 check, written against the named command type.
        if ((int)E_COMMAND_TYPE.COMMAND != _type)
        {
            return false;
        }
        WndParamYesNo stParam1 = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, EditQuestDic[E_UI_MSG.ASK_ADDITION], DefsCol.UI);
        // Nothing is sent here; the packet goes out only from one of the two dialog callbacks.
        GVWndYesNo.Create(stParam1, SUB_FUNC_SEND_TUTO_SKIP_ADDITIONAL, SUB_FUNC_SEND_TUTO_SKIP_NORMAL);

        return true;
    }

    protected bool FUNC_SEND_DAILY_CHANGE(int _type, object _param)
    {
        if (_type == 0)
        {
            // The arrays are sized 3 however many daily IDs are found. Each found ID gets process
            // 99, and unused slots keep ID 0 and process 0.
            System.Collections.Generic.List<int> arQuest = MgrGVPlayer.QUEST_LIST.FindDailyQuestIDArray();
            S_SEND_EDIT_QUEST_DATA stSend = new S_SEND_EDIT_QUEST_DATA();
            stSend.QUEST_ID = new int[3];
            stSend.QUEST_PROC = new byte[3];
            for (int i = 0; i < arQuest.Count; ++i)
            {
                stSend.QUEST_ID[i] = arQuest[i];
                stSend.QUEST_PROC[i] = (byte)99;
            }
            MgrGVProtcol.Send(E_PROTO.EDIT_QUEST, stSend);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Empty callback for the confirm dialog's button.
    /// </summary>
    protected void FUNC_CONFIRM(object _param)
    {
    }

    /**
     * プロトコルをハンドリングするための関数
     */
    protected bool CB_QUEST_UPDATE_S(E_PROTO _proto, object _param)
    {
        // Replaces the local quest list with the server's response before rebuilding the Discard
        // row, so the buttons reflect server state.
        S_RECV_EDIT_QUEST_DATA stRecv = _param as S_RECV_EDIT_QUEST_DATA;
        MgrGVPlayer.QUEST_LIST.Init(stRecv.GET_QUEST(), false);
        DispCurrentQuest();
        UnityEngine.Debug.Log(EditQuestDic[E_UI_MSG.DATA_UPDATED]);
        GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, EditQuestDic[E_UI_MSG.DATA_UPDATED], DefsCol.UI), FUNC_CONFIRM, null);
        return true;
    }

    /// <summary>
    /// The error callback consumes the response without changing any state or UI.
    /// </summary>
    protected bool CB_QUEST_UPDATE_E(E_PROTO _proto, object _param)
    {
        return true;
    }

}

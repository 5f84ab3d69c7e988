/*
 * Shows an event's point-reward window: a title and current point total chosen by event type, a
 * list of defeat-reward rows, a close button and, when a raid-boss reward is pending, a claim
 * button. Claiming runs a confirm dialog, then CB_CONFIRM_REWARD sends EVENT_RAID_BOSS_REWARD
 * under a window lock. CB_EVENT_RAID_BOSS_REWARD_S releases that lock, stores the reply in player
 * state and shows a result dialog. After that dialog, CB_RECV_REWARD queues one reward modal per
 * defeat reward, and DispNextEmit shows them one at a time. Each modal's close calls DispNextEmit
 * again until the end marker disables the claim button and posts RECV_RAID_REWARD.
 */
using UnityEngine;

public class GVWndEventReward : WndBase
{
    /// <summary>
    /// Each instance draws its own IDs from the window manager when constructed; the button IDs key
    /// the command handlers registered in OnCreate, and ID_BTN_REWARD_GET is also how CB_END_REWARD
    /// finds that button again.
    /// </summary>
    private int ID_CHILD_LIST  = MgrWnd.GetNewWindowID();
    private int ID_BTN_CLOSE   = MgrWnd.GetNewWindowID();
    private int ID_BTN_REWARD_GET = MgrWnd.GetNewWindowID();
	private int ID_WND_REWARD	  = MgrWnd.GetNewWindowID();

    private int X_TITLE = 440;
    private int Y_TITLE = 34;

	private int X_FRAME = 230;
	private int Y_FRAME = 73;
	private int W_FRAME = 436;
	private int H_FRAME = 41;

    private int Y_CUR_POINT     = 84;
    private int X_CUR_POINT_LBL = 250;                                               
    private int X_CUR_POINT     = 646;

    private int Y_LBL        = 128;
    private int X_LBL_POINT  = 116;
    private int X_LBL_REWARD = 446;

    private int X_LIST = 38;
    private int Y_LIST = 153;
    
    private int X_REWARD = 677;
    private int Y_REWARD = 72;
    private int W_REWARD = 128;
    private int H_REWARD = 45;
    
    /// <summary>
    /// Rows the reward list shows at once; MakeDefeatRewardList pads the list with blank rows up to
    /// this count.
    /// </summary>
    public const int SHOW_MAX = 4;

    public enum E_COM
    {
        /// <summary>
        /// RECV_RAID_REWARD follows INVALID and so has the value 23; it is the command posted to
        /// this window when the reward sequence ends.
        /// </summary>
        INVALID = 22,
        RECV_RAID_REWARD,
    }

    /// <summary>
    /// Steps of the reward display sequence: one EVENT_CLEAR_REWARD per reward modal to show, then
    /// END.
    /// </summary>
    public enum E_FLASH { EVENT_CLEAR_REWARD, END};
    /// <summary>
    /// Set by FUNC_COM_REWARD when a reward modal closes, telling DispNextEmit to keep the lock
    /// already held instead of adding another.
    /// </summary>
    private bool				m_bNeedDelLock;
    /// <summary>
    /// Pending display steps; built fresh by CB_RECV_REWARD and consumed one per DispNextEmit call.
    /// </summary>
    private System.Collections.Generic.Queue<E_FLASH> m_arFlash;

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
        // The window parameter is the event being shown, and each event type reads a different
        // point field; a type not in the switch leaves the title empty and the point 0.
        S_INFO_EVENT eventData = GetParam<S_INFO_EVENT>();
        
        string mesTitle = string.Empty;
        int    titlePoint = 0;

        switch (eventData.TYPE)
        {
        case E_EVENT_TYPE.BTL:
        case E_EVENT_TYPE.BTL_DIG:
            mesTitle   = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_BTLPOINT_REWARD);
            titlePoint = eventData.POINT_DEFEAT;
            break;
        case E_EVENT_TYPE.MATCH:
            mesTitle   = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_TAIPOINT_REWARD);
            titlePoint = eventData.POINT_DEFEAT;
            break;
        case E_EVENT_TYPE.INVEST:
        case E_EVENT_TYPE.BTL_INVEST:
            mesTitle   = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_REWARDTITLE);
            titlePoint = eventData.POINT_INVEST; 
            break;
        case E_EVENT_TYPE.DIG:
            mesTitle   = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_POINT_REWARD_TITLE);
            titlePoint = eventData.POINT_TREASURE;
            break;
        
        case E_EVENT_TYPE.GLOBAL_CATE:
            mesTitle   = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_POINT_REWARD_TITLE_01);
            titlePoint = eventData.POINT_CATE;
            break;
        }

        int FS_TITLE = MgrSystem.FS_W26;
		InfoWndLbl title = new InfoWndLbl(mesTitle, DefsCol.UI, X_TITLE, Y_TITLE, FS_TITLE, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(title);
		
		string titlePointText = Util.NumToFormatedString(titlePoint);
		InfoWndLbl curPoint = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_NOWPOINT), DefsCol.UI, X_CUR_POINT_LBL, Y_CUR_POINT, MgrSystem.FS_W16, this);
		InfoWndLbl curPoint1= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, titlePointText), DefsCol.UI, X_CUR_POINT, Y_CUR_POINT, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        
		MgrWnd.CreateLbl(curPoint);
		MgrWnd.CreateLbl(curPoint1);

        // The claim button exists only when the event shows rewards and the raid-boss reward count
        // is positive; otherwise CB_END_REWARD later finds nothing to disable.
        if (eventData.IsShowReward() && (eventData.RAID_BOSS_REWARD > 0))
        {
            string mesRewardGet = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD_BUTTON);
            GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_REWARD_GET, 1, X_REWARD, Y_REWARD, W_REWARD, H_REWARD, this) { TITLE = mesRewardGet, PARAM = 0 });
        }

		InfoWnd framefield = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, X_FRAME, Y_FRAME, W_FRAME, H_FRAME, this);
		MgrWnd.CreateWindow<WndColNull>(framefield);

        MakeDefeatRewardList();

        // The close button position is derived from this window's fixed size of 874 by 515, so it
        // follows CalcWidth and CalcHeight.
        int x = GVWndComBtn.ComX(CalcWidth(), 7, 0);
        int y = GVWndComBtn.ComY(CalcHeight());
        
        InfoWnd btnCls = new InfoWnd(ID_BTN_CLOSE, x, y, 0, 0, this);
        string btnClsMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
        btnCls.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, btnClsMes);
        GVWndComBtn.CreateFunc(btnCls);
        
        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
        RegCommand(ID_BTN_REWARD_GET, new CmdTable(FUNC_REWARD_GET));

        // Only a success handler is registered for the reply; it is what releases the lock taken
        // in CB_CONFIRM_REWARD.
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_RAID_BOSS_REWARD, CB_EVENT_RAID_BOSS_REWARD_S, null);
        
        base.OnCreate();
    }

    public static int CalcWidth()
    {
        return 874;
    }

    public static int CalcHeight()
    {
        return 515;
    }

    /// <summary>
    /// Builds the column headers and the list of defeat-reward rows for this event.
    /// </summary>
    protected void MakeDefeatRewardList()
    {
        S_INFO_EVENT eventData = GetParam<S_INFO_EVENT>();
		
		// リスト内の項目の一つ
		InfoWndLbl ListItem = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RESTPOINT), DefsCol.UI, X_LBL_POINT, Y_LBL, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(ListItem);
		// リスト内の項目の一つ
		InfoWndLbl ListItem1 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD), DefsCol.UI, X_LBL_REWARD, Y_LBL, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(ListItem1);

        int mode = 2;
        int w  = GVChildListEvent.CalcWidth(mode);
        int h  = GVChildListEvent.CalcHeight(mode, SHOW_MAX);

        InfoWnd childRewardList = new InfoWnd(ID_CHILD_LIST, X_LIST, Y_LIST, w, h, this);

        System.Collections.Generic.List<GVSPItemEvent> itemList = new System.Collections.Generic.List<GVSPItemEvent>();
        System.Collections.Generic.List<S_FIX_EVENT_DEFEAT_REWARD> killFixList = new System.Collections.Generic.List<S_FIX_EVENT_DEFEAT_REWARD>();
        // Fills killFixList with the defeat-reward rows of this event.
        MgrGVFix.GetArrayEventDefeatReward().GetEventArray(eventData.EVENT_ID, ref killFixList);

        foreach (S_FIX_EVENT_DEFEAT_REWARD fixData in killFixList)
        {
            // Rows needing more than 500000000 points are left out of the list.
            if (fixData.NEED_POINT > 500000000)
                continue;

            GVSPItemEvent itemPiece = new GVSPItemEvent(fixData.ID, mode);
            itemPiece.SetEnable(false);

            // Rows at or below the player's reward step are flagged as earned; with reward step 3,
            // rows with STEP 1 to 3 are flagged and STEP 4 is not.
            if (fixData.STEP <= eventData.GetRewardStep())
            {
                itemPiece.SetRewardFlag(true);
            }

            itemList.Add(itemPiece);
        }

        // Padding with blank rows of ID 0: two real rows get two blanks for a total of 4; six real
        // rows get none and the list holds six.
        for (int j = itemList.Count; j < SHOW_MAX; j++)
        {
            GVSPItemEvent itemPiece = new GVSPItemEvent(0, mode);
            itemPiece.SetEnable(false);
            itemList.Add(itemPiece);
        }

        childRewardList.PARAM = new GVSPListEvent(SHOW_MAX, itemList.Count, itemList, mode);
        
        MgrWnd.CreateWindow<GVChildListEvent>(childRewardList);
    }

    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        // Only command type 0 is handled; other types return false.
        if (_type == 0)
        {
            MgrWnd.CloseModal(true);
            return true;
        }
        return false;
    }

    protected bool FUNC_REWARD_GET(int _type, object _param)
    {
        if (_type == 0)
        {
            var mes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_COMFIRM);
            // The claim is sent only after the player confirms; CB_CONFIRM_REWARD is the yes
            // callback.
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI, null), CB_CONFIRM_REWARD, null, false, true);
            return true;
        }
        return false;
    }

    protected void CB_CONFIRM_REWARD(object _param)
    {
        // This lock is released by CB_EVENT_RAID_BOSS_REWARD_S when the reply arrives.
        MgrWnd.LockAdd();

        S_INFO_EVENT eventData = GetParam<S_INFO_EVENT>();

        S_SEND_EVENT_RAID_BOSS_REWARD_DATA sendData = new S_SEND_EVENT_RAID_BOSS_REWARD_DATA();
        sendData.EVENT_ID = (ushort)eventData.EVENT_ID;

        // GVWndEventRewardGet reads the current event's type, so one is set here if none exists;
        // CB_END_REWARD resets it to 0 afterwards.
        if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent() == null)
        {
            MgrGVPlayer.EVENT_LIST.InitCurrent(eventData.EVENT_ID);
        }

        MgrGVProtcol.Send(E_PROTO.EVENT_RAID_BOSS_REWARD, sendData);
    }
    
    protected void CB_RECV_REWARD(object _param)
    {
        m_arFlash = new System.Collections.Generic.Queue<E_FLASH>();

        // One modal per reward in the array: 2 rewards queue EVENT_CLEAR_REWARD twice then END,
        // and 0 rewards queue END alone.
        int count = MgrGVPlayer.EVENT_REWARD.DEFEAT_FIX_ARRAY.Count;

        for (int i = 0; i < count; i++)
            m_arFlash.Enqueue(E_FLASH.EVENT_CLEAR_REWARD);

        m_arFlash.Enqueue(E_FLASH.END);

        DispNextEmit();
    }

    /// <summary>
    /// Keeps a single window lock across the whole sequence. With two rewards, the first call adds
    /// the lock and opens modal 1; its close sets m_bNeedDelLock, so the second call clears the
    /// flag without adding and opens modal 2; the third call does the same, dequeues END, releases
    /// the lock and runs CB_END_REWARD.
    /// </summary>
    protected void DispNextEmit()
    {
        // While the manager has a sub-UI refresh pending, the call is retried by name 0.2 seconds
        // later, leaving the flag and queue untouched until then.
        if (MgrWnd.Inst.NEED_REFRESH_SUBUI)
        {
            Invoke("DispNextEmit", 0.2f);
            return;
        }
        
        if (m_bNeedDelLock)
            m_bNeedDelLock = false;
        else
            MgrWnd.LockAdd();

        if (m_arFlash != null && m_arFlash.Count > 0)
        {
            E_FLASH eFlash = m_arFlash.Dequeue();
            switch (eFlash)
            {
                case E_FLASH.EVENT_CLEAR_REWARD:
                    MakeEventRewardWnd();
                    // The index is advanced after the modal is created, because
                    // GVWndEventRewardGet takes its reward ID from the current index.
                    MgrGVPlayer.EVENT_REWARD.SetNextIndex();
                    // Returns with the lock still held; FUNC_COM_REWARD resumes the sequence when
                    // the modal closes.
                    return;
                case E_FLASH.END:
                    MgrWnd.LockDel();
                    CB_END_REWARD(null);
                    return;
                default:
                    Debug.LogError("Add case ...");
                    break;
            }
        }

        // Reached when the queue is null or empty, so the lock just taken is released and nothing
        // stays locked.
        MgrWnd.LockDel();
    }
    
    protected void MakeEventRewardWnd()
    {
        int w = GVWndEventRewardGet.CalcWidth();
        int h = GVWndEventRewardGet.CalcHeight();

        InfoWnd iw = new InfoWnd(ID_WND_REWARD, 0, 0, w, h, this);
        iw.PARAM_SUBUI = new WndParamSubUIC(0, 0, w, h);

        // FUNC_COM_REWARD is this modal's callback, which continues the queue.
        MgrWnd.CreateModal<GVWndEventRewardGet>(iw, FUNC_COM_REWARD, false);
    }

    protected void FUNC_COM_REWARD(object _param)
    {
        m_bNeedDelLock = true;
        DispNextEmit();
    }

    protected void CB_END_REWARD(object _param)
    {
        // The button may not exist, since OnCreate makes it only when a raid-boss reward was
        // pending.
        GVWndIconLblBtn btnRewardGet = MgrWnd.Find<GVWndIconLblBtn>( ID_BTN_REWARD_GET );
		if( btnRewardGet != null )
		{
			btnRewardGet.SetEnable( false, true );
		}

        MgrGVPlayer.EVENT_LIST.InitCurrent(0);
        PostCommand(ID, (int)E_COM.RECV_RAID_REWARD, _param);
    }

    protected bool CB_EVENT_RAID_BOSS_REWARD_S(E_PROTO eProto, object rParam)
    {
        // Balances the LockAdd in CB_CONFIRM_REWARD before any other work.
        MgrWnd.LockDel();

		// EVENT_REWARD must be filled from this reply before CB_RECV_REWARD counts its
		// DEFEAT_FIX_ARRAY.
		S_RECV_EVENT_RAID_BOSS_REWARD_DATA PARAM = rParam as S_RECV_EVENT_RAID_BOSS_REWARD_DATA;

        MgrGVPlayer.RAID_BOSS_LOG.Init(PARAM.GET_RAID_BOSS_LOG());
        MgrGVPlayer.EVENT_REWARD.Init(PARAM.GET_EVENT_REWARD());
        MgrGVPlayer.EVENT_LIST.SetLimitedItemNum(PARAM.GET_EVENT_REWARD().LIMITED_ITEM);
        MgrGVPlayer.EVENT_LIST.SetPointDefeat(PARAM.EVENT_TOTAL_POINT);
        MgrGVPlayer.EVENT_LIST.InitState(PARAM.GET_EVENT_STATE());

		var mes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_ITEM, PARAM.GET_RAID_BOSS_REWARD().GET_POINT );
        // Both dialog callbacks are CB_RECV_REWARD, so however the dialog ends the reward sequence
        // starts.
        GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI, null), CB_RECV_REWARD, CB_RECV_REWARD, false, true);

        return true;
    }
}

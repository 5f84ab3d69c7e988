/*
 * Modal that shows one earned defeat reward: a title and message chosen by the current event's
 * type and by whether the reward is a present-box type, an image of the reward, its description
 * and, when the event has a following reward row, that row's points and reward. OnCreate takes the
 * reward ID from the player's event reward index and passes it to MakeKillSingle. The only button
 * closes the modal, which runs the callback given by the window that opened it.
 */
using UnityEngine;

public class GVWndEventRewardGet : WndBase
{
    /// <summary>
    /// Per-instance ID for the confirm button; FUNC_BTN_CLOSE is registered under it.
    /// </summary>
    private int ID_BTN_CLOSE   = MgrWnd.GetNewWindowID();
    
    private int X_BTN = 234;
	private int Y_BTN = 411;

	private int X_STILL    = 136;
    private int X_REWARD = 218;
	private int Y_STILL_1  = 158;
    private int Y_REWARD_1 = 167;
    /// <summary>
    /// Horizontal rule between the earned reward and the next-reward section.
    /// </summary>
    private int X_HLINE = 71, Y_HLINE = 243, W_HLINE = 495;
    private int X_LBL_NEXT     = 274;
    private int Y_LBL_NEXT     = 269;
    private int X_NEXT_REWARD_R   = 440;
    private int X_NEXT_REWARD_VAL = 210;
	private int Y_NEXT_REWARD1     = 311;
    private int Y_NEXT_REWARD2     = 336;
	
	private int TITLE_FONT_SIZE = MgrSystem.FS_W26;
    private int Y_EXP = 68;
                                               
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
        // The button is made before the content, so it appears even when MakeKillSingle returns
        // early for an unknown reward ID.
        InfoWnd btnCls = new InfoWnd(ID_BTN_CLOSE, X_BTN, Y_BTN, 0, 0, this);
        string btnClsMes = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_CONFIRM );
        btnCls.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, btnClsMes);
        GVWndComBtn.CreateFunc(btnCls);

        int fixID = MgrGVPlayer.EVENT_REWARD.GetRewardIDByIndex();
        MakeKillSingle(fixID);
        
        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));

        base.OnCreate();
    }

    public static int CalcWidth()
    {
        return 631;
    }

    public static int CalcHeight()
    {
        return 470;
    }

    /// <summary>
    /// Builds the whole body for reward row nFixID; nothing beyond the button is drawn if the row
    /// is not found.
    /// </summary>
    protected void MakeKillSingle(int nFixID)
    {
        S_FIX_EVENT_DEFEAT_REWARD fixKill = MgrGVFix.FindDataEventDefeatReward(nFixID);
        if (fixKill == null)
            return;

        // The next reward is taken to be the row with the following ID and is dropped when that
        // row belongs to another event; row 41 of event 7 followed by row 42 of event 8 gives no
        // next-reward section.
        S_FIX_EVENT_DEFEAT_REWARD fixNext = MgrGVFix.FindDataEventDefeatReward(nFixID + 1);
        if (fixNext != null && fixNext.EVENT_ID != fixKill.EVENT_ID)
            fixNext = null;

        string      strHeader = string.Empty;
		string      mestxtMsg = string.Empty;
        
        // GetCurrentEvent must return an event here, which the opening window ensures before
        // sending the claim; unlisted event types leave the header empty.
        switch (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().TYPE)
        {
        case E_EVENT_TYPE.BTL:
            strHeader = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_BTLPOINT_REWARD);
            break;
        case E_EVENT_TYPE.MATCH:
            strHeader = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_TAIPOINT_REWARD);
            break;
        case E_EVENT_TYPE.INVEST:
        case E_EVENT_TYPE.BTL_INVEST:
            strHeader = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_REWARDTITLE);
            break;
        case E_EVENT_TYPE.DIG:
            strHeader = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_POINTREWARD_NAME);
            break;

		case E_EVENT_TYPE.GLOBAL_CATE:
            strHeader = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_POINT_REWARD_TITLE_02);
            break;
        }

		IWIconSpr spr0 = new IWIconSpr( 58, 58, 19, this );
		IWIconSpr spr1 = new IWIconSpr( 59, 442, 19, this );
		MgrWnd.CreateSpr( spr0 );
		MgrWnd.CreateSpr( spr1 );
        
    	// タイトル
		InfoWndLbl lbl0 = new InfoWndLbl( strHeader, DefsCol.UI, 314, 19, TITLE_FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
		MgrWnd.CreateLbl( lbl0 );
		
		// The displayed point total is the row's NEED_POINT unchanged.
		int resultpoint = fixKill.NEED_POINT * 1;
		string resultpoint_disp = Util.NumToFormatedString(resultpoint);
		
        // This default message stays when the event type matches no case in the switch below.
        mestxtMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_REWARDGET_001, resultpoint_disp );

        // The message depends on both the reward kind and the event type; DIG events use their own
        // dialog messages for both present-box and other rewards.
        if (DefsReward.IsPresentBoxType((E_REWARD_TYPE)fixKill.REWARD_TYPE))
        {
            switch (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().TYPE)
            {
            case E_EVENT_TYPE.BTL:
                mestxtMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_REWARDGET_001, resultpoint_disp );
                break;
            case E_EVENT_TYPE.MATCH:
                mestxtMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_REWARDGET_001, resultpoint_disp );
                break;
            case E_EVENT_TYPE.INVEST:
            case E_EVENT_TYPE.BTL_INVEST:
                mestxtMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_COMEVENT_REWARDGET, resultpoint_disp );
                break;
            case E_EVENT_TYPE.DIG:
                mestxtMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_DIALOG_REWARD_PRESENT, resultpoint_disp );
                break;

			case E_EVENT_TYPE.GLOBAL_CATE:
                mestxtMsg = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_POINT_REWARD_GET_01, resultpoint_disp );
                break;
            }
        }
        else
        {
            switch (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().TYPE)
            {
            case E_EVENT_TYPE.BTL:
                mestxtMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_REWARDGET_003, resultpoint_disp );
                break;
            case E_EVENT_TYPE.MATCH:
                mestxtMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_REWARDGET_003, resultpoint_disp );
                break;
            case E_EVENT_TYPE.INVEST:
            case E_EVENT_TYPE.BTL_INVEST:
                mestxtMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_COMEVENT_REWARDGET_003, resultpoint_disp );
                break;
            case E_EVENT_TYPE.DIG:
                mestxtMsg = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_DIALOG_REWARD_POINT, resultpoint_disp );
                break;

			case E_EVENT_TYPE.GLOBAL_CATE:
                mestxtMsg = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_POINT_REWARD_GET_02, resultpoint_disp );
                break;
            }
        }

        var lbl2 = new InfoWndLbl(mestxtMsg, DefsCol.UI, 314, Y_EXP, MgrSystem.FS_W16, this) { PARAM = new GVWPTextArea(40, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL) };
        GVWndTextArea.CreateFunc(lbl2);

        // FixToInfo gives the image placement for the reward; when it returns null no image window
        // is made.
        InfoWndSprite pSpr1 = UtilPReward.FixToInfo(fixKill, X_STILL, Y_STILL_1, this);
        if (pSpr1 != null)
        {
            switch ((E_REWARD_TYPE)fixKill.REWARD_TYPE)
            {
            case E_REWARD_TYPE.OFFICER:
                    S_FIX_CARD fixCard = MgrGVFix.FindDataCard(fixKill.REWARD_ID);
                    // An officer reward shows the card's face at its rank; when the card row is
                    // missing, goto default falls back to the plain still frame, since C# has no
                    // implicit fall-through between cases.
                    if (fixCard == null)
                        goto default;
                pSpr1.PARAM = new GVWPFFace((int)fixCard.IMAGE_ID, fixCard.RANK, 0, 0, true, false, E_BATTLE_SIDE.INVALID);
                GVWndFFace.CreateFunc(pSpr1);
                break;
            case E_REWARD_TYPE.ITEM:
                // Item rewards use the face window only when the raw type value is 6; any other
                // value takes the still frame in default.
                if (fixKill.REWARD_TYPE == 6)
                    GVWndFFace.CreateFunc(pSpr1);
                else
                    goto default;
                break;
            default:
                pSpr1.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0); 
                GVWndFStill.CreateFunc(pSpr1);
                break;
            }
        }
        
        string strKillInfo = UtilPReward.FixToString(fixKill, true);
        InfoWndLbl ILbl1 = new InfoWndLbl(strKillInfo, DefsCol.UI, X_REWARD, Y_REWARD_1, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(ILbl1);

        InfoWnd hln = new InfoWnd(X_HLINE, Y_HLINE, W_HLINE, 10, this);
        GVWndHLine.CreateFunc(hln);
        
        // Next-reward section: a heading, a remaining-point label showing the next row's
        // NEED_POINT, and a reward label with that row's description.
        if (fixNext != null)
        {
            string point_name = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_BTLPOINT_REWARD_1 );
            InfoWndLbl lblNext = new InfoWndLbl(point_name, DefsCol.UI, X_LBL_NEXT, Y_LBL_NEXT, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(lblNext);
            
            string point_rest = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_RESTPOINT );
            InfoWndLblR lblNextRewardR = new InfoWndLblR(point_rest, DefsCol.UI, X_NEXT_REWARD_R, Y_NEXT_REWARD1, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(lblNextRewardR);
            
            int nNextPointValue    = fixNext.NEED_POINT * 1;

            InfoWndLbl lblNextPoint = new InfoWndLbl(Util.NumToFormatedString(nNextPointValue), DefsCol.UI, X_NEXT_REWARD_VAL, Y_NEXT_REWARD1, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(lblNextPoint);

            string str_reward = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD );
            InfoWndLblR lblNextPointR = new InfoWndLblR(str_reward, DefsCol.UI, X_NEXT_REWARD_R, Y_NEXT_REWARD2, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(lblNextPointR);
            
            string strRewardNext = UtilPReward.FixToString(fixNext, true);
            InfoWndLbl lblNextReward = new InfoWndLbl(strRewardNext, DefsCol.UI, X_NEXT_REWARD_VAL, Y_NEXT_REWARD2, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(lblNextReward);
        }

        int wn = MgrWnd.GetNewWindowID();

        // A small effect window is attached as a slave child near the reward image.
        MgrWnd.CreateWindow<GVWnd2DEffect>(new InfoWnd(wn, 274, 152, 10, 10, this)
        { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE ,PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT3, 0.0f, 0.0f)});
    }
    
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        // Only command type 0 closes the modal.
        if (_type == 0)
        {
            MgrWnd.CloseModal(true);
            return true;
        }
        return false;
    }
}

/*
 * Shows the current event's login bonus: today's reward and, unless this is the last reward, the
 * next one with the cooldown end time. The confirm button starts disabled. Once no tween is
 * running, Update emits a completion effect a single time, and that effect's command of type 23
 * enables the button. Confirming schedules a reload into the port scene.
 */
using UnityEngine;

public class GVWndEventLoginBonus : WndBase
{
	private int ID_BTN_CONFIRM					= MgrWnd.GetNewWindowID();
	private int ID_PRODUCT_COMPLETE				= MgrWnd.GetNewWindowID();
	
	private int X_TITLE							= 242;
	private int Y_TITLE_1						= 40;
	private int Y_TITLE_2						= 177;
	private int X_BTN							= 159;
	private int Y_BTN							= 307;
	private int W_BTN							= 165;
	private int H_BTN							= 48;
	
	/// <summary>
	/// Set once the completion effect has been emitted, so Update spawns it only once.
	/// </summary>
	private bool m_bComplete					= false;
	
	public GVWndEventLoginBonus()
	{
	}
	
	private void Start()
	{
	}	
	
	private void Update()
	{
		if(m_bComplete == false && IsActiveTween() == false)
		{
			GVProductComplete pc = GVProductComplete.Emit(ID_PRODUCT_COMPLETE, this, GVProductComplete.E_TYPE.COMPLETE);
			// The effect is offset by adding 40 to X and subtracting 60 from Y, then drawn at 60%
			// scale.
			Vector2 vPos = new Vector2(pc.INIT_X + 40, pc.INIT_Y - 60);
			pc.SetPos(vPos);
			pc.SetScale(0.6f);
			
			m_bComplete = true;
		}
		
		base.Update();
	}
	
	public override void OnCreate()
	{
		S_FIX_EVENT_LOGINBONUS stEventLoginBonus = MgrGVFix.GetArrayEventLoginBonus().FindByEventID(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
		// With no login bonus data for the current event, the window returns early without labels,
		// button or base.OnCreate.
		if (stEventLoginBonus == null) 
		{
			return;
		}
		
		int nEnterCounter		= MgrGVPlayer.EVENT_LIST.GetCurrentEvent().ENTER_COUNTER;
		// The same index selects type, detail and count from the three parallel bonus arrays.
		int nIndex				= Util.IDtoIDX(nEnterCounter);
		
		int nRewardType 		= stEventLoginBonus.BONUS_ID[nIndex];
		int nRewardID			= stEventLoginBonus.BONUS_DETAIL[nIndex];
		int nRewardCnt			= stEventLoginBonus.BONUS_CNT[nIndex];
		
		bool bLastDay			= MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsFinalDay();
		
		string szTitle			= MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_BRIEFING_HEADER);
		// The last-reward header is used when the enter counter equals the bonus count or the
		// event reports its final day.
		if(nEnterCounter == stEventLoginBonus.Count() || bLastDay)
		{
			szTitle				= MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_BRIEFING_REWARDLAST);
		}
		MgrWnd.CreateLbl(new InfoWndLbl(szTitle, DefsCol.UI, X_TITLE, Y_TITLE_1, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL));
		
		MakeBonus(nRewardType, nRewardID, nRewardCnt);
		
		// Only when neither last-day condition holds is the entry at nIndex + 1 read and shown on
		// the second row. It is labelled with the cooldown end formatted as hours and minutes.
		if(nEnterCounter != stEventLoginBonus.Count() && !bLastDay)
		{
			nRewardType		= stEventLoginBonus.BONUS_ID[nIndex + 1];
			nRewardID		= stEventLoginBonus.BONUS_DETAIL[nIndex + 1];
			nRewardCnt		= stEventLoginBonus.BONUS_CNT[nIndex + 1];
		
			S_INFO_EVENT stInfoEvent = MgrGVPlayer.EVENT_LIST.GetCurrentEvent();
			string szEndDate		= stInfoEvent.COOLDOWN_END.ToString("HH:mm");
		
			szTitle					= MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_BRIEFING_REWARD, szEndDate);
			MgrWnd.CreateLbl(new InfoWndLbl(szTitle, DefsCol.UI, X_TITLE, Y_TITLE_2, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL));
		
			MakeBonus(nRewardType, nRewardID, nRewardCnt, true);
		}
		
		InfoWnd stWndInfo			= new InfoWnd(ID_BTN_CONFIRM, X_BTN, Y_BTN, 0, 0, this);
		GVWPComBtn stCom 			= new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_BTN_CONFIRM));
		stCom.SetSize(W_BTN, H_BTN);
		stWndInfo.PARAM				= stCom;
		
		GVWndComBtn stWndComBtn = GVWndComBtn.CreateFunc(stWndInfo);
		// The button stays disabled until FUNC_PRODUCT_COMPLETE enables it after the completion
		// effect reports.
		stWndComBtn.SetEnable(false, true);
		
		RegCommand(ID_BTN_CONFIRM, new CmdTable(FUNC_BTN_CONFIRM));
		RegCommand(ID_PRODUCT_COMPLETE, new CmdTable(FUNC_PRODUCT_COMPLETE));
		
		base.OnCreate();
	}
	
	public static int CalcWidth()
	{
		return 482;
	}
	
	public static int CalcHeight()
	{
		return 383;
	}
	
	private void MakeBonus(int nRewardType, int nRewardID, int nRewardCnt, bool bTommorow = false)
	{
		int nIconX				= 60;
		int nIconY				= 80;
		int nDescX				= 142;
		int nDescY				= 88;
		
		// The second-row layout moves the icon Y from 80 to 217 and the label Y from 88 to 226,
		// below the Y_TITLE_2 label at 177.
		if(bTommorow == true)
		{
			nIconY				= 217;
			nDescY				= 226;
		}
		
		InfoWndSprite info		= DefsReward.GetRewardIcon(nRewardType, nRewardID, this);
		info.PARAM				= new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
		info.X					= nIconX;
		info.Y					= nIconY;
		
		GVWndFStill.CreateFunc(info);
		
		string szName			= DefsReward.GetRewardNameWithNum(nRewardType, nRewardID, nRewardCnt, false);
		MgrWnd.CreateLbl(new InfoWndLbl(szName, DefsCol.UI, nDescX, nDescY, MgrSystem.FS_W16, this));
	}
	
	//---------------------------------------------------------------//
	
	protected bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		if(_type == 0)
		{
			MgrScene.SetNextReload((int)E_SYS_SCENE.PORT);
			return true;
		}
		
		return false;
	}
	
	protected bool FUNC_PRODUCT_COMPLETE(int _type, object _param)
	{
		// Only command type 23 from the completion effect enables the confirm button; the handler
		// returns false in every case.
		if(_type == 23)
		{
			WndBase wnd = MgrWnd.Find(ID_BTN_CONFIRM);
			if(wnd != null)
				wnd.SetEnable(true, true);
		}
		
		return false;
	}
}

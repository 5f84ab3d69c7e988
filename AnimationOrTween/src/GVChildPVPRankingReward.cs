/*
 * Builds a modal PVP ranking-reward window with a title, the player's last-week rank, a claim
 * button, a fixed-height reward table and a close button. The reward table rows come from the
 * fixed ranking-reward data and are padded with blank rows. Pressing the claim button registers a
 * callback and then sends the claim request. When the reply arrives, the callback updates the
 * player status, turns off the reward flag and the button, and looks up the reward tier for the
 * returned ranking. If a tier matches, it closes this modal and opens the reward display in its
 * place.
 */
using System.Collections.Generic;
using System;

public class GVChildPVPRankingReward : WndBase
{
	/// <summary>
	/// SHOW_MAX sets the number of visible rows used to size the list, and also the count the list
	/// is padded to.
	/// </summary>
	public const int SHOW_MAX = 8;
	private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	private int ID_BTN_REWARD_GET = MgrWnd.GetNewWindowID();

	private int X_TITLE = 440;
	private int Y_TITLE = 34;
	private int Y_LBL = 120;
	private int X_LBL_POINT = 136;
	private int X_LBL_REWARD = 446;
	private int X_REWARD_BTN = 733;
	private int Y_REWARD_BTN = 92;
	private int W_REWARD_BTN = 168;
	private int H_REWARD_BTN = 45;
	private int X_LAST_WEEK_RANK = 30;
	private int Y_LAST_WEEK_RANK = 59;
	private int X_LIST = 24;
	private int Y_LIST = 144;

	public GVChildPVPRankingReward()
	{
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
		int nFontSize = MgrSystem.FS_W26;
		string szTitle = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RANKING_REWARD_LIST);
		InfoWndLbl conInfoTitle = new InfoWndLbl(szTitle, DefsCol.UI, X_TITLE, Y_TITLE, nFontSize, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(conInfoTitle);

		//주간 랭킹 정보
		string szRank = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_24, MgrGVPlayer.PVP.LAST_WEEK_RANK);
		// A last-week rank of 0 shows the no-entry text instead of a number.
		if (MgrGVPlayer.PVP.LAST_WEEK_RANK == 0)
		{
			szRank = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_NOENTRY);
		}
		string szLastWeekRank = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_LASTWEEK_RANKING) + szRank;

		InfoWndLblR conInfoLastRank = new InfoWndLblR(szLastWeekRank, DefsCol.UI, X_LAST_WEEK_RANK, Y_LAST_WEEK_RANK, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(conInfoLastRank);

		GVWndIconLblBtn conBtnReward = GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_REWARD_GET, (int)E_SYS_BTN.GENERIC_BLOCK, X_REWARD_BTN, Y_REWARD_BTN, W_REWARD_BTN, H_REWARD_BTN, this)
		{
			TITLE = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_REWARD_GET),
			PARAM = 0
		}) as GVWndIconLblBtn;

		// The claim button is only enabled while the player's reward flag is set. The claim
		// callback also clears that flag.
		if (MgrGVPlayer.PVP.REWARD_FLAG == false)
		{
			conBtnReward.SetEnable(false, true);
		}
		RegCommand(ID_BTN_REWARD_GET, FUNC_BTN_REWARD_GET);
		MakeRewardList();

		int nX = -17;
		int nY = -12;
		int nW = 57;
		int nH = 60;

		IWBtnBtnR conInfoClose = new IWBtnBtnR(ID_BTN_CLOSE, (int)E_SYS_BTN.CLOSE, nX, nY, nW, nH, this);
		MgrWnd.CreateBtn(conInfoClose);
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 923;	// 5 + 913 + 5;
	}

	public static int CalcHeight()
	{
		return 491;
	}

	protected void MakeRewardList()
	{
		int nFontSize = MgrSystem.FS_W16;

		InfoWndLbl conInfoDate = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER), DefsCol.UI, X_LBL_POINT, Y_LBL, nFontSize, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(conInfoDate);
		InfoWndLbl conInfoEvent = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD), DefsCol.UI, X_LBL_REWARD, Y_LBL, nFontSize, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(conInfoEvent);

		int nItemW = 2048;

		// The list size comes from the item width and SHOW_MAX visible rows, not from how many
		// rewards exist.
		int nW = GVChildListEvent.CalcWidth(nItemW);
		int nH = GVChildListEvent.CalcHeight(nItemW, SHOW_MAX);

		InfoWnd conListInfo = new InfoWnd(ID_CHILD_LIST, X_LIST, Y_LIST, nW, nH, this
			);

		List<GVSPItemEvent> conList = new List<GVSPItemEvent>();
		// Each non-null reward entry becomes one disabled row keyed by its ID, so the rows are
		// display-only.
		foreach (S_FIX_PVP_RANKING_REWARD rData in MgrGVFix.GetArrayPVPRankingReward())
		{
			if (rData == null)
			{
				continue;
			}

			GVSPItemEvent conListItem = new GVSPItemEvent(rData.ID, nItemW);
			conListItem.SetEnable(false);
			conList.Add(conListItem);
		}

		// @Note: 최대 8개 칸 채우기.
		for (int cnt = conList.Count; cnt < SHOW_MAX; cnt++)
		{
			GVSPItemEvent conListItem = new GVSPItemEvent(0, nItemW);
			conListItem.SetEnable(false);
			conList.Add(conListItem);
		}

		// Filler rows have ID 0. For example, 5 rewards get 3 fillers, making 8. With more than 8
		// rewards all are kept, so the item count goes above the 8 visible rows.
		conListInfo.PARAM = new GVSPListEvent(SHOW_MAX, conList.Count, conList, nItemW);
		MgrWnd.CreateWindow<GVChildListEvent>(conListInfo);
	}

	protected bool FUNC_BTN_REWARD_GET(int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// The callback is registered before the send so the reply has a handler when it
			// arrives.
			MgrGVProtcol.RegCallBack(E_PROTO.PVP_REWARD_GET, CB_REWARD_GET_S, null);
			MgrGVProtcol.Send(E_PROTO.PVP_REWARD_GET, new JSONPack());
			return true;
		}

		return false;
	}

	protected bool FUNC_BTN_CLOSE(int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			MgrWnd.CloseModal(true);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Handles the claim reply: it refreshes the player status, makes sure the reward cannot be
	/// claimed again, and finds which reward tier to display.
	/// </summary>
	protected bool CB_REWARD_GET_S(E_PROTO eProto, System.Object rParam)
	{
		S_RECV_PVP_REWARD_GET_DATA rData = rParam as S_RECV_PVP_REWARD_GET_DATA;

		// 보물 표시
		MgrGVPlayer.STATUS.Init(rData.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();

		MgrGVPlayer.PVP.SetRewardFlag(false);

		GVWndIconLblBtn conBtnReward = MgrWnd.Find(ID_BTN_REWARD_GET) as GVWndIconLblBtn;
		if (conBtnReward != null)
		{
			conBtnReward.SetEnable(false, true);
		}

		S_FIX_PVP_RANKING_REWARD rFixData = null;
		foreach (S_FIX_PVP_RANKING_REWARD rReward in MgrGVFix.GetArrayPVPRankingReward())
		{
			if (rReward == null)
			{
				continue;
			}

			// Takes the first entry whose RANK is at least the received ranking, in table order.
			// For example, with tiers 1, 5 and 10, ranking 3 matches tier 5 and ranking 11 matches
			// none.
			if ((uint)rData.RANKING <= rReward.RANK)
			{
				rFixData = rReward;
				break;
			}
		}

		// If no tier matches, this window stays open with the claim button disabled.
		if (rFixData != null)
		{
			MgrWnd.CloseModal(true);
			MgrWnd.LockAdd();
			MgrWnd.CreateSubUI<GVChildPVPRewardDisp>(new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, GVChildPVPRewardDisp.CalcWidth(), GVChildPVPRewardDisp.CalcHeight(), null)
			{
				PARAM = new GVCPPVPRewardDisp(rData.RANKING, rFixData.REWARD_TYPE, rFixData.REWARD_ID, rFixData.REWARD_NUM),
				PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600, null, true)
			}, 2);
		}

		return true;
	}
}

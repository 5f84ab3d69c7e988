/*
 * Builds the ranking page of a profile window and handles claims for the weekly ranking reward.
 * OnCreate reads the profile data passed in as the window parameter. It lays out column headers
 * and one striped row per ranking kind through CreateRankingLabel, then adds a three-row record
 * list. Every reward button sends to FUNC_BTN_RANKING_REWARD, which saves the clicked kind in
 * m_eRankingKind and sends a RANKING_REWARD request. The success callback reads that kind back to
 * disable buttons that can no longer be claimed and to open the reward sub-window, so a request
 * must come before its callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GVChildProfileRankingSP : WndBase
{
	/// <summary>
	/// Set by FUNC_BTN_RANKING_REWARD and read in CB_RANKING_REWARD_S to choose which previous rank
	/// and kind the reward sub-window shows.
	/// </summary>
	private E_RANKING_RANKING_KIND m_eRankingKind;

	/// <summary>
	/// Each instance takes its own window IDs when it is constructed; the same IDs are used for the
	/// buttons and for MgrWnd.Find in the success callback.
	/// </summary>
	private int ID_BTN_RANK_REWARD_PVP = MgrWnd.GetNewWindowID();

	private int ID_BTN_RANK_REWARD_BTL = MgrWnd.GetNewWindowID();

	private int ID_BTN_RANK_REWARD_TRADE = MgrWnd.GetNewWindowID();

	private int ID_BTN_RANK_REWARD_HELP = MgrWnd.GetNewWindowID();

	/// <summary>
	/// A reward can be claimed only when the previous rank is between 1 and this value, inclusive.
	/// </summary>
	private int m_nRankingRewardLimit = 5000;

	public GVChildProfileRankingSP()
	{
	}

	public new void Start()
	{
		base.Start();
	}

	public new void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		S_RECV_PROFILE_READY_DATA parameter = GetParam<S_RECV_PROFILE_READY_DATA>();
		InfoWndLbl lblHeader1 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_15), DefsCol.UI, 213, 22, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblHeader1);
		InfoWndLbl lblHeader2 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_16), DefsCol.UI, 399, 22, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblHeader2);
		InfoWndLbl lblHeader3 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER), DefsCol.UI, 484, 22, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblHeader3);
		// DateTime.Parse throws if the string is null or cannot be parsed, so the server value
		// must be a valid date. The minute is padded to two digits and the hour is not, so 9:05
		// shows as "9:05".
		DateTime updateDate = DateTime.Parse(parameter.RANKING_HOUR_UPDATE_DATE);
		string updateTime = $"{updateDate.Hour}:{updateDate.Minute:00}";
		InfoWndLbl lblUpdateTime = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_27, updateTime), DefsCol.UI, 524, 25, MgrSystem.FS_W14, this);
		MgrWnd.CreateLbl(lblUpdateTime);
		InfoWndLbl lblHeader4 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_17), DefsCol.UI, 675, 22, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblHeader4);
		// Each order number gives the row position and the stripe colour. The match-point kind is
		// not passed here, so its PVP button is never created in this window.
		CreateRankingLabel(E_RANKING_RANKING_KIND.RANKING_BATTLE_POINT, 1);
		CreateRankingLabel(E_RANKING_RANKING_KIND.RANKING_TRADE, 2);
		CreateRankingLabel(E_RANKING_RANKING_KIND.RANKING_HELP_POINT, 3);
		InfoWndLbl lblRecordTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_28), DefsCol.UI, 215, 285, MgrSystem.FS_W14, this);
		MgrWnd.CreateLbl(lblRecordTitle);
		GVSelItemString.SetWidthHeight(413, 30);
		int loginDays = parameter.TOTAL_LOGIN_DAY;
		int digPoint = MgrGVPlayer.STATUS.DIG_POINT / 18;
		// The record list shows the match point total here instead of as a ranking row.
		string matchPoint = Util.NumToFormatedString(parameter.RANKING_CUR_POINT[Util.IDtoIDX(5)]);
		int rowCount = 3;
		string[] titles = new string[3]
		{
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_25),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_23),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_29)
		};
		string[] values = new string[3]
		{
			loginDays + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DAYS),
			digPoint + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_POINT),
			matchPoint + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_POINT)
		};
		// Each row holds two 250-wide cells, title then value; SetShift(i) receives the row's
		// position.
		List<GVSPItemString> items = new List<GVSPItemString>();
		for (int i = 0; i < rowCount; i++)
		{
			GVSPItemString item = new GVSPItemString(i + 1);
			item.SetShift(i);
			string[] texts = new string[2]
			{
				titles[i],
				values[i]
			};
			int[] widths = new int[2]
			{
				250,
				250
			};
			item.SetInfo(2, texts, widths, false);
			items.Add(item);
		}
		MgrWnd.CreateWindow<GVChildListString>(new InfoWnd(214, 342, GVChildListString.CalcWidth(), GVChildListString.CalcHeight(rowCount), this)
		{
			PARAM = new GVSPListString(rowCount, items.Count, items)
		});
		string pageText = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_PAGE, 2, 2);
		InfoWndLblR pageLbl = new InfoWndLblR(pageText, DefsCol.UI, 40, 13, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(pageLbl);
		// All four buttons share one handler, which tells them apart by the kind stored on each
		// button with SetParam.
		RegCommand(ID_BTN_RANK_REWARD_PVP, FUNC_BTN_RANKING_REWARD);
		RegCommand(ID_BTN_RANK_REWARD_BTL, FUNC_BTN_RANKING_REWARD);
		RegCommand(ID_BTN_RANK_REWARD_TRADE, FUNC_BTN_RANKING_REWARD);
		RegCommand(ID_BTN_RANK_REWARD_HELP, FUNC_BTN_RANKING_REWARD);
		MgrGVProtcol.RegCallBack(E_PROTO.RANKING_REWARD, CB_RANKING_REWARD_S, CB_RANKING_REWARD_F);
		// The base OnCreate runs last, after all child labels, lists and buttons exist.
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 951;
	}

	public static int CalcHeight()
	{
		return 460;
	}

	/// <summary>
	/// Draws one ranking row of four adjacent cells: kind name, current points, current rank and
	/// previous rank. It adds a reward button only for kinds that have a button ID.
	/// </summary>
	protected void CreateRankingLabel(E_RANKING_RANKING_KIND eKind, int nOrder)
	{
		S_RECV_PROFILE_READY_DATA parameter = GetParam<S_RECV_PROFILE_READY_DATA>();
		int idx = Util.IDtoIDX(nOrder);
		int height = 70;
		int nX = 215;
		int nX2 = 351;
		int nX3 = 489;
		int nX4 = 626;
		// Rows are 70 high and start at 51, so an idx of 1 puts the row at 51 + 70 = 121.
		int nY = 51 + idx * height;
		// The widths make the cells touch: 215 + 136 = 351, 351 + 138 = 489, and 489 + 137 = 626.
		InfoWnd info = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, nX, nY, 136, height, this, null, null);
		InfoWnd info2 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, nX2, nY, 138, height, this, null, null);
		InfoWnd info3 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, nX3, nY, 137, height, this, null, null);
		InfoWnd info4 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, nX4, nY, 137, height, this, null, null);
		WndBase wndBase = MgrWnd.CreateWindow<WndBase>(info);
		WndBase wndBase2 = MgrWnd.CreateWindow<WndBase>(info2);
		WndBase wndBase3 = MgrWnd.CreateWindow<WndBase>(info3);
		WndBase wndBase4 = MgrWnd.CreateWindow<WndBase>(info4);
		// Even and odd idx values get alternating colours, so neighbouring rows stand out from
		// each other.
		if (idx % 2 == 0)
		{
			wndBase.SetColor(DefsCol.SEL_EVEN, false);
			wndBase2.SetColor(DefsCol.SEL_EVEN, false);
			wndBase3.SetColor(DefsCol.SEL_EVEN, false);
			wndBase4.SetColor(DefsCol.SEL_EVEN, false);
		}
		else
		{
			wndBase.SetColor(DefsCol.SEL_ODD, false);
			wndBase2.SetColor(DefsCol.SEL_ODD, false);
			wndBase3.SetColor(DefsCol.SEL_ODD, false);
			wndBase4.SetColor(DefsCol.SEL_ODD, false);
		}
		int kindIdx = Util.IDtoIDX((int)eKind);
		string kindName = string.Empty;
		string pointText = Util.NumToFormatedString(parameter.RANKING_CUR_POINT[kindIdx]);
		// A rank of 0 is treated as unranked and keeps this dash placeholder instead of a
		// formatted rank.
		string curRankText = "-         ";
		string beforeRankText = "-         ";
		if (parameter.RANKING_CUR_RANK[kindIdx] != 0)
		{
			string curRank = Util.NumToFormatedString(parameter.RANKING_CUR_RANK[kindIdx]);
			curRankText = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_24, curRank);
		}
		int beforeRank = parameter.RANKING_BEFORE_RANK[kindIdx];
		if (beforeRank != 0)
		{
			string beforeRankStr = Util.NumToFormatedString(beforeRank);
			beforeRankText = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_24, beforeRankStr);
		}
		// btnId stays 0 for the sail-length kind and any kind not in the switch, so those rows get
		// no reward button.
		int btnId = 0;
		switch (eKind)
		{
		case E_RANKING_RANKING_KIND.RANKING_MATCH_POINT:
			kindName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_29);
			btnId = ID_BTN_RANK_REWARD_PVP;
			break;
		case E_RANKING_RANKING_KIND.RANKING_BATTLE_POINT:
			kindName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_19);
			btnId = ID_BTN_RANK_REWARD_BTL;
			break;
		case E_RANKING_RANKING_KIND.RANKING_TRADE:
			kindName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_20);
			btnId = ID_BTN_RANK_REWARD_TRADE;
			break;
		case E_RANKING_RANKING_KIND.RANKING_HELP_POINT:
			kindName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_21);
			btnId = ID_BTN_RANK_REWARD_HELP;
			break;
		case E_RANKING_RANKING_KIND.RANKING_SAILLENGTH:
			kindName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_18);
			break;
		}
		InfoWndLblC param = new InfoWndLblC(kindName, DefsCol.UI, 0, 0, MgrSystem.FS_W14, wndBase);
		InfoWndLblR param2 = new InfoWndLblR(pointText, DefsCol.UI, 14, 27, MgrSystem.FS_W14, wndBase2);
		InfoWndLblR param3 = new InfoWndLblR(curRankText, DefsCol.UI, 5, 27, MgrSystem.FS_W14, wndBase3);
		InfoWndLblR param4 = new InfoWndLblR(beforeRankText, DefsCol.UI, 5, 27, MgrSystem.FS_W14, wndBase4);
		WndLbl.CreateFunc(param);
		WndLbl.CreateFunc(param2);
		WndLbl.CreateFunc(param3);
		WndLbl.CreateFunc(param4);
		if (btnId != 0)
		{
			IWBtnBtn iWBtnBtn = new IWBtnBtn(btnId, 131, 765, nY + 1, this);
			WndBase btn = MgrWnd.CreateBtn(iWBtnBtn);
			// The kind is stored on the button so that FUNC_BTN_RANKING_REWARD can read it back as
			// _param.
			btn.SetParam((int)eKind);
			// The button is enabled only when the reward is not yet taken and the previous rank is
			// from 1 to 5000. A previous rank of 4999 enables it, while 0 or 5001 disables it.
			if (parameter.RANKING_REWARD_FLAG[kindIdx] == 0 && beforeRank > 0 && beforeRank <= m_nRankingRewardLimit)
			{
				btn.SetEnable(true, true);
			}
			else
			{
				btn.SetEnable(false, true);
			}
		}
	}

	protected bool FUNC_BTN_RANKING_REWARD(int _type, object _param)
	{
		// The handler acts only for command type 0 and returns false for other types.
		if (_type == 0)
		{
			int kind = (int)_param;
			m_eRankingKind = (E_RANKING_RANKING_KIND)kind;
			// The kind is narrowed to a byte for the request body.
			S_SEND_RANKING_REWARD_DATA sendData = new S_SEND_RANKING_REWARD_DATA
			{
				KIND = (byte)kind
			};
			MgrGVProtcol.Send(E_PROTO.RANKING_REWARD, sendData);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Reloads the player status from the response, then checks all four reward buttons again
	/// against the new flags and ranks.
	/// </summary>
	protected bool CB_RANKING_REWARD_S(E_PROTO _proto, object _param)
	{
		S_RECV_RANKING_REWARD_DATA param = _param as S_RECV_RANKING_REWARD_DATA;
		MgrGVPlayer.STATUS.Init(param.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		WndBase wndBase = MgrWnd.Find(ID_BTN_RANK_REWARD_PVP);
		int idx = Util.IDtoIDX(5);
		// Buttons are only ever disabled here, never re-enabled. The result of Find is
		// null-checked because the button may not exist.
		if (param.RANKING_REWARD_FLAG[idx] > 0 || param.RANKING_BEFORE_RANK[idx] == 0 || param.RANKING_BEFORE_RANK[idx] > m_nRankingRewardLimit)
		{
			if (wndBase != null)
			{
				wndBase.SetEnable(false, true);
			}
		}
		wndBase = MgrWnd.Find(ID_BTN_RANK_REWARD_BTL);
		idx = Util.IDtoIDX(2);
		if (param.RANKING_REWARD_FLAG[idx] > 0 || param.RANKING_BEFORE_RANK[idx] == 0 || param.RANKING_BEFORE_RANK[idx] > m_nRankingRewardLimit)
		{
			if (wndBase != null)
			{
				wndBase.SetEnable(false, true);
			}
		}
		wndBase = MgrWnd.Find(ID_BTN_RANK_REWARD_TRADE);
		idx = Util.IDtoIDX(3);
		if (param.RANKING_REWARD_FLAG[idx] > 0 || param.RANKING_BEFORE_RANK[idx] == 0 || param.RANKING_BEFORE_RANK[idx] > m_nRankingRewardLimit)
		{
			if (wndBase != null)
			{
				wndBase.SetEnable(false, true);
			}
		}
		wndBase = MgrWnd.Find(ID_BTN_RANK_REWARD_HELP);
		idx = Util.IDtoIDX(4);
		if (param.RANKING_REWARD_FLAG[idx] > 0 || param.RANKING_BEFORE_RANK[idx] == 0 || param.RANKING_BEFORE_RANK[idx] > m_nRankingRewardLimit)
		{
			if (wndBase != null)
			{
				wndBase.SetEnable(false, true);
			}
		}
		// LockAdd is called just before the reward sub-window opens.
		MgrWnd.LockAdd();
		MgrWnd.CreateSubUI<GVChildWeekRankingReward>(new InfoWndC(MgrWnd.GetNewWindowID(), 0, 50, GVChildWeekRankingReward.CalcWidth(), GVChildWeekRankingReward.CalcHeight(), this)
		{
			PARAM = new GVCPWeekRankingReward(param.RANKING_BEFORE_RANK[Util.IDtoIDX((int)m_eRankingKind)], m_eRankingKind, param.REWARD_INFO_TYPE, param.REWARD_INFO_ID, param.REWARD_INFO_NUM),
			PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false)
		}, 2);
		return true;
	}

	/// <summary>
	/// A failed request leaves the buttons and the player status unchanged.
	/// </summary>
	protected bool CB_RANKING_REWARD_F(E_PROTO _proto, object _param)
	{
		return true;
	}
}

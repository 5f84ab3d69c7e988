/*
 * Builds one guild member row and the buttons the viewing player may use on that member.
 * MakeContents draws a leader or sub-leader icon, the name and a value, plus a rank in RANKING
 * mode, and registers the profile-ready callback. MakeLayerButton covers the row with a frameless
 * button and hangs the action buttons on it, using the sub-leader layout in SUBLEADER mode. The
 * click handlers either post an E_COM code to the parent with the member's param or send a profile
 * request. The reply to that request arrives in CB_PROFILE_READY_S.
 */
using UnityEngine;

public class GVSelItemGuildMemberList : SelItemBase
{
	/// <summary>
	/// The values run from INVALID = 22 to SUBLEADER_REMOVE = 27; the handlers post 23 to 27 as
	/// literals, so these values must stay in this order.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		CHANGE_LEADER,
		KICK,
		CHANGE_LEADER_CANCEL,
		SUBLEADER_ASSIGN,
		SUBLEADER_REMOVE
	}

	private int ID_BTN_CHANGE_LEADER = MgrWnd.GetNewWindowID();

	private int ID_BTN_KICK = MgrWnd.GetNewWindowID();

	private int ID_BTN_PROFILE = MgrWnd.GetNewWindowID();

	private int ID_BTN_SUBLEADER_ASSIGN = MgrWnd.GetNewWindowID();

	private int ID_BTN_SUBLEADER_REMOVE = MgrWnd.GetNewWindowID();

	private int ID_BTN_CHANGE_LEADER_CANCEL = MgrWnd.GetNewWindowID();

	public GVSelItemGuildMemberList()
	{
	}

	public new void Start()
	{
	}

	public void Update()
	{
		base.Update();
	}

	public static int CalcWidth()
	{
		return 730;
	}

	public static int CalcHeight()
	{
		return 70;
	}

	protected override void MakeContents()
	{
		GVSPItemGuildMemberList param = GetParam<GVSPItemGuildMemberList>();
		// An ID of 0 gives an empty row, but ChangeBack and the callback registration below still
		// run.
		if (param.ID != 0L)
		{
			switch (param.MODE)
			{
			case GVCPGuildMemberList.E_MODE.MEMBER_LIST:
			case GVCPGuildMemberList.E_MODE.OTHER_MEMBER_LIST:
			case GVCPGuildMemberList.E_MODE.SUBLEADER:
			{
				int nameX = 46;
				int valueX = 276;
				int iconY = 15;
				int y = 27;
				int nameWidth = 180;
				int valueWidth = 45;
				int fontSize = MgrSystem.FS_W20;
				if (param.LEADER || param.IS_SUBLEADER)
				{
					// Icon 145 marks the leader and 147 a sub-leader; if both flags are set, the
					// leader icon wins.
					int iconId = param.LEADER ? 145 : 147;
					IWIconSpr_SP iconInfo = new IWIconSpr_SP(iconId, 24, iconY, this);
					iconInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
					MgrWnd.CreateSpr(iconInfo);
				}
				InfoWndLbl nameLabel = new InfoWndLbl(param.NAME, DefsCol.UI, nameX, y, fontSize, this);
				InfoWndLbl valueLabel = new InfoWndLbl(param.VALUE.ToString(), DefsCol.UI, valueX, y, fontSize, this);
				// The name is centred in a 180-wide column.
				nameLabel.X = nameX + (nameWidth - (int)nameLabel.SIZE.x) / 2;
				// In these modes, the overlord check and the 25-pixel name shift use the member
				// ID.
				if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList((int)param.ID))
				{
					nameLabel.X += 25;
				}
				// The value is right-aligned: X = valueX + (width - textWidth), so a 25-wide value
				// at 276 with width 45 starts at 296 and ends at 321.
				valueLabel.X = valueX + (valueWidth - (int)valueLabel.SIZE.x);
				WndBase nameWnd = WndLbl.CreateFunc(nameLabel);
				if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList((int)param.ID))
				{
					MgrGVPlayer.GUILD_BOSS.SetOverLordIcon(nameWnd);
				}
				WndLbl.CreateFunc(valueLabel);
				break;
			}
			case GVCPGuildMemberList.E_MODE.RANKING:
			{
				int nameX = 126;
				int valueX = 356;
				int iconX = 4;
				int rankX = 36;
				int iconY = 15;
				int y = 27;
				int rankWidth = 45;
				int nameWidth = 180;
				int valueWidth = 135;
				int fontSize = MgrSystem.FS_W20;
				if (param.LEADER || param.IS_SUBLEADER)
				{
					int iconId = param.LEADER ? 145 : 147;
					IWIconSpr_SP iconInfo = new IWIconSpr_SP(iconId, iconX, iconY, this);
					iconInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
					MgrWnd.CreateSpr(iconInfo);
				}
				// In RANKING mode, ID is shown as the rank, so the overlord check below uses
				// PLAYERID instead, and the name is not shifted.
				InfoWndLbl rankLabel = new InfoWndLbl(param.ID.ToString(), DefsCol.UI, rankX, y, fontSize, this);
				InfoWndLbl nameLabel = new InfoWndLbl(param.NAME, DefsCol.UI, nameX, y, fontSize, this);
				InfoWndLbl valueLabel = new InfoWndLbl(param.VALUE.ToString(), DefsCol.UI, valueX, y, fontSize, this);
				rankLabel.X = rankX + (rankWidth - (int)rankLabel.SIZE.x) / 2;
				nameLabel.X = nameX + (nameWidth - (int)nameLabel.SIZE.x) / 2;
				valueLabel.X = valueX + (valueWidth - (int)valueLabel.SIZE.x);
				WndLbl.CreateFunc(rankLabel);
				WndBase nameWnd = WndLbl.CreateFunc(nameLabel);
				if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList(param.PLAYERID))
				{
					MgrGVPlayer.GUILD_BOSS.SetOverLordIcon(nameWnd);
				}
				WndLbl.CreateFunc(valueLabel);
				break;
			}
			default:
				// An unhandled mode logs an error and draws no labels, but the row still gets its
				// background and callback.
				Debug.LogError((object)("Add case : " + param.MODE));
				break;
			}
		}
		ChangeBack();
		// Registers the profile-ready callback on every call of MakeContents.
		MgrGVProtcol.RegCallBack(E_PROTO.OTHER_PROFILE_READY, CB_PROFILE_READY_S);
	}

	protected void MakeButton(WndBase wndParent)
	{
		GVSPItemGuildMemberList param = GetParam<GVSPItemGuildMemberList>();
		// Buttons appear only for the mode whose value is 0, and never on the viewer's own row.
		if (param.MODE != 0 || (int)param.ID == MgrGVPlayer.GUILD.MYSELF_ID)
		{
			return;
		}
		// Any existing buttons with these IDs are destroyed first, so rebuilding the layer does
		// not stack duplicates.
		MgrWnd.FindDestroy(ID_BTN_CHANGE_LEADER);
		MgrWnd.FindDestroy(ID_BTN_KICK);
		MgrWnd.FindDestroy(ID_BTN_PROFILE);
		MgrWnd.FindDestroy(ID_BTN_CHANGE_LEADER_CANCEL);
		RegCommand(ID_BTN_CHANGE_LEADER, FUNC_BTN_CHANGE_LEADER);
		RegCommand(ID_BTN_KICK, FUNC_BTN_KICK);
		RegCommand(ID_BTN_PROFILE, FUNC_BTN_PROFILE);
		RegCommand(ID_BTN_CHANGE_LEADER_CANCEL, FUNC_BTN_CHANGE_LEADER_CANCEL);
		int profileX = 380;
		int leaderX = 495;
		int kickX = 610;
		int y = 9;
		int width = 98;
		int height = 56;
		// Non-leaders get only the profile button. For a leader with a pending delegation, only
		// the delegate's row gets a cancel button. Without a delegation, every row gets the
		// abdicate button. Kick is always added for a leader.
		if (MgrGVPlayer.GUILD.IsLeader())
		{
			if (MgrGVPlayer.GUILD.IsDelegateInfo())
			{
				if (MgrGVPlayer.GUILD.IsDelegate((int)param.ID))
				{
					IWBtnBtn cancelInfo = new IWBtnBtn(ID_BTN_CHANGE_LEADER_CANCEL, 1, leaderX, y, width, height, wndParent);
					cancelInfo.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_ABDICATE_CANCEL);
					WndBase cancelBtn = GVWndIconLblBtn.CreateFunc(cancelInfo);
					// The leader, cancel and kick buttons carry the whole param, while the profile
					// button carries the int member ID, which FUNC_BTN_PROFILE casts back with
					// (int).
					cancelBtn.SetParam(param);
				}
			}
			else
			{
				IWBtnBtn leaderInfo = new IWBtnBtn(ID_BTN_CHANGE_LEADER, 1, leaderX, y, width, height, wndParent);
				leaderInfo.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_ABDICATE);
				WndBase leaderBtn = GVWndIconLblBtn.CreateFunc(leaderInfo);
				leaderBtn.SetParam(param);
			}
			IWBtnBtn kickInfo = new IWBtnBtn(ID_BTN_KICK, 1, kickX, y, width, height, wndParent);
			kickInfo.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_STRIKE);
			WndBase kickBtn = GVWndIconLblBtn.CreateFunc(kickInfo);
			kickBtn.SetParam(param);
			S_INFO_CAMPAIGN guildBossActiveInfo = MgrGVPlayer.CAMPAIGN_LIST.GetGuildBossActiveInfo();
			// Kick is disabled while the active guild boss campaign is between its begin and final
			// times.
			if (guildBossActiveInfo != null && guildBossActiveInfo.IsBetweenBeginAndFinal())
			{
				kickBtn.SetEnable(false);
			}
		}
		IWBtnBtn profileInfo = new IWBtnBtn(ID_BTN_PROFILE, 1, profileX, y, width, height, wndParent);
		profileInfo.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_SEE_PROFILE);
		WndBase profileBtn = GVWndIconLblBtn.CreateFunc(profileInfo);
		profileBtn.SetParam((int)param.ID);
	}

	protected void MakeButtonForSubLeader(WndBase wndParent)
	{
		GVSPItemGuildMemberList param = GetParam<GVSPItemGuildMemberList>();
		// The sub-leader buttons appear only in SUBLEADER mode, on another member's row, and only
		// when the viewer is the leader.
		if (param.MODE == GVCPGuildMemberList.E_MODE.SUBLEADER && (int)param.ID != MgrGVPlayer.GUILD.MYSELF_ID && MgrGVPlayer.GUILD.IsLeader())
		{
			MgrWnd.FindDestroy(ID_BTN_PROFILE);
			MgrWnd.FindDestroy(ID_BTN_SUBLEADER_ASSIGN);
			MgrWnd.FindDestroy(ID_BTN_SUBLEADER_REMOVE);
			RegCommand(ID_BTN_PROFILE, FUNC_BTN_PROFILE);
			RegCommand(ID_BTN_SUBLEADER_ASSIGN, FUNC_BTN_SUBLEADER_ASSIGN);
			RegCommand(ID_BTN_SUBLEADER_REMOVE, FUNC_BTN_SUBLEADER_REMOVE);
			int profileX = 380;
			int subLeaderX = 495;
			int y = 9;
			int width = 98;
			int height = 56;
			int subLeaderWidth = 147;
			string text = string.Empty;
			int cmd = 0;
			bool activeFlag = true;
			// A current sub-leader gets an always-enabled remove button; anyone else gets an
			// assign button, enabled only when IsEmptySubLeader is true.
			if (MgrGVPlayer.GUILD.IsSubLeader((int)param.ID))
			{
				cmd = ID_BTN_SUBLEADER_REMOVE;
				text = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_REMOVAL);
			}
			else
			{
				cmd = ID_BTN_SUBLEADER_ASSIGN;
				text = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_APOINT);
				activeFlag = MgrGVPlayer.GUILD.IsEmptySubLeader();
			}
			IWBtnBtn subLeaderInfo = new IWBtnBtn(cmd, 1, subLeaderX, y, subLeaderWidth, height, wndParent);
			subLeaderInfo.TITLE = text;
			WndBase subLeaderBtn = GVWndIconLblBtn.CreateFunc(subLeaderInfo);
			subLeaderBtn.SetParam(param);
			subLeaderBtn.SetEnable(activeFlag);
			IWBtnBtn profileInfo = new IWBtnBtn(ID_BTN_PROFILE, 1, profileX, y, width, height, wndParent);
			profileInfo.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_SEE_PROFILE);
			WndBase profileBtn = GVWndIconLblBtn.CreateFunc(profileInfo);
			profileBtn.SetParam((int)param.ID);
		}
	}

	protected override void MakeLayerButton()
	{
		GVSPItemGuildMemberList param = GetParam<GVSPItemGuildMemberList>();
		if (param.ID != 0L)
		{
			// A frameless button the size of the whole row, created as a slave child with its
			// offset disabled and carrying m_objParam, serves as the parent for the action
			// buttons.
			InfoWnd info = new InfoWnd(ID_LAYER_BUTTON, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this);
			info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBtn wndBtn = MgrWnd.CreateBtn(info);
			wndBtn.EnableOffset(bEnable: false);
			wndBtn.SetParam(m_objParam);
			if (param.MODE == GVCPGuildMemberList.E_MODE.SUBLEADER)
			{
				MakeButtonForSubLeader(wndBtn);
			}
			else
			{
				MakeButton(wndBtn);
			}
		}
	}

	protected bool FUNC_BTN_CHANGE_LEADER(int _type, object _param)
	{
		// These handlers act only on _type 0 and return true for every type, while the sub-leader
		// handlers return false for other types.
		if (_type == 0)
		{
			PostCommand(ID, 23, _param);
		}
		return true;
	}

	protected bool FUNC_BTN_CHANGE_LEADER_CANCEL(int _type, object _param)
	{
		if (_type == 0)
		{
			PostCommand(ID, 25, _param);
		}
		return true;
	}

	protected bool FUNC_BTN_KICK(int _type, object _param)
	{
		if (_type == 0)
		{
			PostCommand(ID, 24, _param);
		}
		return true;
	}

	protected bool FUNC_BTN_PROFILE(int _type, object _param)
	{
		if (_type == 0)
		{
			// TARGET_ID is the member ID set as the profile button's param; the reply is handled
			// by CB_PROFILE_READY_S.
			S_SEND_OTHER_PROFILE_READY_DATA sDATA = new S_SEND_OTHER_PROFILE_READY_DATA
			{
				TARGET_ID = (int)_param
			};
			MgrGVProtcol.Send(E_PROTO.OTHER_PROFILE_READY, sDATA);
		}
		return true;
	}

	protected bool FUNC_BTN_SUBLEADER_ASSIGN(int _type, object _param)
	{
		if (_type == 0)
		{
			PostCommand(ID, 26, _param);
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_SUBLEADER_REMOVE(int _type, object _param)
	{
		if (_type == 0)
		{
			PostCommand(ID, 27, _param);
			return true;
		}
		return false;
	}

	protected bool CB_PROFILE_READY_S(E_PROTO _proto, object _param)
	{
		S_RECV_OTHER_PROFILE_READY_DATA profileData = _param as S_RECV_OTHER_PROFILE_READY_DATA;
		GVWndViewBase view = MgrGVApp.GetView();
		// With no current view the reply is ignored, and only the guild view opens the profile
		// window.
		if (!view)
		{
			return true;
		}
		if (view.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.GUILD)
		{
			GVWndGuildView guildView = view as GVWndGuildView;
			guildView.ShowProfileWnd(profileData);
		}
		return true;
	}
}

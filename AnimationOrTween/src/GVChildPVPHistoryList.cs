/*
 * Shows a PVP match-history panel as a header row of column labels above a grid child that holds
 * one row per recorded match. The grid is padded to at least five rows. The panel's parameter
 * picks ladder or normal PVP, and that choice sets both the header layout and which received
 * history is read. Each time the grid is rebuilt it replaces the old one under the same window ID.
 * Friend-button commands from the grid either open a yes/no confirmation or go straight to the
 * server, and confirmed requests are sent from the dialog callback.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVChildPVPHistoryList : ChildBase
{
	private const int ICON_X = 5;
	/// <summary>
	/// Window ID of the grid child. MakeList destroys and recreates the grid under this ID, and
	/// OnCreate registers the command handler on it.
	/// </summary>
	private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();

	private const int NAME_X = 106;
	private const int LV_X = 294 ;
	private const int DATE_X = 525;
	private const int RES_X = 656;

	private S_UT_MATCH_HISTORY m_rMatchHistory;

	public GVChildPVPHistoryList()
	{
	}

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
		GVCPPVPHistoryList param = GetParam<GVCPPVPHistoryList>();

		InfoWndLbl conInfoPlayer = null;
		InfoWndLbl conInfoLv = null;
		InfoWndLbl conInfoLevel = null;
		InfoWndLbl conInfoDate = null;
		InfoWndLbl conInfoResult = null;
		InfoWndLbl conTarget = null;
		// Ladder mode adds a world column at x 246 and moves the level label from x 286 to x 318
		// to make room for it.
		conInfoPlayer = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RATE), DefsCol.UI, ICON_X, 0, MgrSystem.FS_W18, this);
		conInfoLv = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05), DefsCol.UI, 138, 0, MgrSystem.FS_W18, this);
		if (param != null && param.TYPE == GVCPPVPHistoryList.E_PVP_TYPE.LADDER)
		{
			conTarget = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_WORLD), DefsCol.UI, 246, 0, MgrSystem.FS_W18, this);
			conInfoLevel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL), DefsCol.UI, 318, 0, MgrSystem.FS_W18, this);

		}
		else
		{
			conInfoLevel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL), DefsCol.UI, 286, 0, MgrSystem.FS_W18, this);

		}
		conInfoDate = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_DAY_TIME), DefsCol.UI, 429, 0, MgrSystem.FS_W18, this);
		conInfoResult = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_RESULT), DefsCol.UI, 568, 0, MgrSystem.FS_W18, this);

		WndLbl.CreateFunc(conInfoPlayer);
		WndLbl.CreateFunc(conInfoLv);
		WndLbl.CreateFunc(conInfoLevel);
		WndLbl.CreateFunc(conInfoDate);
		WndLbl.CreateFunc(conInfoResult);
		if (conTarget != null)
		{
			WndLbl.CreateFunc(conTarget);
		}

		MakeList();

		RegCommand(ID_CHILD_GRID, FUNC_CHILD_GRID);

		base.OnCreate();
	}

	/// <summary>
	/// Rebuilds the grid from whatever history the receive manager holds now, replacing the
	/// previous grid.
	/// </summary>
	public void Refresh()
	{
		MakeList();
	}

	/// <summary>
	/// The panel size is fixed and does not depend on how many matches there are.
	/// </summary>
	public static int CalcWidth()
	{
		return 822;
	}

	public static int CalcHeight()
	{
		return 396;
	}

	protected void MakeList()
	{
		// Destroying first stops repeated calls from stacking grids. If the parameter is missing,
		// the method returns after this, so no grid is left on screen.
		MgrWnd.FindDestroy(ID_CHILD_GRID);


		List<GVSPItemPVPHistory> conList = new List<GVSPItemPVPHistory>();
		int nMakeListNum = 1;

		int nItemY = 1;
		int nCellMaxNum = 5;
		int nItemMakeNum = 5;

		nItemMakeNum = 5; // @Note: 최대 5개 고정.

		GVCPPVPHistoryList param = GetParam<GVCPPVPHistoryList>();
		if (param == null)
		{
			return;
		}


		// Ladder and normal PVP read separate history sources, but both come back as the same
		// record type.
		if (param.TYPE == GVCPPVPHistoryList.E_PVP_TYPE.LADDER)
		{
			m_rMatchHistory = MgrGVRecv.GetLadderPvpHistory().GET_MATCH_HISTORY();
		}
		else
		{
			m_rMatchHistory = MgrGVRecv.GetPvpHistory().GET_MATCH_HISTORY();
		}

		if (m_rMatchHistory != null)
		{
			// The history arrays are parallel and indexed by the same entry. The target world ID
			// is only read in ladder mode, and 0 is used otherwise.
			for (int cnt = 0; cnt < m_rMatchHistory.NUM; cnt++)
			{
				S_INFO_MATCH_HISTORY rData = new S_INFO_MATCH_HISTORY((int)m_rMatchHistory.ATTACK[cnt],
					m_rMatchHistory.TARGET_ID[cnt],
					param.TYPE == GVCPPVPHistoryList.E_PVP_TYPE.LADDER ? m_rMatchHistory.TARGET_WORLD_ID[cnt] : (ushort)0,
					m_rMatchHistory.TARGET_RATE[cnt],
					m_rMatchHistory.LEVEL[cnt],
					m_rMatchHistory.NAME[cnt],
					m_rMatchHistory.DATE[cnt],
					(int)m_rMatchHistory.RESULT[cnt]);

				GVSPItemPVPHistory conItemData = new GVSPItemPVPHistory(rData);

				conItemData.SetPVPType(param.TYPE);

				conList.Add(conItemData);
			}
		}


		// Filler rows are blank items that bring the list up to five. For example, 3 matches get 2
		// fillers.
		while (conList.Count < nItemMakeNum)
		{
			GVSPItemPVPHistory conItemData = new GVSPItemPVPHistory();
			conList.Add(conItemData);
		}

		// The cell count is the final list size, so it is never below 5. With 7 matches it is 7.
		nCellMaxNum = conList.Count;

		int nListX = 0;
		int nListY = 23;

		int nW = GVChildGridPVPHistory.CalcWidth(nItemY, nItemMakeNum, nCellMaxNum);
		int nH = GVChildGridPVPHistory.CalcHeight(nItemMakeNum, nItemY, nMakeListNum);

		MgrWnd.CreateWindow<GVChildGridPVPHistory>(new InfoWnd(ID_CHILD_GRID, nListX, nListY, nW, nH, this)
		{
			PARAM = new GVSPGridPVPHistory(nItemY, nMakeListNum, nItemMakeNum, nCellMaxNum, conList, param.TYPE)
		});
	}

	protected bool FUNC_CHILD_GRID(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			GVTPFriendBtn rTp = _param as GVTPFriendBtn;
			if (rTp != null)
			{
				// Targets with an ID of 10000 or lower are consumed without any action.
				if (rTp.TARGET <= 10000)
				{
					return true;
				}
				string szMes = string.Empty;
				switch (rTp.REQUEST)
				{
					case E_FRIEND_REQUEST.FRIEND_REQUEST:
						szMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_01, rTp.NAME);
						break;

					case E_FRIEND_REQUEST.FRIEND_REMOVE:
						szMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_02, rTp.NAME);
						break;

					case E_FRIEND_REQUEST.ACCEPT:
						szMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_04, rTp.NAME);
						break;

					case E_FRIEND_REQUEST.CANCLE_REQUEST:
						szMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_09, rTp.NAME);
						break;

					case E_FRIEND_REQUEST.REFUSE:
						szMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_12, rTp.NAME);
						break;

					// Request types without a listed message are sent at once, with no
					// confirmation dialog.
					default:
						S_SEND_FRIEND_REQUEST_DATA rData = new S_SEND_FRIEND_REQUEST_DATA();
						rData.REQUEST = (byte)rTp.REQUEST;
						rData.TARGET_PLAYER = rTp.TARGET;
						MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, rData);
						return true;
				}


				// The button data goes into the dialog parameter, and CB_YN_FRIEND_Y casts its
				// argument back to GVTPFriendBtn.
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES,
					szMes,
					DefsCol.UI, rTp), CB_YN_FRIEND_Y, null, false, true);
			}
		}

		return true;
	}

	/// <summary>
	/// Runs when the confirmation is accepted. It checks the target ID again, then sends the
	/// request type stored in the button data.
	/// </summary>
	protected void CB_YN_FRIEND_Y(object _param)
	{
		GVTPFriendBtn rTp = _param as GVTPFriendBtn;

		if (rTp.TARGET <= 10000)
		{
			return;
		}

		switch (rTp.REQUEST)
		{
			case E_FRIEND_REQUEST.FRIEND_REQUEST:

				// A new friend request is only sent while the player has fewer than 100 friends.
				// Otherwise nothing is sent and no message is shown.
				if (MgrGVPlayer.FRIEND_LIST.GetFriendCount() < 100)
				{
					S_SEND_FRIEND_REQUEST_DATA reqData = new S_SEND_FRIEND_REQUEST_DATA();
					reqData.REQUEST = (byte)rTp.REQUEST;
					reqData.TARGET_PLAYER = rTp.TARGET;
					MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, reqData);
				}

				break;

			// Every other confirmed request type (remove, accept, cancel, refuse) is sent
			// unchanged.
			default:

				S_SEND_FRIEND_REQUEST_DATA removeData = new S_SEND_FRIEND_REQUEST_DATA();
				removeData.REQUEST = (byte)rTp.REQUEST;
				removeData.TARGET_PLAYER = rTp.TARGET;
				MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, removeData);

				break;


		}
	}
}

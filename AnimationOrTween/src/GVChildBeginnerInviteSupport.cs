/*
 * Shows a panel of players who can be sent friend requests, listed under three column headers.
 * MakeList turns the parallel invite arrays in the window's init parameter into list items, sorts,
 * trims and pads them, and replaces the child list window each time. Selecting a row either sends
 * the request at once or asks for confirmation first. The server reply goes to callbacks that
 * MakeList registers: success reloads the friend data and rebuilds the list, and failure shows an
 * error dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GVChildBeginnerInviteSupport : ChildBase {

	private const int ICON_X	= 5;
	private const int NAME_X	= 106;
	private const int LV_X		= 294;
	private const int ROW_SHOW	= 4;
	private const int MAX_INVITE = 20;
	
	private GVCPFriendList.E_MODE m_eMode;
	/// <summary>
	/// Allocated once per instance and reused, so MakeList can destroy the previous list window by
	/// this ID, and commands from the list arrive under it.
	/// </summary>
	private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();
	private GVTPFriendBtn m_rLastRequest;
	private S_UT_INVITE_LIST	m_rInviteListData;

	public GVChildBeginnerInviteSupport() {}
	
	private void Start() {
		base.Start();
		
	}
	
	private void Update() {
		base.Update();
	}
	
	public override void OnCreate()
	{
		
		InfoWndLbl wndBase0 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CONNECTION), DefsCol.UI, 5, 0 , MgrSystem.FS_W18, this);
		
		InfoWndLbl wndBase17 = null;
		InfoWndLbl wndBase18 = null;

		wndBase17 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05), DefsCol.UI, 106, 0 , MgrSystem.FS_W18, this);
		wndBase18 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL), DefsCol.UI, 294, 0 , MgrSystem.FS_W18, this);
		
		WndLbl.CreateFunc(wndBase0);
		WndLbl.CreateFunc(wndBase17);
		WndLbl.CreateFunc(wndBase18);
		
		MakeList();
		RegCommand(ID_CHILD_GRID, FUNC_CHILD_GRID);
		
		base.OnCreate();
	}
	
	public void Refresh()
	{
		MakeList();
	}
	
	// 横幅
	public static int CalcWidth() {
		return 600; // パネル背景の大きさ
	}
	
	// 高さ
	public static int CalcHeight() {
		return 70; // パネル背景の大きさ
	}

	protected void MakeList()
	{
		// Registers the reply handlers again on every rebuild, and a rebuild also runs after each
		// successful reply.
		MgrGVProtcol.RegCallBack(E_PROTO.FRIEND_REQUEST, CB_FRIEND_REQUEST_S, CB_FRIEND_REQUEST_F);

		MgrWnd.FindDestroy(ID_CHILD_GRID);

		List<GVSPItemBeginnerInviteSupport> listItem= new List<GVSPItemBeginnerInviteSupport>();
		
		S_RECV_BEGINNER_INVITE_LIST_DATA param = this.INIT_INFO.PARAM as S_RECV_BEGINNER_INVITE_LIST_DATA;
		if(param != null){
			// The name, level and online arrays are read at the same index as the ID array, so
			// each must be at least as long as the ID array.
			for(int i=0; i<param.BEGINNER_INVITE_LIST_ID.Length; ++i){
				E_FRIEND_STATUS status = (E_FRIEND_STATUS)MgrGVPlayer.FRIEND_LIST.GetFriendStatus((ulong)param.BEGINNER_INVITE_LIST_ID[i]);
				GVSPItemBeginnerInviteSupport item = new GVSPItemBeginnerInviteSupport(
					param.BEGINNER_INVITE_LIST_ID[i],
					param.BEGINNER_INVITE_LIST_NAME[i],
					param.BEGINNER_INVITE_LIST_LV[i],
					param.BEGINNER_INVITE_LIST_ONLINE[i],
					status
				);
				
				listItem.Add(item);
			}
			// オンラインの時間が短い順でソートする
			listItem.Sort(CompareTime);
		}
		
		// The cap of 20 is applied after sorting, so the 20 shortest online times are kept.
		if(listItem.Count > MAX_INVITE){
			listItem.RemoveRange(MAX_INVITE, listItem.Count - MAX_INVITE);
		}

		// Pads with empty items so at least four rows, one screen, are present. With no init
		// parameter the list is four blanks.
		while(listItem.Count < ROW_SHOW){
			GVSPItemBeginnerInviteSupport item = new GVSPItemBeginnerInviteSupport(0);
			listItem.Add(item);
		}
		
		int		win_x = 0;
		int		win_y = 23;
		int 	wnd_w = GVChildListBeginnerInviteSupport.CalcWidth();
		int 	wnd_h = GVChildListBeginnerInviteSupport.CalcHeight(ROW_SHOW);
		MgrWnd.CreateWindow<GVChildListBeginnerInviteSupport> (
			new InfoWnd( ID_CHILD_GRID, win_x, win_y, wnd_w, wnd_h, this	){
				PARAM=new GVSPListBeginnerInviteSupport(ROW_SHOW, listItem.Count, listItem)
			}
		);
	}
	
	/// <summary>
	/// Sorts in ascending order of online time: A = 30 and B = 120 give -90, so A comes before B.
	/// </summary>
	protected int CompareTime(GVSPItemBeginnerInviteSupport rA, GVSPItemBeginnerInviteSupport rB)
	{
		int iTimeA = rA.ONLINE_TIME;
		int iTimeB = rB.ONLINE_TIME;
		
		// 短い時間は No.1 に
		return iTimeA - iTimeB;
	}

	protected bool FUNC_CHILD_GRID(int _type, object _param)
	{
		switch(_type) {
		case (int)E_COMMAND_TYPE.LIST_SELECT:
		{
			GVTPFriendBtn param = _param as GVTPFriendBtn;
			if(param != null){
				
				// Targets of 10000 or below are ignored here and again in CB_YN_FRIEND_Y.
				if(param.TARGET <= 10000)
				{
					break;
				}
				
				string mes = string.Empty;
				
				switch(param.REQUEST) {
				case E_FRIEND_REQUEST.FRIEND_REQUEST:
					mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_01, param.NAME);
					break;
				case E_FRIEND_REQUEST.FRIEND_REMOVE:
					mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_02, param.NAME);
					break;
				case E_FRIEND_REQUEST.ACCEPT:
					mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_04, param.NAME);
					break;
				case E_FRIEND_REQUEST.CANCLE_REQUEST:
					mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_09, param.NAME);
					break;
				case E_FRIEND_REQUEST.REFUSE:
					mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_12, param.NAME);
					break;

				// Request types with no confirmation text are sent at once, and the row is
				// recorded in m_rLastRequest. The return skips the yes/no dialog below.
				default:
					{
						S_SEND_FRIEND_REQUEST_DATA param2 = new S_SEND_FRIEND_REQUEST_DATA();
						m_rLastRequest = param;
						param2.REQUEST = (byte)param.REQUEST;
						param2.TARGET_PLAYER = param.TARGET;
						MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, param2);
					}
					return true;
				}

				// The selected row travels as the dialog parameter and comes back to
				// CB_YN_FRIEND_Y when the player agrees.
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI, param), CB_YN_FRIEND_Y, null, false, true);
			}
		}
			break;
		}
		return true;
	}
	
	protected void CB_YN_FRIEND_Y(object _param)
	{
		GVTPFriendBtn param = _param as GVTPFriendBtn;
		if(param.TARGET <= 10000)
		{
			return;
		}
		switch(param.REQUEST) {
		case E_FRIEND_REQUEST.FRIEND_REQUEST:
			
			// A new friend request is sent only while the friend count is below the limit. At the
			// limit nothing is sent and no message is shown.
			if(MgrGVPlayer.FRIEND_LIST.GetFriendCount() < DefsLimit.PLAYER_FRIEND){
				S_SEND_FRIEND_REQUEST_DATA param2 = new S_SEND_FRIEND_REQUEST_DATA();
				m_rLastRequest = param;
				param2.REQUEST = (byte)param.REQUEST;
				param2.TARGET_PLAYER = param.TARGET;
				MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, param2);
			}
			break;
		default:
		{
			S_SEND_FRIEND_REQUEST_DATA param2 = new S_SEND_FRIEND_REQUEST_DATA();
			m_rLastRequest = param;
			param2.REQUEST = (byte)param.REQUEST;
			param2.TARGET_PLAYER = param.TARGET;
			MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, param2);
		}
			break;
		}
	}
	
	protected bool CB_FRIEND_REQUEST_S(E_PROTO _proto, object _param)
	{
		S_RECV_FRIEND_REQUEST_DATA rPack = _param as S_RECV_FRIEND_REQUEST_DATA;

		// The friend list and player status are reloaded from the reply before MakeList runs, so
		// the rebuilt rows read the updated friend status.
		MgrGVPlayer.FRIEND_LIST.Init(rPack.GET_FRIEND());
		MgrGVPlayer.STATUS.Init(rPack.GET_PLAYER());
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(rPack.BEGINNER_CHALLENGE_NINA_FLAG);
		GVWndPlayerStatus.NotifyUpdate();

		MakeList();
		return true;
	}
	
	protected bool CB_FRIEND_REQUEST_F(E_PROTO _proto, object _param)
	{
		S_RECV_FRIEND_REQUEST_DATA rPack = _param as S_RECV_FRIEND_REQUEST_DATA;
		
		// The result code in the failure reply picks the error text. It is shown in a one-button
		// dialog whose callback does nothing.
		string mes = MgrGVPlayer.FRIEND_LIST.GetErrorMsg((E_PROTO_RESULT)(rPack.PROTO_RESULT));
		WndParamYesNo subUI = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(subUI, CB_IDLE, null, false, true);
		
		return true;
	}
	
	protected void CB_IDLE(object _param)
	{
	}
}

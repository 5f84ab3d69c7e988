/*
 * Shows the player's block list as a single-column grid under three column headers and sends a
 * block request for a row after confirmation. MakeList rebuilds the grid from the block list held
 * by the player manager, pads it to five rows, and registers the reply handlers. Selecting a row
 * opens a yes/no dialog. Agreeing stores the row in m_rLastBlockRequest and sends the request, and
 * the success handler reads that field back to decide whether to show a notice.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GVChildBlockList : ChildBase {


	private const int ICON_X	= 5;
	private const int NAME_X	= 106;
	private const int LV_X		= 294;
	
	private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();
	private GVTPBlockBtn m_rLastBlockRequest;
	
	public GVChildBlockList() {}
	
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
		return 822; // パネル背景の大きさ
	}
	
	// 高さ
	public static int CalcHeight() {
		return 396;
	}
		
	protected void MakeList()
	{
		MgrGVProtcol.RegCallBack(E_PROTO.BLOCK_REQUEST, CB_BLOCK_REQUEST_S, CB_BLOCK_REQUEST_F);

		MgrWnd.FindDestroy(ID_CHILD_GRID);

		List<GVSPItemBlock> listItem= new List<GVSPItemBlock>();
		int	iCol = 1;
		int	iRow = 1;
		int	iNum = 0;
		int	iMax = 5;
		
		// With an empty block list, the grid holds only five empty items.
		if(MgrGVPlayer.BLOCK_LIST.Count() > 0){
			//ブロック一覧からリストを作成する。
			foreach(S_INFO_BLOCK param in MgrGVPlayer.BLOCK_LIST.BLOCK_ARRAY){
				GVSPItemBlock item = new GVSPItemBlock(param);
				listItem.Add(item);
			}
		}
		
		// 空きスペースを埋める
		while(listItem.Count < iMax){
			GVSPItemBlock item = new GVSPItemBlock();
			listItem.Add(item);
		}
		
		// iNum counts real plus padding items, so it is never below iMax = 5: three blocked
		// players give 5, and seven give 7.
		iNum = listItem.Count;

		int		win_x = 0;
		int		win_y = 23;
		int 	wnd_w = GVChildGridBlock.CalcWidth(iCol, iMax, iNum);
		int 	wnd_h = GVChildGridBlock.CalcHeight(iMax, iCol, iRow);
		MgrWnd.CreateWindow<GVChildGridBlock> (
			new InfoWnd( ID_CHILD_GRID, win_x, win_y, wnd_w, wnd_h, this	){
				PARAM=new GVSPGridBlock(iCol, iRow, iMax, iNum, listItem)
			}
		);
	}
	
	protected bool FUNC_CHILD_GRID(int _type, object _param)
	{
		switch(_type) {
		case (int)E_COMMAND_TYPE.GRID_SELECT:
		{
			GVTPBlockBtn param = _param as GVTPBlockBtn;
			if(param != null){
				
				// Targets of 10000 or below open no dialog, and CB_YN_BLOCK_Y checks this again.
				if(param.TARGET <= 10000)
				{
					break;
				}
				
				string mes = string.Empty;
				
				mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_11, param.NAME);

				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI, param), CB_YN_BLOCK_Y, null, false, true);
			}
		}
			break;
		}
		return true;
	}
	
	protected void CB_YN_BLOCK_Y(object _param)
	{
		GVTPBlockBtn param = _param as GVTPBlockBtn;
		if(param.TARGET <= 10000)
		{
			return;
		}
		
		// Must be set before sending, because CB_BLOCK_REQUEST_S reads it to choose the follow-up
		// message.
		m_rLastBlockRequest = param;
		
		S_SEND_BLOCK_REQUEST_DATA param2 = new S_SEND_BLOCK_REQUEST_DATA();
		// The row's own request type is forwarded, so the same confirmation text leads to whatever
		// action the row carries.
		param2.REQUEST_TYPE = (byte)(param.TYPE);
		param2.TARGET_ID = (ulong)param.TARGET;
		MgrGVProtcol.Send(E_PROTO.BLOCK_REQUEST, param2);
	}
	
	protected bool CB_BLOCK_REQUEST_S(E_PROTO _proto, object _param)
	{
		S_RECV_BLOCK_REQUEST_DATA rPack = _param as S_RECV_BLOCK_REQUEST_DATA;
		
		// Both lists are reloaded from the reply before Refresh rebuilds the grid from them.
		MgrGVPlayer.BLOCK_LIST.Init(rPack.GET_BLOCK());
		//ブロックに登録した場合はフレンドが外れているので再取得
		MgrGVPlayer.FRIEND_LIST.Init(rPack.GET_FRIEND());
		//次フレーバー更新
		MgrGVTweet.Inst.SetComment(rPack.TWEET_TARGET_ID, rPack.TWEET_CONTENT, rPack.NOTICE_TWEET_CONTENT, rPack.NOTICE_TWEET_END_DATE);
		Refresh();
		// Only an add request gets a notice naming the player. Other request types end after the
		// refresh with no message.
		if(m_rLastBlockRequest.TYPE == E_BLOCK_REQUEST_TYPE.BLOCK_ADD){
			string mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_06, m_rLastBlockRequest.NAME);
			WndParamYesNo subUI = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
			GVWndYesNo.Create(subUI, CB_IDLE, null, false, true);
		}

		return true;
	}
	
	protected bool CB_BLOCK_REQUEST_F(E_PROTO _proto, object _param)
	{
		S_RECV_BLOCK_REQUEST_DATA rPack = _param as S_RECV_BLOCK_REQUEST_DATA;
		
		// The result code picks the error text from the block list. It is shown in a dialog whose
		// callback does nothing.
		string mes = MgrGVPlayer.BLOCK_LIST.GetErrorMsg((E_PROTO_RESULT)(rPack.PROTO_RESULT));
		WndParamYesNo subUI = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(subUI, CB_IDLE, null, false, true);
		
		return true;
	}
	
	protected void CB_IDLE(object _param)
	{
	}

}

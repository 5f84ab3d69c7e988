/*
 * Shows a friend panel: header labels plus a GVChildGridFriend grid. The grid rows come from the
 * player's friend list or from the latest player search, padded to at least 5 rows. Grid presses
 * arrive in FUNC_CHILD_GRID. Most request kinds first open a yes/no dialog, whose yes callbacks
 * send FRIEND_REQUEST or BLOCK_REQUEST. The pressed button is remembered in m_rLastRequest or
 * m_rLastBlockRequest. The success callbacks reload the player's lists, patch the kept search
 * copy, rebuild the grid through Refresh, and may show a message. Because they read the remembered
 * button, it must be stored before each send.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// フレンド一覧の子ウィンドウクラス
/// </summary>
public class GVChildFriendList:ChildBase
{
	private const int ICON_X = 5;
	private const int NAME_X = 106;
	private const int LV_X   = 294;
	/// <summary>
	/// Allocated once per instance. It is both the grid window's ID and the command key, so
	/// MakeList can destroy and recreate the grid under the same ID without registering again.
	/// </summary>
	private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Copied from the parameter in OnCreate. It chooses the header layout, the row source, and
	/// which branch the friend reply handler takes.
	/// </summary>
	private GVCPFriendList.E_MODE m_eMode;
	/// <summary>
	/// Button whose friend request was last sent. The success handler reads its TARGET, REQUEST and
	/// NAME.
	/// </summary>
	private GVTPFriendBtn m_rLastRequest;
	/// <summary>
	/// Button whose block request was last sent. The block success handler reads its TYPE and NAME.
	/// </summary>
	private GVTPBlockBtn m_rLastBlockRequest;
	private S_UT_INVITE_LIST m_rInviteListData;
	/// <summary>
	/// Kept copy of the search result, so rebuilds after the stored result is cleared still have
	/// rows to show.
	/// </summary>
	private S_RECV_PLAYER_SEARCH_DATA m_rSearchData;
	// -------------------------------------------------
	/// <summary>
	/// 構築子
	/// </summary>
	public GVChildFriendList(){}
	// -------------------------------------------------
	/// <summary>
	/// 初期化
	/// </summary>
	private void Start()
	{
		base.Start();
	}
	// -------------------------------------------------
	/// <summary>
	/// 更新
	/// </summary>
	private void Update()
	{
		base.Update();
	}
	// -------------------------------------------------
	/// <summary>
	/// 生成時処理
	/// </summary>
	public override void OnCreate()
	{
		GVCPFriendList rInfo = GetParam<GVCPFriendList>();
		// The parameter is used without a null check.
		m_eMode = rInfo.MODE;
		
		//文字列の作成
		InfoWndLbl rNameLbl = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CONNECTION), DefsCol.UI, 5, 0, MgrSystem.FS_W18, this);
		InfoWndLbl rDispNameLbl = null;
		InfoWndLbl rLvLbl = null;
		// INVITE_LIST adds an extra heading at x 66 and moves the name heading to 166. Other modes
		// put the name at NAME_X 106. The level heading is at LV_X 294 in every mode.
		if( m_eMode == GVCPFriendList.E_MODE.INVITE_LIST ){
			InfoWndLbl	objNumLot	= new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_LIST ), DefsCol.UI, 66, 0, MgrSystem.FS_W18, this );
			WndLbl.CreateFunc( objNumLot );
			rDispNameLbl = new InfoWndLbl(
				MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_05 ), DefsCol.UI, 3+163, 0, MgrSystem.FS_W18, this);
			rLvLbl = new InfoWndLbl(
				MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_LEVEL ), DefsCol.UI, LV_X, 0, MgrSystem.FS_W18, this);
			
		}else{
			rDispNameLbl = new InfoWndLbl(
				MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_05 ), DefsCol.UI, NAME_X, 0, MgrSystem.FS_W18, this);
			rLvLbl = new InfoWndLbl(
				MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_LEVEL ), DefsCol.UI, LV_X, 0, MgrSystem.FS_W18, this);
		}
		WndLbl.CreateFunc(rNameLbl);
		WndLbl.CreateFunc(rDispNameLbl);
		WndLbl.CreateFunc(rLvLbl);
		// Builds the grid first, then routes commands from the grid's ID to FUNC_CHILD_GRID.
		MakeList();
		RegCommand(ID_CHILD_GRID, FUNC_CHILD_GRID);
		base.OnCreate();
	}
	// -------------------------------------------------
	/// <summary>
	/// リスト内容更新
	/// </summary>
	public void Refresh()
	{
		// Rebuilds the whole grid. The reply handlers call this after the lists change.
		MakeList();
	}
	// -------------------------------------------------
	/// <summary>
	/// サイズの計算
	/// </summary>
	/// <returns>The width.</returns>
	public static int CalcWidth(GVCPFriendList.E_MODE eMode)
	{
		// Fixed size for every mode; the mode argument is not read.
		return 822;
	}
	// -------------------------------------------------
	/// <summary>
	/// 高さの計算
	/// </summary>
	/// <returns>The height.</returns>
	public static int CalcHeight(GVCPFriendList.E_MODE eMode)
	{
		return 396;
	}
	// -------------------------------------------------
	/// <summary>
	/// リストを作成する 
	/// </summary>
	protected void MakeList()
	{
		//アイテムボタンコールバック登録
		MgrGVProtcol.RegCallBack( E_PROTO.FRIEND_REQUEST, CB_FRIEND_REQUEST_S, CB_FRIEND_REQUEST_F );
		// Registered on every build, Refresh included, so the friend and block replies go to this
		// window's handlers.
		MgrGVProtcol.RegCallBack( E_PROTO.BLOCK_REQUEST, CB_BLOCK_REQUEST_S, CB_BLOCK_REQUEST_F );
		
		//キャラリストを一旦破棄
		MgrWnd.FindDestroy(ID_CHILD_GRID);
		
		// 表示するアイテムテーブルの作成
		List<GVSPItemFriend> ungTable = new List<GVSPItemFriend>();
		//サイズ計算のためデータの作成
		int row = 1;
		// The grid has a single column and is sized for maxCount rows. dispCount is replaced below
		// by the padded row count.
		int col = 1; //横の最大値
		int dispCount = 5; //現在表示されているボタンの数
		int maxCount = 5;
		switch (m_eMode)
		{
		case GVCPFriendList.E_MODE.FRIEND_LIST: //フレンド一覧
			// Only the friend list's own entries are used; the kept search copy is ignored in this
			// mode.
			if (MgrGVPlayer.FRIEND_LIST.Count() > 0) {
				foreach(S_INFO_FRIEND rFriend in MgrGVPlayer.FRIEND_LIST.FRIEND_ARRAY){
					GVSPItemFriend info = new GVSPItemFriend(rFriend);
					ungTable.Add(info);
				}
			}
			break;
		case GVCPFriendList.E_MODE.SEARCH_RESULT: //プレイヤー検索結果
			maxCount = 5;
			// A fresh result replaces the kept copy. If there is none, the copy from an earlier
			// build is reused. If neither exists, the table is left to padding only.
			S_RECV_PLAYER_SEARCH_DATA kPlayerData = MgrGVRecv.GetPlayerSearchResult();
			if(kPlayerData != null){
				m_rSearchData = kPlayerData;
			}
			kPlayerData = m_rSearchData;
			if(kPlayerData == null){
				break;
			}
			S_UT_FRIEND kFriend = kPlayerData.GET_FRIEND();
			// PLAYER_ID, LEVEL, STATUS, NAME and ONLINE_STATUS are parallel arrays read at the
			// same index. A row is online when its value is above 0.
			for(int i = 0; i < kFriend.PLAYER_ID.Length; i++){
				S_INFO_FRIEND step = new S_INFO_FRIEND((int)kFriend.PLAYER_ID[i],
					(int)kFriend.LEVEL[i], (E_FRIEND_STATUS)kFriend.STATUS[i],
					kFriend.NAME[i],
					(kFriend.ONLINE_STATUS[i] > 0),-1);
				GVSPItemFriend info = new GVSPItemFriend(step, true);
				ungTable.Add(info);
			}
			
			// The stored search result is cleared after it is read once. This window keeps its own
			// copy, so a later Refresh in search mode still shows the rows.
			MgrGVRecv.InitializeSearchResult();
			break;
		}
		// With 2 friends, 3 blank rows are added. With 7 friends nothing is added, and dispCount
		// becomes 7.
		while(ungTable.Count < maxCount) { //リストが5行に満たない場合は無意味な行を入れる
			GVSPItemFriend info = new GVSPItemFriend();
			ungTable.Add(info);
		}
		dispCount = ungTable.Count;

		// MATCH_HISTORY gets labels and callbacks but no grid.
		if(m_eMode != GVCPFriendList.E_MODE.MATCH_HISTORY){
			InfoWnd rInfo = new InfoWnd(ID_CHILD_GRID, 0, 23, 
				GVChildGridFriend.CalcWidth(col,maxCount, dispCount), GVChildGridFriend.CalcHeight(maxCount, col, row), 
				this)
			{
				PARAM = new GVSPGridFriend(col, row, maxCount, dispCount, ungTable)
			};
			MgrWnd.CreateWindow<GVChildGridFriend>(rInfo);
		}
		
	}
	
	// -------------------------------------------------
	/// <summary>
	/// ボタンコールバック
	/// </summary>
	protected bool FUNC_CHILD_GRID(
		int _type,
		object _param)
	{
		//送信する
		if (_type == (int)E_COMMAND_TYPE.GRID_SELECT) {
			//送信する「申請送信」
			GVTPFriendBtn rBtnData = _param as GVTPFriendBtn;
			if(rBtnData != null){
				// Presses on targets with ID 10000 or below do nothing.
				if(rBtnData.TARGET <= 10000){
					return true;
				}
				
				string sendString = string.Empty;
				// These five request kinds show a confirmation message naming the target. Any
				// other kind is sent at once, with no dialog.
				switch(rBtnData.REQUEST){
				case E_FRIEND_REQUEST.FRIEND_REQUEST:
					sendString = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_01, rBtnData.NAME);
					break;
					
				case E_FRIEND_REQUEST.FRIEND_REMOVE:
					sendString = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_02, rBtnData.NAME);
					break;
					
				case E_FRIEND_REQUEST.ACCEPT:
					sendString = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_04, rBtnData.NAME);
					break;
					
				case E_FRIEND_REQUEST.CANCLE_REQUEST:
					sendString = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_09, rBtnData.NAME);
					break;
					
				case E_FRIEND_REQUEST.REFUSE:
					sendString = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_12, rBtnData.NAME);
					break;
					
				default:
					S_SEND_FRIEND_REQUEST_DATA	objSend	= new S_SEND_FRIEND_REQUEST_DATA();
					m_rLastRequest	= rBtnData;
					objSend.REQUEST = (byte)rBtnData.REQUEST;
					objSend.TARGET_PLAYER = rBtnData.TARGET;
					//リクエスト送信(送信できなくてもレスポンスは返ってくる)
					MgrGVProtcol.Send( E_PROTO.FRIEND_REQUEST, objSend );
					return true;
				}
				//final確認かどうか
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES,
					sendString, DefsCol.UI, rBtnData), CB_YN_FRIEND_Y);
			}
			//チョイスされているのはブロックか？
			GVTPBlockBtn rBlockBtnData = _param as GVTPBlockBtn;
			// A press can be a friend button or a block button; each cast that fails is skipped.
			if(rBlockBtnData != null ){
				if(rBlockBtnData.TARGET <= 10000){
					return true;
				}
				string sendString = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_05, rBlockBtnData.NAME);
				// When the friend list reports status 1 for the target, the confirmation uses
				// BLOCK_10 instead of BLOCK_05.
				if(MgrGVPlayer.FRIEND_LIST.GetFriendStatus((ulong)rBlockBtnData.TARGET) == 1) {
					sendString = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_10, rBlockBtnData.NAME);
				}
				//確認ダイアログを出してから送信する
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES,
					sendString, DefsCol.UI, rBlockBtnData), CB_YN_BLOCK_Y);
			}
		}
		
		// Returns true for every command type, whether handled or not.
		return true;
	}
	// -------------------------------------------------
	/// <summary>
	/// yes フレンド関連
	/// </summary>
	protected void CB_YN_FRIEND_Y(object _param)
	{
		// The parameter is the button handed to the dialog. The ID check repeats the one in
		// FUNC_CHILD_GRID.
		GVTPFriendBtn rBlockBtnData = _param as GVTPFriendBtn;
		if(rBlockBtnData.TARGET <= 10000){
			return;
		}
		
		switch(rBlockBtnData.REQUEST){
		case E_FRIEND_REQUEST.FRIEND_REQUEST:
			// A new friend request is sent only while the friend count is below 100. At 100 the
			// confirmed press is dropped with no message.
			if(MgrGVPlayer.FRIEND_LIST.GetFriendCount() < 100){
				S_SEND_FRIEND_REQUEST_DATA	objSend	= new S_SEND_FRIEND_REQUEST_DATA();
				m_rLastRequest	= rBlockBtnData;
				objSend.REQUEST = (byte)rBlockBtnData.REQUEST;
				objSend.TARGET_PLAYER = rBlockBtnData.TARGET;
				//リクエスト送信(送信できなくてもレスポンスは返ってくる)
				MgrGVProtcol.Send( E_PROTO.FRIEND_REQUEST, objSend );
			}
			break;
			
		// Every other request kind is sent without the count limit.
		default:
			{
				S_SEND_FRIEND_REQUEST_DATA	objSend	= new S_SEND_FRIEND_REQUEST_DATA();
				m_rLastRequest	= rBlockBtnData;
				objSend.REQUEST = (byte)rBlockBtnData.REQUEST;
				objSend.TARGET_PLAYER = rBlockBtnData.TARGET;
				//リクエスト送信(送信できなくてもレスポンスは返ってくる)
				MgrGVProtcol.Send( E_PROTO.FRIEND_REQUEST, objSend );
			}
			break;
		}
		
	}
	// -------------------------------------------------
	/// <summary>
	/// yes ブロック関連
	/// </summary>
	protected void CB_YN_BLOCK_Y(object _param)
	{
		GVTPBlockBtn rBlockBtnData = _param as GVTPBlockBtn;
		if(rBlockBtnData.TARGET <= 10000){
			return;
		}
		// Stored before sending, because CB_BLOCK_REQUEST_S reads it when the reply comes back.
		m_rLastBlockRequest = rBlockBtnData;
		S_SEND_BLOCK_REQUEST_DATA dat = new S_SEND_BLOCK_REQUEST_DATA();
		dat.REQUEST_TYPE = (byte)rBlockBtnData.TYPE;
		dat.TARGET_ID = (ulong)rBlockBtnData.TARGET;
		//リクエスト送信(送信できなくてもレスポンスは返ってくる)
		MgrGVProtcol.Send( E_PROTO.BLOCK_REQUEST, dat );
	}
	// -------------------------------------------------
	/// <summary>
	/// フレンドのリクエスト関係
	/// </summary>
	protected bool CB_FRIEND_REQUEST_S(E_PROTO _proto, object _param)
	{
		S_RECV_FRIEND_REQUEST_DATA kFrinedReq = _param as S_RECV_FRIEND_REQUEST_DATA;
		// Replaces the friend list and player status with the server's copy before the rows are
		// patched and rebuilt.
		MgrGVPlayer.FRIEND_LIST.Init(kFrinedReq.GET_FRIEND());
		MgrGVPlayer.STATUS.Init(kFrinedReq.GET_PLAYER());
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(kFrinedReq.BEGINNER_CHALLENGE_NINA_FLAG);
		GVWndPlayerStatus.NotifyUpdate();
		switch(m_eMode){
		case GVCPFriendList.E_MODE.INVITE_LIST:	//フレンドに招待するリストだったら
			if(m_rInviteListData != null) {
				for(int i = 0; i < m_rInviteListData.ID.Length; i++) {
					if(m_rLastRequest.TARGET == m_rInviteListData.ID[i]) {
						switch(m_rLastRequest.REQUEST) {
						case E_FRIEND_REQUEST.ACCEPT:
							m_rInviteListData.FRIEND[i] = 1;
							break;
							
						case E_FRIEND_REQUEST.FRIEND_REQUEST:
							m_rInviteListData.FRIEND[i] = 3;
							break;
							
						default:
							m_rInviteListData.FRIEND[i] = 0;
							break;
							
						}
					}
				}
			}
			break;
		// Sets the status of the matching row in the kept search copy: 1 for ACCEPT, 3 for
		// FRIEND_REQUEST, 0 otherwise. The Refresh below then shows that state. If nothing was
		// searched, this does nothing.
		default:
			// In search mode this reads the copy of the search result kept by MakeList.
			S_RECV_PLAYER_SEARCH_DATA kPlayerData = m_rSearchData;
			if(kPlayerData != null){
				S_UT_FRIEND kFriend = kPlayerData.GET_FRIEND();
				for(int i = 0; i < kFriend.PLAYER_ID.Length; i++){
					if(m_rLastRequest.TARGET == (int)kFriend.PLAYER_ID[i]){
						switch(m_rLastRequest.REQUEST){
						case E_FRIEND_REQUEST.ACCEPT:
							kFriend.STATUS[i] = 1;
							break;
						case E_FRIEND_REQUEST.FRIEND_REQUEST:
							kFriend.STATUS[i] = 3;
							break;
						default:
							kFriend.STATUS[i] = 0;
							break;
						}
					}
				}
			}
			break;
		}
		// Runs after both list updates, so the rebuilt grid reflects the reply.
		Refresh();
		// Only ACCEPT shows a message. It uses FRIEND_06 when the count is now exactly 100 and
		// FRIEND_05 otherwise.
		if(m_rLastRequest.REQUEST == E_FRIEND_REQUEST.ACCEPT) {
			string _message = string.Empty;
			if(MgrGVPlayer.FRIEND_LIST.GetFriendCount() == 100) {
				_message = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_06, m_rLastRequest.NAME);
			}
			else {
				_message = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_05, m_rLastRequest.NAME);
			}
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,
				_message, DefsCol.UI), CB_IDLE);
			 
		}
		
		return true;
	}
	// -------------------------------------------------
	/// <summary>
	/// フレンドのリクエスト関係
	/// </summary>
	protected bool CB_FRIEND_REQUEST_F(E_PROTO _proto, object _param)
	{
		S_RECV_FRIEND_REQUEST_DATA kFrinedReq = _param as S_RECV_FRIEND_REQUEST_DATA;
		// Shows the error for the result code and leaves the lists and grid unchanged.
		string sShow = MgrGVPlayer.FRIEND_LIST.GetErrorMsg((E_PROTO_RESULT)kFrinedReq.PROTO_RESULT);
		
		WndParamYesNo kParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sShow, DefsCol.UI );
		GVWndYesNo.Create( kParam, CB_IDLE );
		return true;
	}
	// -------------------------------------------------
	/// <summary>
	/// ブロックのリクエスト関係
	/// </summary>
	protected bool CB_BLOCK_REQUEST_S(E_PROTO _proto, object _param)
	{
		S_RECV_BLOCK_REQUEST_DATA kBlockReq = _param as S_RECV_BLOCK_REQUEST_DATA;
		// Replaces both the block and friend lists and updates the tweet data carried in the
		// reply, then rebuilds. Only BLOCK_ADD shows a confirmation.
		MgrGVPlayer.BLOCK_LIST.Init(kBlockReq.GET_BLOCK());
		MgrGVPlayer.FRIEND_LIST.Init(kBlockReq.GET_FRIEND());
		MgrGVTweet.Inst.SetComment(kBlockReq.TWEET_TARGET_ID,
			kBlockReq.TWEET_CONTENT,kBlockReq.NOTICE_TWEET_CONTENT,kBlockReq.NOTICE_TWEET_END_DATE);
		Refresh();
		if(m_rLastBlockRequest.TYPE == E_BLOCK_REQUEST_TYPE.BLOCK_ADD){
			string sBlockShow = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_06, m_rLastBlockRequest.NAME); 
			WndParamYesNo kParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sBlockShow, DefsCol.UI );
			GVWndYesNo.Create(kParam, CB_IDLE);
		}
		return true;
		
	}
	// -------------------------------------------------
	/// <summary>
	/// ブロックのリクエスト関係
	/// </summary>
	protected bool CB_BLOCK_REQUEST_F(E_PROTO _proto, object _param)
	{
		S_RECV_BLOCK_REQUEST_DATA kBlockReq = _param as S_RECV_BLOCK_REQUEST_DATA;
		// Shows the block list's error text for the result code; nothing is rebuilt.
		string sBlockShow = MgrGVPlayer.BLOCK_LIST.GetErrorMsg((E_PROTO_RESULT)kBlockReq.PROTO_RESULT); 
		
		WndParamYesNo kBlockParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sBlockShow, DefsCol.UI );
		GVWndYesNo.Create(kBlockParam, CB_IDLE);
		return true;
	}
	// -------------------------------------------------
	/// <summary>
	/// YesNo用空関数
	/// </summary>
	/// <param name="_param">Param.</param>
	protected void CB_IDLE(object _param)
	{
		
	}
	// -------------------------------------------------
}//endclass

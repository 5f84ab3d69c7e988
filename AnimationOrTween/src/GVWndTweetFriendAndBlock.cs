/*
 * A dialog offering two actions on one other player: a friend button whose label and request come
 * from the opening parameter's REQUEST, and a block button that adds a block. OnCreate builds a
 * close button, a message naming the player and the two buttons, then registers the button
 * handlers and the server callbacks for FRIEND_REQUEST and BLOCK_REQUEST. A button press usually
 * opens a yes/no prompt, and yes sends the request and records it in m_rLastRequest or
 * m_rLastBlockRequest. The success callbacks read those records to update the player lists and
 * choose their messages. A success reply, the confirmation after a failure, or the close button
 * ends by posting CLOSE with this window's ID.
 */
using UnityEngine;

public class GVWndTweetFriendAndBlock : WndBase
{
	/// <summary>
	/// CLOSE follows INVALID = 22, so it is 23.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		CLOSE,
	}
	/// <summary>
	/// Each instance takes these IDs from MgrWnd when it is constructed. The same IDs are used to
	/// create the buttons and to register their commands, which is how a press reaches the matching
	/// FUNC_ handler.
	/// </summary>
	protected int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	protected int ID_BTN_FRIEND = MgrWnd.GetNewWindowID();
	protected int ID_BTN_BLOCK = MgrWnd.GetNewWindowID();
	
	protected E_HOMEBASE_FACILITY_TYPE m_eType;
	/// <summary>
	/// Set just before each friend request is sent. CB_FRIEND_REQUEST_S reads its TARGET, REQUEST
	/// and NAME to patch the search result and to pick the accept message.
	/// </summary>
	GVTPFriendBtn m_rLastRequest;
	/// <summary>
	/// Set just before each block request is sent. CB_BLOCK_REQUEST_S reads its TYPE and NAME.
	/// </summary>
	GVTPBlockBtn m_rLastBlockRequest;
	#region --mono implement--

	// Use this for initialization
	void Start()
	{
		base.Start();
	}

	// Update is called once per frame
	void Update()
	{
		base.Update();
	}
	#endregion

	#region --implement--
	public override void OnCreate()
	{
		// The opening parameter is read as GVTPFriendBtn. Its NAME fills the prompt text here, and
		// MakeButton reads it again for REQUEST and TARGET.
		GVTPFriendBtn rParam = GetParam<GVTPFriendBtn>();

		// バツボタン --------
		int nOffsetY = (int)E_SYS_BTN.CLOSE;
		IWBtnBtnR rBack = new IWBtnBtnR(ID_BTN_CLOSE, nOffsetY, -24, -27, 57, 60, this);
		MgrWnd.CreateBtn(rBack);

		//? ブロックっすか？フレンドっすか？
		int margin = 20;
		string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_12, (object)rParam.NAME);
		// The label is half of the fixed 412 width, so 206 wide and 32 high, and GVWPTextArea
		// gives it a margin of 20.
		InfoWndLbl rLabelInfo = new InfoWndLbl(MgrWnd.GetNewWindowID(), strMes, DefsCol.UI, CalcWidth()/2, 32, MgrSystem.FS_W16, this);
		rLabelInfo.PARAM = new GVWPTextArea(margin, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		GVWndTextArea.CreateFunc(rLabelInfo);

		// フレンド、ブロックボタン ------
		MakeButton();

		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
		RegCommand(ID_BTN_FRIEND, new CmdTable(FUNC_BTN_FRIEND));
		RegCommand(ID_BTN_BLOCK, new CmdTable(FUNC_BTN_BLOCK));
		// FRIEND_REQUEST replies go to CB_FRIEND_REQUEST_S on success and to CB_FRIEND_REQUEST_F
		// on failure. BLOCK_REQUEST is wired the same way below.
		MgrGVProtcol.RegCallBack(E_PROTO.FRIEND_REQUEST, CB_FRIEND_REQUEST_S, CB_FRIEND_REQUEST_F);
		
		MgrGVProtcol.RegCallBack(E_PROTO.BLOCK_REQUEST, CB_BLOCK_REQUEST_S, CB_BLOCK_REQUEST_F);
	

		base.OnCreate();
	}

	#endregion
	public static int CalcWidth()
	{
		return 412;
	}
	/// <summary>
	/// Fixed parts are added to the title text height: 32 above, 84 for the button row and 32
	/// below. A title 20 high gives 168.
	/// </summary>
	public static int CalcHeight(string strTitle)
	{
		int nHeightTitle = GVWndTextArea.CalcHeight(20, MgrSystem.FS_W16, strTitle, -20);
		const int MARGIN_UPPER = 32;
		const int YES_HEIGHT = 84;
		const int MARGIN_LOWER = 32;
		return MARGIN_UPPER+nHeightTitle+YES_HEIGHT+MARGIN_LOWER;
	}

	protected void MakeButton()
	{
		// The two buttons sit side by side, 8 apart, centred on the 412 width. For a button width
		// of 150, the left one starts at (412 - 300 - 8) / 2 = 52 and ends at 202, and the right
		// one starts at 206 + 4 = 210.
		int nBtnW = GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_SQU);

		int nX1 = (CalcWidth() - 2 * nBtnW - 8)/ 2;
		int nX2 = CalcWidth()/2 + 4;
		int nY = 120;

		GVTPFriendBtn rParam = GetParam<GVTPFriendBtn>();
		
		// Only FRIEND_REQUEST, FRIEND_REMOVE, CANCLE_REQUEST and ACCEPT get a friend button. Any
		// other REQUEST is only logged, so the dialog then holds just the block button. Each
		// friend button gets a new GVTPFriendBtn with the same request, target and name.
		switch( rParam.REQUEST )
		{
		case E_FRIEND_REQUEST.FRIEND_REQUEST:
		{
			InfoWnd rBase = new InfoWnd(ID_BTN_FRIEND, nX1, nY, 0, 0, this);
			string str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_APPLY);
			rBase.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, str);
			WndBase rBtn = GVWndComBtn.CreateFunc(rBase);
			rBtn.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.FRIEND_REQUEST, rParam.TARGET, rParam.NAME));

			// At 100 friends or more the friend button is greyed out when it would add a friend
			// (apply, accept); remove and withdraw stay open.
			if( MgrGVPlayer.FRIEND_LIST.GetFriendCount() >= 100 )
			{
				rBtn.SetEnable(false, true);
			}
			break;
		}
		case E_FRIEND_REQUEST.FRIEND_REMOVE:
			{
				InfoWnd rBase = new InfoWnd(ID_BTN_FRIEND, nX1, nY, 0, 0, this);
				string str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_DELETE);
				rBase.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, str);
				WndBase rBtn = GVWndComBtn.CreateFunc(rBase);
				rBtn.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.FRIEND_REMOVE, rParam.TARGET, rParam.NAME));
			}
			break;
		case E_FRIEND_REQUEST.CANCLE_REQUEST:
			{
				InfoWnd rBase = new InfoWnd(ID_BTN_FRIEND, nX1, nY, 0, 0, this);
				string str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_WITHDRAW);
				rBase.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, str);
				WndBase rBtn = GVWndComBtn.CreateFunc(rBase);
				rBtn.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.CANCLE_REQUEST, rParam.TARGET, rParam.NAME));
			}
			break;
		case E_FRIEND_REQUEST.ACCEPT:
			{
				InfoWnd rBase = new InfoWnd(ID_BTN_FRIEND, nX1, nY, 0, 0, this);
				string str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_ACCEPT);
				rBase.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, str);
				WndBase rBtn = GVWndComBtn.CreateFunc(rBase);
				rBtn.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.ACCEPT, rParam.TARGET, rParam.NAME));
				
				if( MgrGVPlayer.FRIEND_LIST.GetFriendCount() >= 100 )
				{
					rBtn.SetEnable(false, true);
				}
				
			}
			break;
		default:
			Debug.Log(rParam.REQUEST);
			break;
		}
		{
			// The block button is built for every REQUEST value, always with BLOCK_ADD. It is
			// disabled once the block list holds 200 or more entries.
			InfoWnd rBase = new InfoWnd(ID_BTN_BLOCK, nX2, nY, 0, 0, this);
			string str = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_02);
			rBase.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, str);
			WndBase rBtn = GVWndComBtn.CreateFunc(rBase);
			rBtn.SetParam(new GVTPBlockBtn(rParam.TARGET, rParam.NAME, E_BLOCK_REQUEST_TYPE.BLOCK_ADD));
			
			if (MgrGVPlayer.BLOCK_LIST.Count() >= 200)
			{
				rBtn.SetEnable(false, true);
			}

		}
	}


	/// <summary>
	/// Types other than COMMAND return false, and a COMMAND always returns true. A target of 10000
	/// or lower does nothing. The four button kinds and REFUSE each pick a confirmation text that
	/// names the player and open a yes/no prompt carrying the parameter, with CB_YN_FRIEND_Y on
	/// yes. Any other kind is sent to the server at once, without a prompt.
	/// </summary>
	protected bool FUNC_BTN_FRIEND(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			GVTPFriendBtn rParam = _param as GVTPFriendBtn;
			if (rParam != null)
			{
				//クリスタルステーション
				if( rParam.TARGET <= 10000 )
				{
					return true;
				}

				string strMes = string.Empty;
				switch (rParam.REQUEST)
				{
				case E_FRIEND_REQUEST.FRIEND_REQUEST:
					strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_01, (object)rParam.NAME);
					break;
				case E_FRIEND_REQUEST.FRIEND_REMOVE:
					strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_02, (object)rParam.NAME);
					break;
				case E_FRIEND_REQUEST.ACCEPT:
					strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_04, (object)rParam.NAME);
					break;
				case E_FRIEND_REQUEST.CANCLE_REQUEST:
					strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_09, (object)rParam.NAME);
					break;
				case E_FRIEND_REQUEST.REFUSE:
					strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_12, (object)rParam.NAME);
					break;
				default:
					//サーバーに送信
					S_SEND_FRIEND_REQUEST_DATA rSend = new S_SEND_FRIEND_REQUEST_DATA();

					//記録
					m_rLastRequest = rParam;

					//フレンド申請  （クライアント特殊）
					rSend.REQUEST = (byte)rParam.REQUEST;
					rSend.TARGET_PLAYER = rParam.TARGET;
					MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, rSend);

					return true;
				}
				WndParamYesNo rParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI, rParam);
				GVWndYesNo.Create(rParamYesNo, CB_YN_FRIEND_Y);
			}
			return true;
		}
		return false;
	}
	/// <summary>
	/// Receives the GVTPFriendBtn that was attached to the prompt. An apply is sent only while the
	/// friend count is under 100, so if the list filled up while the prompt was open, nothing is
	/// sent. Every other kind is sent unchanged, with the request narrowed to a byte.
	/// </summary>
	protected void CB_YN_FRIEND_Y(object _param)
	{
		GVTPFriendBtn rParam = _param as GVTPFriendBtn;

		//クリスタルステーション
		if (rParam.TARGET <= 10000)
		{
			return;
		}

		switch (rParam.REQUEST)
		{
		case E_FRIEND_REQUEST.FRIEND_REQUEST:
			{
				if (MgrGVPlayer.FRIEND_LIST.GetFriendCount() < 100)
				{
					//サーバーに送信
					S_SEND_FRIEND_REQUEST_DATA rSend = new S_SEND_FRIEND_REQUEST_DATA();
					//記録
					m_rLastRequest = rParam;

					//フレンド申請  （クライアント特殊）
					rSend.REQUEST = (byte)rParam.REQUEST;
					rSend.TARGET_PLAYER = rParam.TARGET;
					MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, rSend);
				}

			}
			break;
		default:
			{
				//サーバーに送信
				S_SEND_FRIEND_REQUEST_DATA rSend = new S_SEND_FRIEND_REQUEST_DATA();

				//記録
				m_rLastRequest = rParam;

				//フレンド申請  （クライアント特殊）
				rSend.REQUEST = (byte)rParam.REQUEST;
				rSend.TARGET_PLAYER = rParam.TARGET;
				MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, rSend);
			}
			break;
		}
	}

	/// <summary>
	/// On success the friend list and player status are replaced from the reply, the status display
	/// is refreshed and CLOSE is posted. The cached player search result is then patched in place
	/// for the row whose ID matches the last target. ACCEPT sets that row's status to 1,
	/// FRIEND_REQUEST sets it to 3, and any other kind sets it to 0.
	/// </summary>
	protected bool CB_FRIEND_REQUEST_S(E_PROTO _proto, object _param)
	{
		S_RECV_FRIEND_REQUEST_DATA rParam = _param as S_RECV_FRIEND_REQUEST_DATA;

		//フレンドリスト
		MgrGVPlayer.FRIEND_LIST.Init(rParam.GET_FRIEND());
		//プレイヤー情報
		MgrGVPlayer.STATUS.Init(rParam.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();

		//一応？
		PostCommand(ID, (int)E_COM.CLOSE, _param);




		//リストの更新  保存データが変わるので再度ゲット 二つ開くと処理が重くなる、リストごと更新しかけない
		S_RECV_PLAYER_SEARCH_DATA rSend = MgrGVRecv.GetPlayerSearchResult();
		if( rSend != null )
		{
			S_UT_FRIEND rFriend = rSend.GET_FRIEND();
			for (int i = 0; i < rFriend.PLAYER_ID.Length; i++)
			{
				if (m_rLastRequest.TARGET == (int)rFriend.PLAYER_ID[i])
				{
					switch (m_rLastRequest.REQUEST)
					{
					case E_FRIEND_REQUEST.ACCEPT:
						//  1 フレンド
						rFriend.STATUS[i] = 1;
						break;
					case E_FRIEND_REQUEST.FRIEND_REQUEST:
						//  3 申請送信中
						rFriend.STATUS[i] = 3;
						break;
					default:
						//  0 何でも無い
						rFriend.STATUS[i] = 0;
						break;
					}
				}

			}
		}


		//受諾したら
		if( m_rLastRequest.REQUEST == E_FRIEND_REQUEST.ACCEPT )
		{
			string strMes = string.Empty;
			if( MgrGVPlayer.FRIEND_LIST.GetFriendCount() == 100)
			{
				//フレンド人数MAXメッセージ
				strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_06, (object)m_rLastRequest.NAME);
			}
			else
			{
				//通常のメッセージ
				strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_05, (object)m_rLastRequest.NAME);
			}
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI), CB_CONFIRM);
		}

		return true;
	}
	/// <summary>
	/// On failure the friend list turns PROTO_RESULT into a message. It is shown in a confirmation,
	/// and closing that confirmation calls CB_CONFIRM, which posts CLOSE.
	/// </summary>
	protected bool CB_FRIEND_REQUEST_F(E_PROTO _proto, object _param)
	{
		S_RECV_FRIEND_REQUEST_DATA rParam = _param as S_RECV_FRIEND_REQUEST_DATA;

		string str = MgrGVPlayer.FRIEND_LIST.GetErrorMsg((E_PROTO_RESULT)rParam.PROTO_RESULT);

		WndParamYesNo rMesParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI);
		GVWndYesNo.Create(rMesParam, CB_CONFIRM);

		return true;

	}
	/// <summary>
	/// Mirrors FUNC_BTN_FRIEND: types other than COMMAND return false, and targets of 10000 or
	/// lower do nothing. Otherwise a yes/no prompt opens with CB_YN_BLOCK_Y on yes. When the
	/// target's friend status is 1, a different warning text replaces the default one.
	/// </summary>
	protected bool FUNC_BTN_BLOCK(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			GVTPBlockBtn rParam = _param as GVTPBlockBtn;
			if (rParam != null)
			{
				//クリスタルステーション
				if (rParam.TARGET <= 10000)
				{
					return true;
				}

				string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_05, (object)rParam.NAME);
				if (MgrGVPlayer.FRIEND_LIST.GetFriendStatus((ulong)rParam.TARGET) == 1)
				{
					strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_10, (object)rParam.NAME); 
				}


				WndParamYesNo rParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI, rParam);
				GVWndYesNo.Create(rParamYesNo, CB_YN_BLOCK_Y);


			}
			return true;
		}
		return false;
	}
	/// <summary>
	/// Records the request, then sends its TYPE narrowed to a byte and its TARGET widened to ulong.
	/// </summary>
	protected void CB_YN_BLOCK_Y(object _param)
	{
		GVTPBlockBtn rParam = _param as GVTPBlockBtn;

		//クリスタルステーション
		if (rParam.TARGET <= 10000)
		{
			return;
		}

		//サーバーに送信
		m_rLastBlockRequest = rParam;
		S_SEND_BLOCK_REQUEST_DATA Rpc_send = new S_SEND_BLOCK_REQUEST_DATA();

		Rpc_send.REQUEST_TYPE = (byte)rParam.TYPE;
		Rpc_send.TARGET_ID = (ulong)rParam.TARGET;

		MgrGVProtcol.Send(E_PROTO.BLOCK_REQUEST, Rpc_send);
	}
	/// <summary>
	/// On success the block and friend lists are replaced from the reply, the reply's tweet fields
	/// go to MgrGVTweet, and the footer is destroyed and recreated for the current view type. Only
	/// BLOCK_ADD shows a done message. Closing that message calls CB_IDLE, which does nothing, and
	/// CLOSE is posted here in every case.
	/// </summary>
	protected bool CB_BLOCK_REQUEST_S(E_PROTO _proto, object _param)
	{
		S_RECV_BLOCK_REQUEST_DATA Rpc_data = _param as S_RECV_BLOCK_REQUEST_DATA;

		//ブロックリスト
		MgrGVPlayer.BLOCK_LIST.Init(Rpc_data.GET_BLOCK());

		//フレンドリスト
		MgrGVPlayer.FRIEND_LIST.Init(Rpc_data.GET_FRIEND());


		//思い出の更新
		MgrGVTweet.Inst.SetComment(Rpc_data.TWEET_TARGET_ID, Rpc_data.TWEET_CONTENT, Rpc_data.NOTICE_TWEET_CONTENT, Rpc_data.NOTICE_TWEET_END_DATE);
		
		//後始末 2段開いたときに処理が重くなるので破棄できるように ロード中のがガチャガチャ動くようになるのを止める
		
		MgrWnd.FindDestroy((int)E_USER_CTRL.WND_FOOTER);
		GVWndViewBase.CreateFooterB(MgrGVApp.GetView().VIEW_TYPE);



		if (m_rLastBlockRequest.TYPE == E_BLOCK_REQUEST_TYPE.BLOCK_ADD)
		{
			string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_06, (object)m_rLastBlockRequest.NAME);
			WndParamYesNo rMesParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
			GVWndYesNo.Create(rMesParam, CB_IDLE);
		}

		PostCommand(ID, (int)E_COM.CLOSE, _param);

		return true;
	}
	/// <summary>
	/// Same as the friend failure path, but the block list maps the error code to the message.
	/// </summary>
	protected bool CB_BLOCK_REQUEST_F(E_PROTO _proto, object _param)
	{
		S_RECV_BLOCK_REQUEST_DATA rParam = _param as S_RECV_BLOCK_REQUEST_DATA;

		string str = MgrGVPlayer.BLOCK_LIST.GetErrorMsg((E_PROTO_RESULT)rParam.PROTO_RESULT);

		WndParamYesNo rMesParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI);
		GVWndYesNo.Create(rMesParam, CB_CONFIRM);

		return true;
	}
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		return false;
	}

	protected void CB_CONFIRM(object _param)
	{
		PostCommand(ID, (int)E_COM.CLOSE, _param);
	}

	protected void CB_IDLE(object _param)
	{

	}

	#region --command implement --
	#endregion
}

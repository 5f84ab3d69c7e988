/*
 * A modal window for sending a private chat message to one target. OnCreate reads the target's ID
 * and name and a chat-open flag from S_UI_CHAT_PRIVATE, then builds the send and close buttons,
 * the labels and a 32-character, name-validated input. The chat-open flag decides the path for
 * both buttons. When it is set, SUBMIT or CLOSE is posted to the owner; when it is not, sending
 * goes straight to the server with CHAT_ADD and closing dismisses the modal itself. In the direct
 * case CB_CHAT_ADD_S closes the window after the send.
 */
using UnityEngine;

/// <summary>
/// プライベートチャットWindow
/// </summary>
public class GVWndChatPrivate : WndBase
{
	/// <summary>
	/// Text of this length or shorter is rejected, so a message needs at least 3 characters.
	/// </summary>
	private const ushort PRIVATE_MIN_LENGTH = 2;
	private const ushort PRIVATE_MAX_LENGTH = 32;

	private	const int DEF_WIDTH		= 120;
	private	const int DEF_HEIGHT	= 40;
	private const int MESSAGE_X = 37;
	private const int MESSAGE_Y = 26;

	 private const int NAME_X = 37;
	 private const int NAME_Y = 61;

	private const int EDIT_X = 37;
	private const int EDIT_Y = 96;
	private const int EDIT_W = 664;
	private const int EDIT_H = 40;

	private const int DICISION_X = 539;
	private const int DICISION_Y = 146;

	/// <summary>
	/// 関数テーブル
	/// </summary>
	public enum E_COM
	{
		/// <summary>
		/// Starts at 22, so CLOSE is 23 and SUBMIT is 24 when posted to the owner.
		/// </summary>
		INVALID = 22,
		CLOSE,
		SUBMIT,
	}
	//------------------------------------------
	private	int	ID_LBL_MSG			= MgrWnd.GetNewWindowID();
	private	int	ID_LBL_NAME			= MgrWnd.GetNewWindowID();
	private int	ID_BTN_SEND				= MgrWnd.GetNewWindowID();
	private int	ID_BTN_CLOSE			= MgrWnd.GetNewWindowID();
	private	int	ID_EDIT_CHAT		= MgrWnd.GetNewWindowID();
	//------------------------------------------
	ulong	m_TargetID				= 0;
	string	m_TargetName			= string.Empty;
	private bool m_bChatOpen	= false;

	/// <summary>
	/// Start()
	/// </summary>
	private void Start()
	{
	}

	/// <summary>
	/// Update()
	/// </summary>
	private void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 作成されたときにアプリが呼び出します
	/// </summary>
	public override void OnCreate()
	{
		S_UI_CHAT_PRIVATE param = GetParam<S_UI_CHAT_PRIVATE>();
		m_TargetID = param.m_TargetID;
		m_TargetName = param.m_strName;
		m_bChatOpen = param.m_bChatOpen;

		// 決定
		InfoWnd btnDicision = new InfoWnd(ID_BTN_SEND, DICISION_X, DICISION_Y, 0, 0
			, this);
		GVWPComBtn btnParam = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_BTN_SEND), GVWPComBtnFlex.E_SIZE.SP);
		btnDicision.PARAM = btnParam;
		GVWndComBtn btnDecision = GVWndComBtn.CreateFunc(btnDicision);
		
		IWBtnBtnR btnIW = new IWBtnBtnR( ID_BTN_CLOSE, 21, -33, -60 + 33, 57, 60, this );
		MgrWnd.CreateBtn( btnIW );


		// 内容
		string info01 = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_CHAT_SYSTEM_INFO_MSG );
		InfoWndLbl btnText01 = new InfoWndLbl(ID_LBL_MSG, info01, DefsCol.UI, MESSAGE_X, MESSAGE_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl( btnText01 );

		// 名前
		string name = param.m_strName;
		InfoWndLbl btnText03 = new InfoWndLbl(ID_LBL_NAME, name, DefsCol.MSG_NAME, NAME_X, NAME_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl( btnText03 );

		// チャット入力
		InfoWnd chatInfo = new InfoWnd(ID_EDIT_CHAT, EDIT_X, EDIT_Y, EDIT_W, EDIT_H, this);
		chatInfo.PARAM = new ChildParamEdit( MgrSystem.FS_W16, string.Empty, 6, -2 );
		ChildEdit wndChat = MgrWnd.CreateEdit(chatInfo);
		// Input is capped at PRIVATE_MAX_LENGTH characters and filtered by the Name validator.
		wndChat.SetMaxChars(PRIVATE_MAX_LENGTH);
		wndChat.SetValidator(UIInputValidator.Validation.Name);

		// コマンド
		RegCommand( ID_BTN_SEND, new CmdTable( FUNC_BTN_YES ) );
		RegCommand( ID_BTN_CLOSE, new CmdTable( FUNC_BTN_CLOSE ) );

        //
        if (!m_bChatOpen)
        {
            // When the flag is not set, the chat callback is registered with the chat system here,
            // matching the direct CHAT_ADD send used in that case.
            MgrGVChatSystem.Inst.RegCallBackChat();
        }
		// 基底クラス作成
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 751;
	}

	public static int CalcHeight()
	{
		return 210;
	}

	#region Method
	/// <summary>
	/// インプットされたテキストを取得
	/// </summary>
	public string GetInputText()
	{
		ChildEdit wndMsg = MgrWnd.Find<ChildEdit>(ID_EDIT_CHAT);
		// Returns an empty string rather than null when the input window is gone.
		if( wndMsg == null ) { return string.Empty; }
		return wndMsg.GetText();
	}

	/// <summary>
	/// ターゲットIDの取得
	/// </summary>
	public ulong GetTargetID()
	{
		return m_TargetID;
	}

		/// <summary>
	/// ターゲット名の取得
	/// </summary>
	public string GetTargetName()
	{
		return m_TargetName;
	}
	#endregion

	#region Command
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// With the chat open, closing is left to the owner through CLOSE; otherwise the modal
			// closes itself.
			if( m_bChatOpen == true )
			{
				PostCommand(ID, (int)E_COM.CLOSE, _param);
			}
			else
			{
				DestroyUnlock ();
			}
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_YES( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChildEdit editChat = MgrWnd.Find(ID_EDIT_CHAT) as ChildEdit;
			//
			string strText = editChat.GetText();
			// Empty or short text, e.g. two characters, only writes a debug log and returns true,
			// leaving the window open with no on-screen message.
			bool isComplete = true;
			// 文字数
			if(string.IsNullOrEmpty( strText ) || strText.Length <= PRIVATE_MIN_LENGTH)
			{
				Debug.Log("Message is EMPTY or SHORT");
				isComplete = false;
			}
			if( isComplete )
			{
				// Split returns more than one piece whenever a half-width or full-width at sign is
				// present; such text shows chat error 12 and the window stays open.
				string[] strRBF = strText.Split('@');
				string[] strZENKAKU = strText.Split('＠');

				if(strZENKAKU.Length != 1 || strRBF.Length != 1 )
				{
					MgrGVChatSystem.Inst.PrintErrorMessage(12, false, 0, 0);//NG WORD STYPE = TRUE
					return true;
				}
				if( m_bChatOpen == true )
				{
					PostCommand(ID, (int)E_COM.SUBMIT, _param);
					return true;
				}
				else
				{
					// Direct send: the target ID and name come from the window parameter, and the
					// sender name comes from the player status.
					S_SEND_CHAT_ADD_DATA param = new S_SEND_CHAT_ADD_DATA();
					param.TYPE = 	(int)E_CHATSYSTEM_TYPE.CHAT_PRIVATE;
					param.RECVTYPE = 0;
					param.RID = m_TargetID;			//ターゲットID
					param.MSG = strText;			//メッセージ
					param.NAME = MgrGVPlayer.STATUS.NAME;	//pub用　発言者の名前　テキストをストック
					param.RNAME = m_TargetName;	//pub用　受信側の名前　テキストをストック	
					//

					MgrGVProtcol.Send(E_PROTO.CHAT_ADD, param );

				}

				// CB_CHAT_ADD_S () で閉じる　送信失敗時は閉じないので注意
			}
			// Returns true in every COMMAND case, including rejected input.
			return true;
		}
		return false;
	}
	#endregion
	/// <summary>
	/// Closes the modal; called once the CHAT_ADD send completes.
	/// </summary>
	public bool CB_CHAT_ADD_S()
	{
		DestroyUnlock ();
		return true;
	}
	
	protected void DestroyUnlock ()
	{
		MgrWnd.CloseModal(false);
	}
}

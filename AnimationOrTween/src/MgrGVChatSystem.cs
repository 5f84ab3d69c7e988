/*
 * Keeps the client's world, guild and private chat logs and handles the server's replies to chat
 * sends and reloads. RegCallBackChat and RegCallBackChatReload attach success and failure
 * handlers. A successful reply can replace one log with S_CHAT_MESSAGE entries parsed from
 * parallel ID, text, time and flag arrays, keeping at most 50. It then refreshes an open chat
 * window, or opens one on reload. A failure maps the result code to a message shown in a
 * confirmation dialog. The manager is reached through the Inst singleton, and the file also holds
 * the message and window-parameter classes and IntSealed, an int kept XORed with a key that
 * changes on every read.
 */
using UnityEngine;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Ionic.Zlib;

#region CHAT_SYSTEM
//=================================================================================
/// <summary>
/// CHAT_SYSTEM
/// </summary>
//=================================================================================
public class MgrGVChatSystem : MonoBehaviour
{
	//=================================================================================
	// Public
	//=================================================================================

	// 初期化
	public void Init() { m_bInit = true; InitAll(); }

	// 全情報を初期化
	public void InitAll()
	{
		// Resets both type bytes, the unread count and all three logs, but leaves m_ulPlayerID
		// unchanged; Init sets m_bInit before calling this.
		m_byType = 0;
		m_byRecvType = 0;
		m_nChatPrivateNum = 0;

		m_arMessageWorld.Clear();
		m_arMessageGuild.Clear();
		m_arMessagePrivate.Clear();
	}

	//--------------------------------------------
	// ワールドの情報を初期化
	//--------------------------------------------
	public void InitMessageWorld()
	{
		m_arMessageWorld.Clear();
	}

	//--------------------------------------
	// クランチャットの情報を初期化
	//--------------------------------------
	public void InitMessageGuild()
	{
		m_arMessageGuild.Clear();
	}

	//--------------------------------------
	// プライベートチャットの情報を初期化
	//--------------------------------------
	public void InitMessagePrivate()
	{
		// Clearing the private log also zeroes the unread count, so every SetMessagePrivate call
		// restarts it at 0.
		m_nChatPrivateNum = 0;

		m_arMessagePrivate.Clear();
	}

	//--------------------------------------------
	// ワールドの情報の１つを取得
	//--------------------------------------------
	public S_CHAT_MESSAGE GetWorldMsg( int nIdx )
	{
		// An out-of-range index, such as -1 or a value equal to Count, returns null instead of
		// throwing, so callers must check the result; the guild and private getters follow the
		// same rule.
		if( nIdx < 0 || nIdx >= m_arMessageWorld.Count )
			return null;

		return m_arMessageWorld[ nIdx ];
	}

	//--------------------------------------
	// クランチャットの情報の１つを取得
	//--------------------------------------
	public S_CHAT_MESSAGE GetGuildMsg( int nIdx )
	{
		if( nIdx < 0 || nIdx >= m_arMessageGuild.Count )
			return null;

		return m_arMessageGuild[ nIdx ];
	}

	//--------------------------------------
	// プライベートチャットの情報の１つを取得
	//--------------------------------------
	public S_CHAT_MESSAGE GetPrivateMsg( int nIdx )
	{
		if( nIdx < 0 || nIdx >= m_arMessagePrivate.Count )
			return null;

		return m_arMessagePrivate[ nIdx ];
	}

	//--------------------------------------------
	// ワールドの情報をセット
	//--------------------------------------------
	public void SetMessageWorld(
		UInt64[] _asTargetID,
		string[] _asComment,
		string[] _asDate
		 )
	{
		// The log is replaced, not appended to. The arrays are read at the same index i, so
		// _asComment and _asDate must be at least as long as _asTargetID.
		InitMessageWorld();

		for( int i = 0; i < _asTargetID.Length; i++ )
		{
			// The cap counts input positions, not stored messages. With 60 entries, 3 of them
			// malformed among the first 50, only 47 messages are kept.
			if( i >= 50 )
				return;

			// 名前@コメント
			string[] strData= _asComment[i].Split('@');
			// Text like "a@b@c" splits into three parts and is dropped, as is text with no '@'.
			if(strData.Length != 2 )
				continue;

			// The second part becomes the name and the first the message; the four-argument
			// constructor marks the entry read and without a direction.
			m_arMessageWorld.Add( new S_CHAT_MESSAGE( _asTargetID[i] , strData[1] , strData[0] , _asDate[i] ) );
		}
	}

	//--------------------------------------
	// クランチャットの情報をセット
	//--------------------------------------
	public void SetMessageGuild(
		UInt64[] _asTargetID,
		string[] _asComment,
		string[] _asDate
		 )
	{
		// Same steps as SetMessageWorld, applied to the guild log.
		InitMessageGuild();

		for( int i = 0; i < _asTargetID.Length; i++ )
		{
			if( i >= 50 )
				return;
			
			// 名前@コメント
			string[] strData= _asComment[i].Split('@');
			if(strData.Length != 2 )
				continue;

			m_arMessageGuild.Add( new S_CHAT_MESSAGE( _asTargetID[i] , strData[1] , strData[0] , _asDate[i] ) );
		}
	}

	//--------------------------------------
	// プライベートチャットの情報をセット
	//--------------------------------------
	public void SetMessagePrivate(
		UInt64[] _asTargetID,
		string[] _asComment,
		string[] _asDate,
		byte[] _asFlag )
	{
		// _asFlag is indexed like the other arrays, so it needs at least _asTargetID.Length bytes.
		InitMessagePrivate();

		for( int i = 0; i < _asTargetID.Length; i++ )
		{
			if( i >= 50 )
				return;

			// 名前：相手@名前：自分@コメント 
			string[] strData = _asComment[i].Split('@');
			// Any part count other than three skips the entry but still uses one of the 50
			// positions.
			if( strData.Length != 3 )
				continue;

			// The byte cast is needed because & on two bytes yields an int. Flag 0x03 gives READ
			// and TO; flag 0x00 gives NEW and FROM, both of which are 0-valued or unset fields.
			byte bReadFlag		= ( (byte)( _asFlag[i] & CHAT_PRIVATE_MSG_READ ) == CHAT_PRIVATE_MSG_READ ) ? CHAT_MSG_SHOW_READ : CHAT_MSG_SHOW_NEW;
			byte bSourceFlag	= ( (byte)( _asFlag[i] & CHAT_PRIVATE_MSG_TO ) == CHAT_PRIVATE_MSG_TO ) ? CHAT_MSG_SHOW_TO : CHAT_MSG_SHOW_FROM;

			// Part 0 is always the message. TO stores part 2 as m_strName and part 1 as
			// m_strTargetName; FROM stores them the other way round.
			if( bSourceFlag == CHAT_MSG_SHOW_TO )
			{
				m_arMessagePrivate.Add( new S_CHAT_MESSAGE( _asTargetID[i] , strData[ 2 ] , strData[ 1 ] , strData[ 0 ] , _asDate[i] , bReadFlag , bSourceFlag ) );
			}
			else
			{
				m_arMessagePrivate.Add( new S_CHAT_MESSAGE( _asTargetID[i] , strData[ 1 ] , strData[ 2 ] , strData[ 0 ] , _asDate[i] , bReadFlag , bSourceFlag ) );
			}
		}
	}

	
	//--------------------------------------
	// 情報をセット
	//--------------------------------------
	public void SetMessageOneType(
		int	type,
		UInt64[] _asTargetID,
		string[] _asComment,
		string[] _asDate,
		byte[] _asFlag )
	{
		// Routes a reply's int type to one setter. Any other value changes nothing, and _asFlag is
		// only used for private chat.
		switch( (E_CHATSYSTEM_TYPE)type )
		{
		case E_CHATSYSTEM_TYPE.CHAT_WORLD:
			SetMessageWorld( _asTargetID , _asComment , _asDate );
			break;
		case E_CHATSYSTEM_TYPE.CHAT_GUILD:
			SetMessageGuild( _asTargetID , _asComment , _asDate );
			break;
		case E_CHATSYSTEM_TYPE.CHAT_PRIVATE:
			SetMessagePrivate( _asTargetID , _asComment , _asDate , _asFlag );
			break;
		default:
			break;
		}

	}

	//------------------------------------------------------
	// チャット選択画面呼び出し
	// @data   : 2013/03/07
	//------------------------------------------------------
	public void CallChatSystemWindow( E_CHATSYSTEM_TYPE eType )
	{
		// 既に画面が呼び出されている場合は呼ばない
		GVWndChatSystem _chatSystem = (GVWndChatSystem)MgrWnd.Find( (int)E_USER_CTRL.WND_CHAT_SYSTEM ) ;

		// Opens the window only when none with this id exists, so repeated calls do not stack
		// windows; in that case eType is ignored.
		if( _chatSystem == null )
		{
			WndBase cur_view = MgrGVApp.GetView() ;

			// Viewがない
			if( cur_view == null )
			{
				// Without a current view there is no parent for the modal, so the call does
				// nothing.
				return ;
			}

			// 選択したメニュータイプを渡す
			S_UI_CHAT_SYSTEM paUI = new S_UI_CHAT_SYSTEM();
			paUI.m_eChatSystemType = eType;
			
			MgrWnd.CreateModal<GVWndChatSystem>(
				new InfoWnd( (int)E_USER_CTRL.WND_CHAT_SYSTEM , 0 , 0
					, GVWndChatSystem.CalcWidth() , GVWndChatSystem.CalcHeight() , cur_view )
				{
					PARAM = paUI ,
					PARAM_SUBUI = new WndParamSubUI(
						30, 70,
						GVWndChatSystem.CalcWidth() , GVWndChatSystem.CalcHeight(),
						cur_view, true ),
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
					ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND
				}
				, null
				, false );
		}
	}
	
	//------------------------------------------------------
	// コールバック登録【クランチチャット送信】
	// @data   : 2013/03/08
	//------------------------------------------------------
	public void RegCallBackChat()
	{
		// プロトコル受信イベント登録
		MgrGVProtcol.RegCallBack( E_PROTO.CHAT_ADD		, new MgrGVProtcol.CallBackProtocol( CB_CHAT_ADD_S ), new MgrGVProtcol.CallBackProtocol( CB_CHAT_ADD_F ) );
	}

	//------------------------------------------------------
	// 通信成功時に画面を更新する
	// @data   :   2013/03/08
	//------------------------------------------------------
	protected bool CB_CHAT_ADD_S( E_PROTO _proto , System.Object _param )
	{
		// TYPE and RECVTYPE are stored before any window check, so they change even when no chat
		// window is open.
		S_RECV_CHAT_ADD_DATA _data = _param as S_RECV_CHAT_ADD_DATA;

		//　チャットの種類（全:1byte、ギルド:2byte、プライベート:3byte）
		m_byType		= _data.TYPE;
			m_byRecvType	= _data.RECVTYPE;

		// Only when the full chat window is open are the reply's messages stored, in the log
		// chosen by RECVTYPE. The private-chat window is then not notified.
		GVWndChatSystem _chatSystem = (GVWndChatSystem)MgrWnd.Find( (int)E_USER_CTRL.WND_CHAT_SYSTEM ) ;

		// 全メニューが呼ばれた後
		if( _chatSystem != null )
		{
			m_ulPlayerID = _data.ID;

			SetMessageOneType(_data.RECVTYPE,_data.CHAT_SYSTEM_SENDER_ID,_data.CHAT_SYSTEM_CONTENT,_data.CHAT_SYSTEM_TIME,_data.CHAT_SYSTEM_READFLAG);
			_chatSystem.CB_CHAT_ADD_S();
			return true;
		}

		// Otherwise the logs and m_ulPlayerID stay unchanged, and only an open private-chat window
		// is told to refresh.
		GVWndChatPrivate _chatPrivate = (GVWndChatPrivate)MgrWnd.Find( (int)E_USER_CTRL.WND_CHAT_PRIVATE ) ;

		// プライベートメニューが呼ばれた後
		if( _chatPrivate != null )
		{
			_chatPrivate.CB_CHAT_ADD_S();
		}
		return true;
	}

	//------------------------------------------------------
	// 通信失敗時に画面を更新する
	// @data   : 2013/03/08
	//------------------------------------------------------
	protected bool CB_CHAT_ADD_F( E_PROTO _proto , System.Object _param )
	{
		S_RECV_CHAT_ADD_DATA _data = _param as S_RECV_CHAT_ADD_DATA;

		//　チャットの種類（全:1byte、ギルド:2byte、プライベート:3byte）
		m_byType		= _data.TYPE;
		// 送り先（全:1byte、ギルド:2byte、プライベート:3byte）
			m_byRecvType	= _data.RECVTYPE;

		// 画面更新
		GVWndChatSystem _chatSystem = (GVWndChatSystem)MgrWnd.Find( (int)E_USER_CTRL.WND_CHAT_SYSTEM ) ;

		// The failure path refreshes only the full chat window, then always calls
		// PrintErrorMessage with PROTO_RESULT.
		if( _chatSystem != null )
		{
			_chatSystem.CB_CHAT_ADD_F();
		}

		PrintErrorMessage(_data.PROTO_RESULT, false, (int)_proto ,m_byType);

		return true;
	}

	//------------------------------------------------------
	// コールバック登録【チャット再読み込み】
	// @data   : 2013/03/11
	//------------------------------------------------------
	public void RegCallBackChatReload()
	{
		// プロトコル受信イベント登録
		MgrGVProtcol.RegCallBack( E_PROTO.CHAT_RELOAD		, new MgrGVProtcol.CallBackProtocol( CB_CHAT_RELOAD_S ), new MgrGVProtcol.CallBackProtocol( CB_CHAT_RELOAD_F ) );
	}
	
	//------------------------------------------------------
	// 通信成功時に画面を更新する
	// @data   : 2013/03/11
	//------------------------------------------------------
	protected bool CB_CHAT_RELOAD_S( E_PROTO _proto , System.Object _param )
	{
		S_RECV_CHAT_RELOAD_DATA _data = _param as S_RECV_CHAT_RELOAD_DATA;

		//取得データをグローバルに保存
		m_byType		= _data.TYPE;
        // On reload both type fields come from TYPE. The messages are stored before the window is
        // looked up, so the lists are filled whichever branch runs next.
        m_byRecvType    = _data.TYPE;
		m_ulPlayerID = _data.ID;

		//チャット種別ごとにメッセージ（MESSAGE_MAX分）セット
		SetMessageOneType(_data.TYPE,_data.CHAT_SYSTEM_SENDER_ID,_data.CHAT_SYSTEM_CONTENT,_data.CHAT_SYSTEM_TIME,_data.CHAT_SYSTEM_READFLAG);

		GVWndChatSystem _chatSystem = (GVWndChatSystem)MgrWnd.Find( (int)E_USER_CTRL.WND_CHAT_SYSTEM ) ;

		// 全メニューが呼ばれた後
		if( _chatSystem != null )
		{
			_chatSystem.CB_CHAT_RELOAD_S();
		}
		else
		{
			// With no chat window open, the reload opens one on the tab given by m_byRecvType.
			// Without a current view it returns early and skips the unread reset below.
			WndBase cur_view = MgrGVApp.GetView();
			if( cur_view == null )
			{
				return true;
			}
			S_UI_CHAT_SYSTEM paUI = new S_UI_CHAT_SYSTEM();
			paUI.m_eChatSystemType = (E_CHATSYSTEM_TYPE)m_byRecvType;
			MgrWnd.CreateModal<GVWndChatSystem>(
				new InfoWnd( (int)E_USER_CTRL.WND_CHAT_SYSTEM , 0 , 0
					, GVWndChatSystem.CalcWidth() , GVWndChatSystem.CalcHeight() , cur_view )
				{
					PARAM = paUI ,
					PARAM_SUBUI = new WndParamSubUI(
						30, 70,
						GVWndChatSystem.CalcWidth() , GVWndChatSystem.CalcHeight(),
						cur_view, true ),
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
					ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND
				}
				, null
				, false );
			
		}

		// プライベートチャットのログを開いたときに未読数リセット
		if( m_byRecvType == 3 )
		{
			// The comment by m_byType's assignment lists private as 3. Opening that log zeroes the
			// unread count and calls CreateAttensionBtn on an open player-status window.
			m_nChatPrivateNum = 0;
			GVWndPlayerStatus windowStatus = (GVWndPlayerStatus)MgrWnd.Find( (int)E_USER_CTRL.WND_PLAYER_STATUS );
			if(windowStatus != null){
				windowStatus.CreateAttensionBtn();//着信数確認
			}
		}

		return true;
	}

	//------------------------------------------------------
	// 通信リロード失敗時の処理
	// @data   : 2013/03/11
	//------------------------------------------------------
	protected bool CB_CHAT_RELOAD_F( E_PROTO _proto , System.Object _param )
	{
		// Mirrors CB_CHAT_ADD_F but reads TYPE for both fields. Because nProto is not CHAT_ADD,
		// some result codes produce different text.
		S_RECV_CHAT_RELOAD_DATA _data = _param as S_RECV_CHAT_RELOAD_DATA;

		m_byType		= _data.TYPE;
		m_byRecvType	= _data.TYPE;

		GVWndChatSystem _chatSystem = (GVWndChatSystem)MgrWnd.Find( (int)E_USER_CTRL.WND_CHAT_SYSTEM ) ;

		if( _chatSystem != null )
		{
			_chatSystem.CB_CHAT_RELOAD_F();
		}
		PrintErrorMessage(_data.PROTO_RESULT, false, (int)_proto ,m_byType);

		return true;
	}

	//------------------------------------------------------
	// エラーメッセージ表示
	// @data   : 2013/04/12
	//------------------------------------------------------
	public void PrintErrorMessage(int nResult , bool bCoolTime = false , int nProto = 0 , int byType = 0)
	{
		// Nothing is shown when bCoolTime is false and nResult is 0. bCoolTime takes precedence,
		// so when it is true the result code is ignored.
		if( bCoolTime || 0 != nResult )
		{
			string strText = string.Empty;
			if(bCoolTime)
				strText = MgrGVFix.GetMes(E_SYS_MES.General_MSG_LITTLE_COMMENT_ERROR_01);
			else{
				switch(nResult)
				{
				case (int)E_PROTO_RESULT.CHAT_NGWORD:
					strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_ERROR_NGWORD);
					break;
				case (int)E_PROTO_RESULT.CHAT_NOAUTHORITY:
					strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_ERROR_CHAT_AUTHORITY);
					break;
				case (int)E_PROTO_RESULT.CHAT_EXISTLEVEL:
					{
						string strFieldName = string.Empty;
						int nLevel = 0;
						switch( (E_CHATSYSTEM_TYPE)byType )
						{
						case E_CHATSYSTEM_TYPE.CHAT_WORLD:
							strFieldName = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_TAB_WORLD);
							nLevel = 0;
							break;
						case E_CHATSYSTEM_TYPE.CHAT_GUILD:
							strFieldName = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_TAB_GUILD);
							nLevel = 0;
							break;
						case E_CHATSYSTEM_TYPE.CHAT_PRIVATE:
							strFieldName = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_TAB_PRIVATE);
							nLevel = 0;
							break;
						default:
							break;
						}
						// A positive level selects the message with the tab name and level filled
						// in; otherwise the common error text is used.
						if(nLevel > 0)
						{
							strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_ERROR_LEVEL,strFieldName,nLevel.ToString());
						}
						else
							strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_ERROR_COMMON);
					}
					break;
				case (int)E_PROTO_RESULT.CHAT_INVALID_SENDTYPE:
					strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_ERROR_TYPE);
					break;
				case (int)E_PROTO_RESULT.CHAT_NOT_FOUND_GUILD:
					{
						// The same result code gives one text for a failed send (CHAT_ADD) and
						// another for any other protocol, such as a reload.
						if(nProto == (int)E_PROTO.CHAT_ADD)
							strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_ERROR_CHAT_NOGUILD);
						else
							strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_ERROR_CHANGE_NOGUILD);
					}
					break;
				case (int)E_PROTO_RESULT.CHAT_MY_MESSAGE:
					strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_ERROR_MYSELF);
					break;
				case (int)E_PROTO_RESULT.CHAT_YOUR_MESSAGE:
					strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_ERROR_TARGET);
					break;
				default:
					// Unlisted codes fall back to the common error for sends and to the open error
					// for everything else.
					if(nProto == (int)E_PROTO.CHAT_ADD)
						// 他のエラー処理　
						strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_ERROR_COMMON);
					else
						strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_ERROR_OPEN);
					break;
				}
			}

			// エラー原因表示
			WndParamYesNo _param = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES ,
		    	strText ,
				DefsCol.UI
			);

			// The confirmation callback is empty, so dismissing the dialog has no further effect.
			GVWndYesNo.Create( _param	, FUNC_YESNO_CONFIRM , null );
		}
	}

	protected static void FUNC_YESNO_CONFIRM( System.Object _param )
	{
	}
	
	//=================================================================================
	// Protected 
	//=================================================================================
	protected bool m_bInit = false;

	/// <summary>
	/// Type from the last add or reload reply; PrintErrorMessage uses it to choose the tab name.
	/// </summary>
	protected byte m_byType = 0;

	// 選択したメニューを取る
	protected byte m_byRecvType = 0;

	// 受信したユーザーID
	protected ulong m_ulPlayerID = 0;

	// プライベートチャット未読数
	protected int m_nChatPrivateNum = 0;

	// 自分も含まれている(名前＠コメント）
	protected List<S_CHAT_MESSAGE> m_arMessageWorld = new List<S_CHAT_MESSAGE>();		// Worldチャットログ

	protected List<S_CHAT_MESSAGE> m_arMessageGuild = new List<S_CHAT_MESSAGE>();		// クランチャットログ

	protected List<S_CHAT_MESSAGE> m_arMessagePrivate = new List<S_CHAT_MESSAGE>();	// プライベートチャット

	// シングルトン外部参照用
	private static MgrGVChatSystem instance;

	//////////////////////////////////////////////
	// UnityEngine Basic Function (基本関数)
	//////////////////////////////////////////////

	// 開始時に呼ばれる
	// 起動中時１度だけ呼ばれる
	public void Start()
	{
	}

	// 常駐種動作関数
	// 毎フレーム呼ばれる
	public void Update()
	{
	}

	//////////////////////////////////////////////
	// Property (プロパティ)
	//////////////////////////////////////////////

	public static MgrGVChatSystem Inst
	{
		// Lookup order is an existing component in the scene, then the MgrApp/MgrGVChatSystem
		// prefab from Resources, then a bare GameObject. InitInternal runs only when the instance
		// is first resolved.
		get{
			if(instance == null){
				instance = (MgrGVChatSystem)GameObject.FindObjectOfType(typeof(MgrGVChatSystem));
				if(instance == null){
					GameObject go = (GameObject)Instantiate(Resources.Load("MgrApp/MgrGVChatSystem"));
					if( go != null )
					{
						instance = go.GetComponent<MgrGVChatSystem>();
					}
					

					// プレハブ取得自体に失敗した場合、動作を止めないため新しくGameObjectを生成する。
					if( instance == null )
					{
						go = new GameObject("MgrGVChatSystem");
						instance = go.AddComponent<MgrGVChatSystem>();
					}
					
					//オブジェクト種類ごとにまとめます
					GameObject folder = GameObject.Find("Managers");
					if(folder == null){
						folder = new GameObject("Managers");
						DontDestroyOnLoad(folder);
					}
					instance.transform.parent = folder.transform;
					
				}
				
				// その他、初期化
				instance.InitInternal();
			}
			return instance;
		}
	}

	/// <summary>
	/// These return the live lists, not copies. Caller edits change the logs, and the next Set call
	/// for that type clears them.
	/// </summary>
	public List<S_CHAT_MESSAGE> ARRAY_WORLD
	{
		get { return m_arMessageWorld; }
	}

	public List<S_CHAT_MESSAGE> ARRAY_GUILD
	{
		get { return m_arMessageGuild; }
	}

	public List<S_CHAT_MESSAGE> ARRAY_PRIVATE
	{
		get { return m_arMessagePrivate; }
	}

	//　配列の数返す
	public int ARRAY_COUNT_WORLD
	{
		get { return m_arMessageWorld.Count; }
	}

	public int ARRAY_COUNT_GUILD
	{
		get { return m_arMessageGuild.Count; }
	}

	public int ARRAY_COUNT_PRIVATE
	{
		get { return m_arMessagePrivate.Count; }
	}

	public byte CHAT_TYPE {
		get { return m_byType;}
		set { m_byType = value;}
	}

	public byte WIN_CHAT_TYPE {
		get { return m_byRecvType;}
		set { m_byRecvType = value;}
	}

	public UInt64 PLAYER_ID {
		get { return m_ulPlayerID;}
		set { m_ulPlayerID = value;}
	}

	public int NEW_CHAT_PRIVATE_NUM {
		get { return m_nChatPrivateNum;}
		set { m_nChatPrivateNum = value;}
	}

	// 未読・既読
	public static byte CHAT_PRIVATE_MSG_READ = 0x01;
	/// <summary>
	/// Masks tested against the server's flag bytes in SetMessagePrivate. CHAT_PRIVATE_MSG_NEW has
	/// no initialiser, so it starts at 0.
	/// </summary>
	public static byte CHAT_PRIVATE_MSG_TO   = 0x02;
	public static byte CHAT_PRIVATE_MSG_NEW;

	// 表示先
	public static byte CHAT_MSG_SHOW_FROM     = 0x01;
	/// <summary>
	/// INVALID and NEW have no initialiser, so both are 0. That keeps them distinct from FROM, TO
	/// and READ.
	/// </summary>
	public static byte CHAT_MSG_SHOW_TO       = 0x02;
	public static byte CHAT_MSG_SHOW_INVALID;
	public static byte CHAT_MSG_SHOW_READ     = 0x01;
	public static byte CHAT_MSG_SHOW_NEW;

	//////////////////////////////////////////////
	// INTERNAL (内部メソッド)
	//////////////////////////////////////////////

	protected void InitInternal()
	{
	}

}
#endregion CHAT_SYSTEM

#region structs
//=================================================================================
/// <summary>
/// メッセージ内容
/// </summary>
//=================================================================================
public class S_CHAT_MESSAGE
{
	public UInt64 m_TargetID;
	public string m_strName			= string.Empty;
	public string m_strTargetName	= string.Empty;
	public string m_strMessage		= string.Empty;
	public string m_strEndTime		= string.Empty;
	public byte	  m_byReadFlag		= MgrGVChatSystem.CHAT_MSG_SHOW_READ;
	public byte	  m_bySourceFlag	= MgrGVChatSystem.CHAT_MSG_SHOW_INVALID;

	// 無効なとき用
	public S_CHAT_MESSAGE( UInt64 _id , string _name , string _mes , string _date )
	{
		// Used for world and guild entries: the entry is read, has no direction, and
		// m_strTargetName stays empty.
		m_TargetID			= _id;
		m_strName			= _name;
		m_strMessage		= _mes;
		m_strEndTime		= _date;
		m_byReadFlag		= MgrGVChatSystem.CHAT_MSG_SHOW_READ;
		m_bySourceFlag		= MgrGVChatSystem.CHAT_MSG_SHOW_INVALID;

		m_strTargetName		= string.Empty;
	}

	// プライベートチャット用
	public S_CHAT_MESSAGE( UInt64 _id , string _name , string _target_name , string _mes , string _date , byte _read_flag , byte _source_flag )
	{
		// SetMessagePrivate passes flags already translated to CHAT_MSG_SHOW values.
		m_TargetID			= _id;
		m_strName			= _name;
		m_strTargetName		= _target_name;
		m_strMessage		= _mes;
		m_strEndTime		= _date;
		m_byReadFlag		= _read_flag;
		m_bySourceFlag		= _source_flag;
	}
};

//=================================================================================
/// <summary>
/// UI関連
/// </summary>
//=================================================================================
// チャット一覧UI
public class S_UI_CHAT_SYSTEM
{
	public E_CHATSYSTEM_TYPE m_eChatSystemType;
}

// プライベートチャットUI
public class S_UI_CHAT_PRIVATE
{
	public UInt64 m_TargetID;
	public bool m_bChatOpen;
	public string m_strName = string.Empty;
}

[StructLayout(LayoutKind.Sequential)]
public sealed class IntSealed
{
	/// <summary>
	/// m_nVal holds the value XOR m_nKeyBits. For example, 5 with key 3 is stored as 6, and 6 ^ 3
	/// gives 5 back.
	/// </summary>
	private volatile int m_nVal;			// 暗号化された値
	private volatile int m_nKeyBits;		// XOR暗号化用のキービット

	//	コンストラクタ（暗号化された初期値をセットする）
	public IntSealed(int nRealVal)
	{
		UpdateVal(nRealVal);
	}

	//	デストラクタ
	~IntSealed()
	{
		m_nKeyBits		= 0;
		m_nVal			= 0;
	}

	private void UpdateVal(int nRealVal)
	{
		// Each write draws a new key, so the stored pair changes even when the value does not. The
		// int form of Random.Range excludes its upper bound.
		m_nKeyBits		= UnityEngine.Random.Range(int.MinValue, int.MaxValue);
		m_nVal			= nRealVal ^ m_nKeyBits;
	}

	public static IntSealed operator ++(IntSealed Inst)
	{
		// Inst + 1 converts to int, which re-keys the old object, adds, and wraps to a new
		// IntSealed. In an unchecked context int.MaxValue becomes int.MinValue.
		Inst = Inst + 1;
		return Inst;
	}
	public static IntSealed operator --(IntSealed Inst)
	{
		Inst = Inst - 1;
		return Inst;
	}

	//	暗号化済みの値を復元して返す
	public static implicit operator IntSealed(int nRHS) //暗号化する
	{
		return new IntSealed(nRHS);
	}

	public static implicit operator int(IntSealed RHS) //復元する
	{
		int nRealVal = RHS.m_nVal ^ RHS.m_nKeyBits;
		// Every read also re-keys, so reading writes both fields.
		RHS.UpdateVal(nRealVal);
		return nRealVal;
	}

	public static explicit operator byte(IntSealed RHS) //復元＋キャスト
	{
		int nRealVal = RHS.m_nVal ^ RHS.m_nKeyBits;
		RHS.UpdateVal(nRealVal);
		// Keeps only the low 8 bits: 300 becomes 44.
		return (byte)nRealVal;
	}

}
#endregion structs

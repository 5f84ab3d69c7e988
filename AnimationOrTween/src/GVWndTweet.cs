/*
 * Shows a short comment-entry window with a settings button, a decision button, a close button, a
 * label and a text field. Pressing decision checks a one-minute cooldown, a minimum length and
 * at-sign characters, then sends a TWEET request. The reply callbacks store the result in
 * MgrGVTweet or show an error dialog. s_lastTweetTime is static, so the cooldown is shared by
 * every instance of this window. Each close in this window goes through DestroyUnlock.
 */
using UnityEngine;
using static UIInputValidator;

public class GVWndTweet : WndBase {

	/// <summary>
	/// Text of this length or shorter is rejected, so at least three characters are needed;
	/// TWEET_MAX_LENGTH caps the input field.
	/// </summary>
	const ushort TWEET_MIN_LENGTH = 2;
	const ushort TWEET_MAX_LENGTH = 32;
	//デフォルトサイズ
	const int DEF_WIDTH				= 120;
	const int DEF_HEIGHT			= 40;
	//メッセージの位置
	const int MESSAGE_X				= 37;
	const int MESSAGE_Y				= 26;
	//テキスト入力欄
	const int EDIT_X				= 37;
	const int EDIT_Y				= 61;
	const int EDIT_W				= 664;
	const int EDIT_H				= 40;
	//コンフィグ画面開くボタン
	const int SETTING_X				= 37;
	const int SETTING_Y				= 107;
	//決定ボタン
	const int DICISION_X			= 539;
	const int DICISION_Y			= 107;

	int ID_LBL_MSG						= MgrWnd.GetNewWindowID();
	int ID_BTN_TWEET					= MgrWnd.GetNewWindowID();
	int ID_BTN_CLOSE					= MgrWnd.GetNewWindowID();
	int ID_EDIT_CHAT					= MgrWnd.GetNewWindowID();
	int ID_BTN_CONFIG					= MgrWnd.GetNewWindowID();
	int ID_WND_CONFIG					= MgrWnd.GetNewWindowID();

	//最後にツイートした時間
	private static System.DateTime	s_lastTweetTime		= System.DateTime.Parse("2000/01/01");

	public GVWndTweet() {	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}

	public override void OnCreate() 
	{	
		//設定画面開く
		InfoWnd config = new InfoWnd(ID_BTN_CONFIG,
			SETTING_X, SETTING_Y,
			0, 0, this);
		GVWPComBtn wComBtn		= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_SETTINGS),GVWPComBtnFlex.E_SIZE.SP);
		config.PARAM			= wComBtn;
		GVWndComBtn.CreateFunc( config );

		//決定
		InfoWnd decision = new InfoWnd(ID_BTN_TWEET,
			DICISION_X, DICISION_Y,
			0, 0, this);
		GVWPComBtn wComBtn2		= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION),GVWPComBtnFlex.E_SIZE.SP);
		decision.PARAM			= wComBtn2;
		GVWndComBtn.CreateFunc( decision );

		//閉じるボタン
		IWBtnBtnR close			= new IWBtnBtnR(
			ID_BTN_CLOSE,
			21,
			-33,
			-27,
			57,
			60,
			this
			);
		MgrWnd.CreateBtn( close );

		//メッセージの表示
		string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_LITTLE_COMMENT_01);
		InfoWndLbl  infoLbl				= new InfoWndLbl(ID_LBL_MSG, strMes, DefsCol.UI, MESSAGE_X, MESSAGE_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl( infoLbl );

		//テキスト入力欄
		InfoWnd edit		= new InfoWnd( ID_EDIT_CHAT, EDIT_X, EDIT_Y, EDIT_W, 40, this);
		edit.PARAM			= new ChildParamEdit( MgrSystem.FS_W16, "", 6, -2);
		ChildEdit chatEdit	= MgrWnd.CreateEdit( edit );
		// Input is capped at TWEET_MAX_LENGTH and filtered by the Name validator before
		// FUNC_BTN_YES reads it.
		chatEdit.SetMaxChars( TWEET_MAX_LENGTH );
		chatEdit.SetValidator( Validation.Name );

		RegCommand( ID_BTN_TWEET,	new WndBase.CmdTable( FUNC_BTN_YES) );	
		RegCommand( ID_BTN_CLOSE,	new WndBase.CmdTable( FUNC_BTN_CLOSE) );
		RegCommand( ID_BTN_CONFIG,	new WndBase.CmdTable( FUNC_BTN_CONFIG) );

		//プロトコル登録
		MgrGVProtcol.RegCallBack(E_PROTO.TWEET, CB_TWEET_S, CB_TWEET_F);

		base.OnCreate();
	}

	public static int CalcWidth()		{	return 751;}
	public static int CalcHeight()		{	return 175;}

	//NGワードエラー
	protected void PrintErrorNGWord()
	{
		string message					= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_26 );
		WndParamYesNo wParam			= new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,message, DefsCol.UI );
		GVWndYesNo.Create( wParam, FUNC_YESNO_CONFIRM, null);
	}

	//Lv未満エラー
	protected void PrintErrorTweetNotEnoughLv()
	{
		string message					= MgrGVFix.GetMes( E_SYS_MES.General_MSG_LITTLE_COMMENT_ERROR_02 );
		WndParamYesNo wParam			= new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,message, DefsCol.UI );
		GVWndYesNo.Create( wParam, FUNC_YESNO_CONFIRM, null);
	}

	//閉じる
	protected  bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		// Only COMMAND events close the window; any other type returns false.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			this.DestroyUnlock();	
			return true;
		}
		return false;
	}

	//ツイート送信
	protected bool FUNC_BTN_YES(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			//テキストの取得
			ChildEdit wEdit				= (MgrWnd.Find(ID_EDIT_CHAT)) as ChildEdit;	
			string strText				= wEdit.GetText();
			bool result					= true;

			//現在の時間とロック時間を待つ
			System.TimeSpan elapsedTime = System.DateTime.Now - s_lastTweetTime;
			if( elapsedTime.TotalMinutes < 1 )
			{
				string strMessage		= MgrGVFix.GetMes( E_SYS_MES.General_MSG_LITTLE_COMMENT_ERROR_01 );
				WndParamYesNo param		= new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI );
				GVWndYesNo.Create(param, FUNC_YESNO_CONFIRM,null);
				return true;
			}

			//空欄、もしくは短すぎる場合
			if( string.IsNullOrEmpty(strText) || strText.Length <= TWEET_MIN_LENGTH ){
				Debug.Log("Message is EMPTY or SHORT");
				result = false;
			}

			if( result == true )
			{
				// Split returns a single piece when the character is absent, so any half-width or
				// full-width at sign gives two or more pieces and the NG-word error.
				string[] tFromName = strText.Split(new char[] {'@'});
				string[] tSmallFromName = strText.Split(new char[] {'＠'});
				if(tSmallFromName.Length != 1 || tFromName.Length != 1)
				{
					PrintErrorNGWord();
					return true;
				}

				//セット
				S_SEND_TWEET_DATA sendData	= new S_SEND_TWEET_DATA();
				sendData.MSG				= strText;
				sendData.NAME				= MgrGVPlayer.STATUS.NAME;

				MgrGVProtcol.Send( E_PROTO.TWEET , sendData );
				// The cooldown starts at send time, before the reply arrives; CB_TWEET_F resets it
				// so a failed send does not block a retry.
				s_lastTweetTime				= System.DateTime.Now;
				
			}else{
				//画面は閉じます
				DestroyUnlock();
			}
			return true;
		}
		return false;
	}
	/// <summary>
	/// Dialog callback that takes no further action.
	/// </summary>
	protected static void FUNC_YESNO_CONFIRM(object _param)
    {

    }

	//コンフィグ画面を開く
	protected bool FUNC_BTN_CONFIG(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// This window is closed before the config modal opens; if there is no current view,
			// nothing replaces it.
			DestroyUnlock();
            WndBase wBase				= MgrGVApp.GetView();
            if (wBase == null) return true;
            // The config modal is parented to the current view rather than to this window.
            MgrWnd.CreateModal<GVWndTweetConfig>(
                        new InfoWnd(ID_WND_CONFIG, 0, 0, GVWndTweetConfig.CalcWidth(), GVWndTweetConfig.CalcHeight(), wBase)
                        {
                            PARAM_SUBUI	= new WndParamSubUI(221, 195, GVWndTweetConfig.CalcWidth(), GVWndTweetConfig.CalcHeight(), wBase, true),
                            CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE,
                            ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND
                        }, null, false);
			return true;
		}
		return false;
	}

	//ツイートを送ったぞ
	protected bool CB_TWEET_S(E_PROTO _proto, object _param)
	{
		// The reply's content and notice fields go to MgrGVTweet with ARRAY_INDEX reset to -1, and
		// the cooldown restarts from the time of the reply.
		S_RECV_TWEET_DATA rData = _param as S_RECV_TWEET_DATA;
		MgrGVTweet.Inst.SetComment(rData.TWEET_TARGET_ID, rData.TWEET_CONTENT, rData.NOTICE_TWEET_CONTENT, rData.NOTICE_TWEET_END_DATE);
		MgrGVTweet.Inst.ARRAY_INDEX = -1;
		s_lastTweetTime = System.DateTime.Now;

		DestroyUnlock();
		return true;
	}

	protected bool CB_TWEET_F(E_PROTO _proto, object _param)
	{
		// Failure moves the cooldown back to its initial past time so the user can resend at once;
		// NG-word and player-level errors show a dialog and keep the window open, while any other
		// result closes it.
		s_lastTweetTime				= System.DateTime.Parse("2000/01/01");
		S_RECV_TWEET_DATA rData		= _param as S_RECV_TWEET_DATA;
		if(rData.PROTO_RESULT == (int)E_PROTO_RESULT.NG_WORD)
		{
			PrintErrorNGWord();
			return true;
		}
		else if(rData.PROTO_RESULT == (int)E_PROTO_RESULT.PLAYER_LV_NG)
		{
			PrintErrorTweetNotEnoughLv();
			return true;
		}
		DestroyUnlock();
		return true;
	}

	protected void DestroyUnlock()
	{
		MgrWnd.CloseModal(false);
	}
}

/*
 * Builds a settings window with two checkboxes, preset from the app's play-hint and player-comment
 * flags, plus return and decision buttons. Return closes the modal without saving. Decision writes
 * both flags back and sends a tweet reload request; the reload callbacks registered in OnCreate
 * then close the window. CalcWidth and CalcHeight give the fixed 499x262 size that callers use to
 * open it as a modal.
 */
using UnityEngine;

public class GVWndTweetConfig : WndBase {

	/// <summary>
	/// These IDs are drawn from MgrWnd when each instance is built. The same IDs are used to create
	/// the children and later to find them in FUNC_BTN_CONFIRM.
	/// </summary>
	int ID_BTN_CONFIRM				= MgrWnd.GetNewWindowID();
	int ID_BTN_CLOSE				= MgrWnd.GetNewWindowID();
	int ID_CHK_SHOW_PLAY_HINT		= MgrWnd.GetNewWindowID();
	int ID_CHK_SHOW_PLAYER_COMMENT	= MgrWnd.GetNewWindowID();

	public GVWndTweetConfig() {}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}


	public override void OnCreate() 
	{	
		int posRight = 85;
		int posCenter = 250;
		int posTop		= 40;
		// Rows sit at posTop + 29 + 55 * row, so the hint row is at 69 and the comment row at 124.
		// Each checkbox is at x 92 and 39 wide, so its label starts at x 131, 8 lower.
		int itemRight = 7;

		//戻るボタン
		InfoWnd free			= new InfoWnd(ID_BTN_CLOSE, posRight,  posTop  + 154, 0, 0, this);
		GVWPComBtn wComBtn		= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN),GVWPComBtnFlex.E_SIZE.SP);
		free.PARAM				= wComBtn;
		GVWndComBtn.CreateFunc( free );

		//決定ボタン
		InfoWnd confirm			= new InfoWnd(ID_BTN_CONFIRM, posCenter, posTop + 154, 0, 0, this);
		GVWPComBtn wComBtn2		= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION),GVWPComBtnFlex.E_SIZE.SP);
		confirm.PARAM			= wComBtn2;
		GVWndComBtn.CreateFunc( confirm );

		MgrWnd.CreateLbl( new InfoWndLbl(  
							MgrGVFix.GetMes( E_SYS_MES.General_MSG_LITTLE_CHANGE_02 ), DefsCol.UI, 
							50, 34, 
							MgrSystem.FS_W16 , this));

		//ヒント表示
		InfoWnd strCheckHint			= new InfoWnd(ID_CHK_SHOW_PLAY_HINT, posRight + itemRight, posTop + 29 + 55 * 0 , 39, 36, this);				
		GVWndCheck chkHint				= GVWndCheck.CreateFunc(strCheckHint);
		// Each box starts from the current app flag, so confirming without changes writes the same
		// values back.
		chkHint.Check(MgrGVApp.SHOW_PLAY_HINT);
		MgrWnd.CreateLbl( new InfoWndLbl(  
								MgrGVFix.GetMes( E_SYS_MES.General_MSG_LITTLE_CHANGE_03 ), DefsCol.UI, 
								posRight + itemRight + 39, posTop + 29 + 55 * 0 + 8 , 
								MgrSystem.FS_W16 ,this));

		//名前の隣マーク
		InfoWnd strCheckComment			= new InfoWnd(ID_CHK_SHOW_PLAYER_COMMENT, posRight + itemRight,  posTop + 29 + 55 * 1 , 39, 36, this);				
		GVWndCheck chkComment			= GVWndCheck.CreateFunc(strCheckComment);
		chkComment.Check(MgrGVApp.SHOW_PLAYER_COMMENT);
		MgrWnd.CreateLbl( new InfoWndLbl(  
								MgrGVFix.GetMes( E_SYS_MES.General_MSG_LITTLE_CHANGE_04 ), DefsCol.UI, 
								posRight + itemRight + 39, posTop + 29 + 55 * 1 + 8 , 
								MgrSystem.FS_W16 , this));

		// Only the two buttons get commands; the checkbox state is read directly when the decision
		// button is pressed.
		RegCommand( ID_BTN_CLOSE,	new WndBase.CmdTable(FUNC_BTN_CLOSE) );
		RegCommand( ID_BTN_CONFIRM,	new WndBase.CmdTable(FUNC_BTN_CONFIRM) );

		//プロトコル登録
		MgrGVProtcol.RegCallBack(E_PROTO.TWEET_RELOAD, CB_TWEET_RELOAD_S, CB_TWEET_RELOAD_F);

		base.OnCreate();
	}

	public static int CalcWidth()		{	return 499;}
	public static int CalcHeight()		{	return 262;}

	//戻る
	protected  bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Checkbox changes are dropped here, because the flags are only written in
			// FUNC_BTN_CONFIRM.
			MgrWnd.CloseModal(false);
			return true;
		}
		return false;
	}

	//決定
	protected bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			//フラグセット
			GVWndCheck chkHint		= (MgrWnd.Find(ID_CHK_SHOW_PLAY_HINT)) as GVWndCheck;
			GVWndCheck chkComment	= (MgrWnd.Find(ID_CHK_SHOW_PLAYER_COMMENT)) as GVWndCheck;
			// Both flags are saved only when both checkboxes are found, so one is never saved
			// without the other.
			if(chkHint != null && chkComment != null){
				MgrGVApp.SetShowPlayHint( chkHint.IS_CHECK );
				MgrGVApp.SetShowPlayerComment( chkComment.IS_CHECK);

				//決定したらサーバからベースデータリロード
				MgrGVProtcol.Send(E_PROTO.TWEET_RELOAD, new JSONPack() );
			}
			// If a checkbox is not found, nothing is sent, so no callback runs and the window
			// stays open.
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_BLOCK_ADD(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			return true;
		}
		return false;
	}
	protected bool FUNC_BTN_BLOCK_DEL(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{

			return true;
		}
		return false;
	}
	protected bool FUNC_LIST_BLOCK(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.LIST_SELECT )
		{
			return true;
		}
		return false;
	}

	//リロード完了
	protected bool CB_TWEET_RELOAD_S(E_PROTO _proto, object _param)
	{
		S_RECV_TWEET_RELOAD_DATA rData = _param as S_RECV_TWEET_RELOAD_DATA;
		// Tweet data is cleared before the reloaded comment is stored, and ARRAY_INDEX is reset to
		// -1.
		MgrGVTweet.Inst.InitAll();
		MgrGVTweet.Inst.SetComment(rData.TWEET_TARGET_ID, rData.TWEET_CONTENT, rData.NOTICE_TWEET_CONTENT, rData.NOTICE_TWEET_END_DATE);
		MgrGVTweet.Inst.ARRAY_INDEX = -1;
		// The window closes only after the new comment has been stored.
		MgrWnd.CloseModal( false );
		return true;
	}

	protected bool CB_TWEET_RELOAD_F(E_PROTO _proto, object _param)
	{
		// A failed reload still closes the window, keeping the flags already saved.
		MgrWnd.CloseModal( false );
		return true;
	}
}

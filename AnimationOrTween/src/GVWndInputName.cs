/*
 * Runs the first-time player name entry dialog: a centred label, a single-line edit field and a
 * decide button. Both the field's command and the button's command go to FUNC_BTN_DECIDE. It trims
 * the text, ignores an empty result and otherwise opens a yes/no confirmation. Confirming sends
 * the INPUT_NAME protocol, whose success and failure callbacks are registered in OnCreate. On
 * success the returned name is stored on the player status and the next scene is chosen. On
 * failure, a message dialog explains either of two rejection codes.
 */
using UnityEngine;

/// <summary>
/// 名前入力ウィンドウ
/// </summary>
public class GVWndInputName : WndBase
{
	/// <summary>
	/// Passed as the length argument of the edit's ChildParamEdit. The label text and SetMaxChars
	/// use Util.MAX_NAME_LENGTH instead.
	/// </summary>
	const byte MAX_LENGTH_CHARACTER_NAME = 6;
	const int LBL_X = 204;	// ラベルのX位置
	const int LBL_Y = 16;	// ラベルのY位置
	const int CHILD_X = 91;	// 入力フィールドのX位置
	const int CHILD_Y = 80;	// 入力フィールドのY位置
	const int CHILD_W = 226;	// 入力フィールドの幅
	const int CHILD_H = 40;	// 入力フィールドの高さ
	const int BTN_X = 125;	// 決定ボタンのX位置
	const int BTN_Y = 140;	// 決定ボタンのY位置

	//-------------------------------------------------
	// メンバー変数
	//-------------------------------------------------
	private int ID_CHILD_EDIT = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance draws fresh IDs from MgrWnd when it is constructed. OnCreate creates the
	/// children under these IDs, and GetInputName and RegCommand find them by the same IDs.
	/// </summary>
	private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 生成
	/// </summary>
	/// <returns>結果</returns>
	public GVWndInputName()
	{
	}

	/// <summary>
	/// 開始時関数
	/// </summary>
	public void Start()
	{
		base.Start ();
	}
	
	/// <summary>
	/// 更新処理
	/// </summary>
	public void Update()
	{
		base.Update ();	
	}

	/// <summary>
	/// 生成
	/// </summary>
	public override void OnCreate()
	{
		//--------------------------------
		// ラベル作成
		//--------------------------------
		string szMes = MgrGVFix.GetMes (E_SYS_MES.General_MSG_INIT_USERNAME_HEADER, Util.MAX_NAME_LENGTH.ToString());
		InfoWndLbl infoLbl = new InfoWndLbl (szMes, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl (infoLbl);
		
		//--------------------------------
		// 入力フィールド作成
		//--------------------------------
		InfoWnd infoEdit = new InfoWnd (ID_CHILD_EDIT, CHILD_X, CHILD_Y, CHILD_W, CHILD_H, this);
		infoEdit.PARAM = new ChildParamEdit (MgrSystem.FS_W18, string.Empty, MAX_LENGTH_CHARACTER_NAME, -2);
		ChildEdit edit = MgrWnd.CreateEdit( infoEdit );

		// Applied after creation, so the field's character cap is Util.MAX_NAME_LENGTH, the same
		// number shown in the label message built above.
		edit.SetMaxChars(Util.MAX_NAME_LENGTH);
		edit.SetValidator (UIInputValidator.Validation.Name);

		//--------------------------------
		// 決定ボタン作成
		//--------------------------------
		InfoWnd infoBtnDecide = new InfoWnd( ID_BTN_DECIDE, BTN_X, BTN_Y, 0, 0, this );
		string szDesc = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION );
		infoBtnDecide.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, szDesc );
		GVWndComBtn.CreateFunc(infoBtnDecide);

		// The edit field's own command is routed to the decide handler, so submitting from the
		// field takes the same trim-and-confirm path as pressing the button.
		RegCommand (ID_CHILD_EDIT, new WndBase.CmdTable (FUNC_BTN_DECIDE));
		RegCommand (ID_BTN_DECIDE, new WndBase.CmdTable (FUNC_BTN_DECIDE));

		// プロトコルコールバック登録
		MgrGVProtcol.RegCallBack (E_PROTO.INPUT_NAME, CB_INPUT_NAME_S, CB_INPUT_NAME_F);

		base.OnCreate ();
	}

	/// <summary>
	/// 幅計算
	/// </summary>
	/// <returns>幅</returns>
	public static int CalcWidth()
	{
		return 412;
	}

	/// <summary>
	/// 高さ計算
	/// </summary>
	/// <returns>高さ</returns>
	public static int CalcHeight()
	{
		return 198;
	}

	/// <summary>
	/// 入力されている文字を取得
	/// </summary>
	/// <returns>入力文字</returns>
	protected string GetInputName()
	{
		// If the edit child can't be found, an empty string comes back, and the decide handler
		// then does nothing.
		ChildEdit edit = MgrWnd.Find( ID_CHILD_EDIT ) as ChildEdit;
		if( edit == null ) return string.Empty;
		return edit.GetText();
	}

	/// <summary>
	/// 決定ボタンが押された時の処理
	/// </summary>
	/// <param name="_type">発行タイプ</param>
	/// <param name="_param">パラメータ</param>		
	/// <returns>処理結果</returns>	
	protected bool FUNC_BTN_DECIDE( int _type, object _param )
	{
		// Only command type 0 is handled here. Any other type returns false to report that it was
		// not handled.
		if( _type != 0 )	return false;

		string sname = GetInputName();
		// Trimming makes whitespace-only input such as "   " empty. That input is then dropped,
		// returning true with no dialog shown.
		sname = sname.Trim ();

		if (string.IsNullOrEmpty (sname)) return true;

		string szMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_CONFIRM, sname );
		WndParamYesNo param = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, szMes, DefsCol.UI );
		// Only the yes callback is given, so only a confirmation leads on to sending the name.
		GVWndYesNo.Create( param, FUNC_CONFIRM );

		return true;
	}

	/// <summary>
	/// 本当に入力した名前で大丈夫？の確認コールバック
	/// </summary>
	/// <param name="_param">パラメータ</param>
	protected void FUNC_CONFIRM( object _param )
	{
		// プロトコル送信
		S_SEND_INPUT_NAME_DATA param = new S_SEND_INPUT_NAME_DATA();
		param.NAME = GetInputName();
		MgrGVProtcol.Send( E_PROTO.INPUT_NAME, param );
	}

	/// <summary>
	/// サーバーで通ったコールバック
	/// </summary>
	/// <param name="_proto">プロトコル</param>
	/// <param name="_param">パラメータ</param>
	/// <returns>処理結果</returns>
	protected bool CB_INPUT_NAME_S( E_PROTO _proto, object _param )
	{
		S_RECV_INPUT_NAME_DATA recv_param = _param as S_RECV_INPUT_NAME_DATA;
		// The name stored is the one in the server's reply, not the text in the field.
		MgrGVPlayer.STATUS.SetName( recv_param.NAME );

		// After a successful name, the next scene is the invite-code input if the tutorial table
		// requires one, and otherwise the port scene.
		if( TBL_TUTORIAL.IsNeedInviteCode () )
		{
			MgrScene.SetNext( (int)E_SYS_SCENE.INPUT_INVITE_CODE );
		}
		else
		{
			MgrScene.SetNext( (int)E_SYS_SCENE.PORT );
		}

		return true;
	}

	/// <summary>
	/// サーバーで落ちたコールバック
	/// </summary>
	/// <param name="_proto">プロトコル</param>
	/// <param name="_param">パラメータ</param>
	/// <returns>処理結果</returns>
	protected bool CB_INPUT_NAME_F( E_PROTO _proto, object _param )
	{
		S_RECV_INPUT_NAME_DATA recv_param = _param as S_RECV_INPUT_NAME_DATA;

		// Two result codes each open a message dialog whose close callback is FUNC_IDLE. Any other
		// failure code returns true with no feedback, leaving the dialog open for another attempt.
		if( recv_param.PROTO_RESULT == (int)E_PROTO_RESULT.SYSTEM_ERR_NO_INSERT )
		{//不正な名前
			string szMes = MgrGVFix.GetMes( E_SYS_MES.General_MSG_INIT_USERNAME_NOT_WRONG );
			WndParamYesNo param = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, szMes, DefsCol.UI );
			GVWndYesNo.Create( param, FUNC_IDLE );
		}
		else if( recv_param.PROTO_RESULT == (int)E_PROTO_RESULT.CDPUT_ERR_BATTLE_NAME )
		{//使用できない名前
			string szMes = MgrGVFix.GetMes( E_SYS_MES.General_MSG_INIT_USERNAME_NOT_USED );
			WndParamYesNo param = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, szMes, DefsCol.UI );
			GVWndYesNo.Create( param, FUNC_IDLE );
			return true;
		}

		return true;
	}

	/// <summary>
	/// 何もしないダミーコールバック
	/// </summary>
	/// <param name="_param">パラメータ</param>
	protected void FUNC_IDLE( object _param )
	{
	}
}

/*
 * Runs a ship-name entry dialog whose edit field is prefilled from the string passed in
 * INIT_INFO.PARAM. It has decide and cancel buttons. The decide button and the field's own command
 * both go to FUNC_BTN_DECIDE, which trims the text, ignores an empty result and opens a yes/no
 * confirmation. Nothing is sent to a server here. Each outcome is posted as an E_COM command to
 * this window's own ID: INPUT with the name on yes, CANCEL on no, and RETURN from the cancel
 * button.
 */
using UnityEngine;

/// <summary>
/// 艦名入力ウィンドウ
/// </summary>
public class GVWndInputShipName : WndBase
{
	const byte MAX_LENGTH_CHARACTER_NAME = 6;

	/// <summary>
	/// Type of the com.
	/// </summary>
	public enum E_COM
	{
		/// <summary>
		/// Numbering starts at 22, so INPUT is 23, CANCEL 24 and RETURN 25. These are the _type
		/// values posted to this window's ID.
		/// </summary>
		INVALID = 22,
		INPUT,
		CANCEL,
		RETURN,
	};

	
	//-------------------------------------------------
	// メンバー変数
	//-------------------------------------------------
	private int ID_CHILD_EDIT = MgrWnd.GetNewWindowID();
	private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance takes fresh IDs at construction, one each for the edit field, the decide
	/// button and the cancel button.
	/// </summary>
	private int ID_BTN_CANCLE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 生成
	/// </summary>
	/// <returns>結果</returns>
	public GVWndInputShipName()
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
		// If PARAM is not a string, the as cast gives null, and that null is what SetText receives
		// below.
		string szName = INIT_INFO.PARAM as string;
		
		//--------------------------------
		// 説明ラベル作成
		//--------------------------------
		string szMes = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_NAME, Util.MAX_NAME_LENGTH );
		InfoWndLbl infoLbl = new InfoWndLbl( szMes, DefsCol.UI, 20, 32, MgrSystem.FS_W16, this );

		MgrWnd.CreateLbl( infoLbl );

		//--------------------------------
		// 入力フィールド作成
		//--------------------------------
		InfoWnd infoEdit = new InfoWnd( ID_CHILD_EDIT, 98, 80, 200, 40, this );
		infoEdit.PARAM = new ChildParamEdit( MgrSystem.FS_W16, string.Empty, MAX_LENGTH_CHARACTER_NAME, -2 );
		ChildEdit edit = MgrWnd.CreateEdit( infoEdit );
		edit.SetMaxChars( Util.MAX_NAME_LENGTH );
		edit.SetValidator( UIInputValidator.Validation.Name );
		// The prefill is set after the cap and validator are applied to the field.
		edit.SetText( szName );

		//--------------------------------
		// 決定ボタン作成
		//--------------------------------
		InfoWnd infoBtnDecide = new InfoWnd( ID_BTN_DECIDE, 205, 140, 0, 0, this );
		string szDesc = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION );
		infoBtnDecide.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU, szDesc, GVWPComBtnFlex.E_SIZE.SP );
		GVWndComBtn.CreateFunc(infoBtnDecide);

		//--------------------------------
		// キャンセルボタン作成
		//--------------------------------
		InfoWnd infoBtnCancel = new InfoWnd( ID_BTN_CANCLE, 38, 140, 0, 0, this );
		string szDescCancel = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_RETURN_HOME );
		infoBtnCancel.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU, szDescCancel, GVWPComBtnFlex.E_SIZE.SP );
		GVWndComBtn.CreateFunc(infoBtnCancel);

		RegCommand( ID_BTN_DECIDE, new WndBase.CmdTable(FUNC_BTN_DECIDE) ); 
		// Registering the edit field to the decide handler makes submitting from the field behave
		// like pressing decide.
		RegCommand( ID_CHILD_EDIT, new WndBase.CmdTable(FUNC_BTN_DECIDE) ); 
		RegCommand( ID_BTN_CANCLE, new WndBase.CmdTable(FUNC_BTN_CANCLE) ); 

		base.OnCreate();
	}

	/// <summary>
	/// 幅計算
	/// </summary>
	/// <returns>幅</returns>
	public static int CalcWidth()
	{
		return 399;
	}

	/// <summary>
	/// 高さ計算
	/// </summary>
	/// <returns>高さ</returns>
	public static int CalcHeight()
	{
		return 200;
	}

	/// <summary>
	/// 入力されている文字を取得
	/// </summary>
	/// <returns>入力文字</returns>
	protected string GetInputName()
	{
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
		if( 0 != _type )	return false;

		string sname = GetInputName();
		sname = sname.Trim ();

		// Whitespace-only input trims to empty and is ignored: the press counts as handled and no
		// dialog opens.
		if (string.IsNullOrEmpty (sname)) return true;

		string szMes = MgrGVFix.GetMes (E_SYS_MES.Others_MSG_OTHERS_CONFIRM, sname);
		WndParamYesNo param = new WndParamYesNo (WndParamYesNo.E_TYPE.YN_MES, szMes, DefsCol.UI);
		// Unlike the player-name dialog, both answers have callbacks, so "no" is reported to the
		// owner as a CANCEL command.
		GVWndYesNo.Create (param, FUNC_INPUT_YES, FUNC_INPUT_NO);

		return true;
	}

	/// <summary>
	/// キャンセルボタンが押された時の処理
	/// </summary>
	/// <param name="_type">発行タイプ</param>
	/// <param name="_param">パラメータ</param>		
	/// <returns>処理結果</returns>	
	protected bool FUNC_BTN_CANCLE( int _type, object _param )
	{
		// Non-zero types are not handled. Type 0 posts RETURN to this window's own ID with no
		// payload.
		if( 0 != _type )	return false;

		//前画面に戻る
		PostCommand (ID, (int)E_COM.RETURN, null);

		return true;
	}

	/// <summary>
	/// 確認ダイアログの「はい」が押された時の処理
	/// </summary>
	/// <param name="_param">パラメータ</param>
	protected void FUNC_INPUT_YES(object _param)
	{
		string name = GetInputName();
		// The field is read again at the moment of confirmation, and that text, untrimmed, is the
		// payload of the INPUT command.
		PostCommand (ID, (int)E_COM.INPUT, name);
	}

	/// <summary>
	/// 確認ダイアログの「いいえ」が押された時の処理
	/// </summary>
	/// <param name="_param">パラメータ</param>
	protected void FUNC_INPUT_NO(object _param)
	{
		// A "no" posts CANCEL with a null payload.
		PostCommand (ID, (int)E_COM.CANCEL, null);
	}

}

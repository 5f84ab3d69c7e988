/*
 * Shows a small dialog for naming a preset: a label, a one-line edit field limited to six
 * characters and the Name validator, a centred submit button and a round close button. Submit
 * posts SUBMIT only when the trimmed input is non-empty, and close posts CLOSE. Neither handler
 * closes the dialog itself, so the owner must do so. The owner can read the entered name through
 * GetInputText.
 */
using UnityEngine;

/// <summary>
/// プリセット名編集ダイアログ.
/// </summary>
public class GVChildPresetNameEdit : ChildBase
{
	/// <summary>
	/// 入力欄のX座標
	/// </summary>
	private const int EDIT_X = 30;

	/// <summary>
	/// 入力欄のY座標
	/// </summary>
	private const int EDIT_Y = 48;

	/// <summary>
	/// 入力欄の幅
	/// </summary>
	private const int EDIT_W = 260;

	/// <summary>
	/// 入力欄の高さ
	/// </summary>
	private const int EDIT_H = 40;

	/// <summary>
	/// ラベルのX座標
	/// </summary>
	private const int LBL_X = 30;

	/// <summary>
	/// ラベルのY座標
	/// </summary>
	private const int LBL_Y = 17;

	/// <summary>
	/// ボタンのX座標
	/// </summary>
	private const int BTN_X = 140;

	/// <summary>
	/// ボタンのY座標
	/// </summary>
	private const int BTN_Y = 96;

	/// <summary>
	/// 名前入力欄の最大文字数
	/// </summary>
	private const int MAX_LINE = 5;

	// ---------------------------------------------------------------

	/// <summary>
	/// 編集ウィンドウの照合ID
	/// </summary>
	private int ID_CHILD_EDIT = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ボタンの照合ID
	/// </summary>
	private int ID_BTN_SUBMIT = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Window ID for the round close button, bound to FUNC_BTN_CLOSE in OnCreate.
	/// </summary>
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	// ---------------------------------------------------------------

	/// <summary>
	/// フォントサイズ
	/// </summary>
	private int FONT_SIZE = MgrSystem.FS_W16;
	
	/// <summary>
	/// コマンド.
	/// </summary>
	public enum E_COM
	{
		// 指定なし.
		INVALID = 22,
		
		// 終了.
		CLOSE,
		
		// ★決定★
		SUBMIT,
	}
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVChildPresetNameEdit()
	{
	}
	
	/// <summary>
	/// スタート
	/// </summary>
	public void Start()
	{
		base.Start();
	}
	
	/// <summary>
	/// 更新
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 名前入力.
	/// </summary>
	public override void OnCreate()
	{
		// ラベル
		string sStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_PRESET_05);
		InfoWndLbl iw_lbl = new InfoWndLbl(sStr, DefsCol.UI, LBL_X, LBL_Y, FONT_SIZE, this, MgrWnd.E_INNER_PIVOT.CENTER);
		MgrWnd.CreateLbl(iw_lbl);

		// 編集ウィンドウ
		InfoWnd iw_edit = new InfoWnd(ID_CHILD_EDIT, EDIT_X, EDIT_Y, EDIT_W, EDIT_H, this);
		int offset_left = -2;
		int v_have = 6;	// 入力出来る文字数.
		iw_edit.PARAM = new ChildParamEdit(FONT_SIZE, string.Empty, v_have, offset_left);
		ChildEdit _EditName = MgrWnd.CreateEdit(iw_edit);
		_EditName.SetMaxChars(6);
		_EditName.SetValidator(UIInputValidator.Validation.Name);

		// ボタン[決定]
		int btn_w = GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_SQU);
		int btn_h = GVWPComBtnFlex.HeightBtn(E_SYS_BTN.GENERIC_SQU);
		// Centres the submit button: 360/2 - btn_w/2, for example 180 - 70 = 110 for a width of
		// 140.
		int btn_x = CalcWidth() / 2 - btn_w / 2;
		InfoWnd iw_btnYes = new InfoWnd(ID_BTN_SUBMIT, btn_x, BTN_Y, btn_w, btn_h, this);
		
		string title = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION);
		GVWPComBtn wp = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, title, FONT_SIZE);
		iw_btnYes.PARAM = wp;
		GVWndComBtn.CreateFunc(iw_btnYes);
		
		// ボタン[×]
		int btn_width = 57;
		int btn_height = 60;
		int MARGIN = 21;
		// Integer halving gives -28 and -30, so the 57x60 close button's origin is shifted back by
		// half its size; 21 is passed as its margin.
		int sx = 0 - btn_width / 2;
		int sy = 0 - btn_height / 2;
		IWBtnBtnR cb = new IWBtnBtnR(ID_BTN_CLOSE, MARGIN, sx, sy, btn_width, btn_height, this);
		MgrWnd.CreateBtn(cb);
		
		// Handlers are registered before base.OnCreate is called.
		RegCommand(ID_BTN_SUBMIT, new CmdTable(FUNC_BTN_SUBMIT));
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));

		base.OnCreate();
	}
	
	// 基準サイズの取得.
	public static int CalcWidth()
	{
		return 360;
	}
	
	public static int CalcHeight()
	{
		return 150;
	}
	
	/// <summary>
	/// 入力された文字を返す
	/// </summary>
	public string GetInputText()
	{
		// Returns string.Empty when the edit window is not found, for example after it has been
		// removed.
		ChildEdit edit = MgrWnd.Find<ChildEdit>(ID_CHILD_EDIT);
		if (edit == null)
		{
			return string.Empty;
		}
		return edit.GetText();
	}
	
	/// <summary>
	/// [決定]押下.
	/// </summary>
	protected bool FUNC_BTN_SUBMIT( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Empty input still counts as handled and returns true, but nothing is posted, so the
			// dialog stays open.
			if (IsValidText())
			{
				PostCommand( ID, (int)E_COM.SUBMIT, _param );	// [決定]押下
			}
			
			return true;
		}
		return false;
	}

	/// <summary>
	/// [×]押下.
	/// </summary>
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Only posts CLOSE; tearing the dialog down is left to the owner.
			PostCommand( ID, (int)E_COM.CLOSE, _param );	// [終了]押下
			
			return true;
		}
		return false;
	}

	/// <summary>
	/// 名前入力チェック.
	/// </summary>
	protected bool IsValidText()
	{
		string strInput = GetInputText();
		// Whitespace-only input trims to "" and is rejected, so "   " fails while " a " passes.
		strInput = strInput.Trim();
		if (string.IsNullOrEmpty(strInput))
		{
			return false;
		}
		return true;
	}
}

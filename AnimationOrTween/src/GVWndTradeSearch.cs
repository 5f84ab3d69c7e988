/*
 * Two fixed-size 460 by 175 dialogs for trade search. GVWndTradeSearch shows a prompt, a text box,
 * a decide button and a close button; decide reads the box and posts UPDATE with the text, and
 * close posts CLOSE. GVWndTradeSearchResult shows a second prompt and one decide button that only
 * reports the click back through PostCommand.
 */
using UnityEngine;

//トレード検索ウィンドウ
public class GVWndTradeSearch : WndBase
{
	private int ID_LBL_MSG		= MgrWnd.GetNewWindowID();
	private int ID_BTN_DECIDE	= MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE	= MgrWnd.GetNewWindowID();
	private int ID_EDIT			= MgrWnd.GetNewWindowID();

	private const int MESSAGE_X			= 105;
	private const int MESSAGE_Y			= 26;
	private const int EDIT_X			= 127;
	private const int EDIT_Y			= 61;
	private const int EDIT_W			= 206;
	private const int EDIT_H			= 40;
	private const int DICISION_X		= 150;
	private const int DICISION_Y		= 115;


	/// <summary>
	/// Explicit values 0 and 1, unlike the campaign windows, whose command enums start at 22.
	/// </summary>
	public enum E_COM
	{
		UPDATE		= 0,
		CLOSE		= 1,
	};

	void Start ()
	{
	}

	void Update ()
	{
		base.Update();
	}
	
	public override void OnCreate()
	{
		//決定ボタン
		InfoWnd iWnd = new InfoWnd(ID_BTN_DECIDE, DICISION_X, DICISION_Y, 0, 0, this);
		GVWPComBtn		cWPComBtn	= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION ), GVWPComBtnFlex.E_SIZE.SP);
		iWnd.PARAM	= cWPComBtn;
		GVWndComBtn.CreateFunc(iWnd);

		//閉じるボタン
		IWBtnBtnR wbtnbtnR = new IWBtnBtnR(ID_BTN_CLOSE, 21, -33, -27, 57, 60, this);
		MgrWnd.CreateBtn(wbtnbtnR);

		//入力説明ラベル
		string inputText = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_TRADECOODS_DICTIONARY_SEACH_1);
		InfoWndLbl label	= new InfoWndLbl( ID_LBL_MSG, inputText, DefsCol.UI, MESSAGE_X, MESSAGE_Y, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl(label);

		//入力ボックス
		InfoWnd editPos = new InfoWnd(ID_EDIT, EDIT_X, EDIT_Y, EDIT_W, EDIT_H, this);
		editPos.PARAM = new ChildParamEdit(MgrSystem.FS_W16, string.Empty, 6, -2);
		ChildEdit cEdit = MgrWnd.CreateEdit(editPos) as ChildEdit;
		// The text box accepts at most 20 characters, filtered by UIInputValidator's Name mode.
		cEdit.SetMaxChars(20);
		cEdit.SetValidator(UIInputValidator.Validation.Name);

		RegCommand(ID_BTN_DECIDE, FUNC_BTN_YES);
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

		base.OnCreate();
	}


	//固定ウィンドウサイズ
	public static int CalcWidth()
	{
		return (460);
	}

	public static int CalcHeight()
	{
		return (175);
	}

	//閉じる
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND) 
		{
			// The click parameter is passed on unchanged together with CLOSE (1).
			PostCommand( ID, (int)E_COM.CLOSE, _param );
			return (true);
		}
		return (false);
	}

	protected bool FUNC_BTN_YES(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND) 
		{
			//SearchのところにTextを投げて、次のWindowで受けとる(ノーテンパラメーター)
			//入力ボックスから
			ChildEdit cEdit = MgrWnd.Find(ID_EDIT) as ChildEdit;
			// The edit is found by ID at click time, so its current text is sent. That text is
			// posted as it is with UPDATE (0), even when it is an empty string.
			string searchKeyWord = cEdit.GetText();
			PostCommand( ID, (int)E_COM.UPDATE, searchKeyWord );

			return (true);
		}
		return (false);
	}
}

//////////////////////////////////////////////////

public class GVWndTradeSearchResult : WndBase
{
	private int ID_LBL_MSG		= MgrWnd.GetNewWindowID();
	private int ID_BTN_DECIDE	= MgrWnd.GetNewWindowID();
	private const int MESSAGE_X			= 115;
	private const int MESSAGE_Y			= 46;
	private const int DICISION_X		= 150;
	private const int DICISION_Y		= 115;

	void Start ()
	{
	}

	void Update ()
	{
		base.Update();
	}
	
	public override void OnCreate()
	{
		//決定ボタン
		InfoWnd iWnd = new InfoWnd(ID_BTN_DECIDE, DICISION_X, DICISION_Y, 0, 0, this);
		GVWPComBtn		cWPComBtn	= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION ), GVWPComBtnFlex.E_SIZE.SP);
		iWnd.PARAM	= cWPComBtn;
		GVWndComBtn.CreateFunc(iWnd);

		//入力説明ラベル
		string inputText = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_TRADECOODS_DICTIONARY_SEACH_2);
		InfoWndLbl label	= new InfoWndLbl( ID_LBL_MSG, inputText, DefsCol.UI, MESSAGE_X, MESSAGE_Y, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl(label);

		// The only button is wired to FUNC_BTN_CLOSE, so deciding here just reports the click.
		RegCommand(ID_BTN_DECIDE, FUNC_BTN_CLOSE);

		base.OnCreate();
	}


	//固定ウィンドウサイズ
	public static int CalcWidth()
	{
		return (460);
	}

	public static int CalcHeight()
	{
		return (175);
	}

	//閉じる
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND) 
		{
			// This posts the raw click type as the command, not a CLOSE value from an enum, so the
			// parent must match on (int)E_COMMAND_TYPE.COMMAND.
			PostCommand( ID, _type, _param );
			return (true);
		}
		return (false);
	}
}

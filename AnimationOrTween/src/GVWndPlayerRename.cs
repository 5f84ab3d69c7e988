/*
 * Dialog for entering a new player name. OnCreate pre-fills an edit box with the string passed in
 * INIT_INFO.PARAM and adds a confirm message and two buttons. The buttons are bound to handlers
 * that post an E_COM result to this window's own ID. Decide sends INPUT with the trimmed name, and
 * return sends RETURN with no data. An empty or whitespace-only name posts nothing.
 */
using System;

using UnityEngine;

public class GVWndPlayerRename : WndBase
{
	private int ID_CHILD_EDIT = MgrWnd.GetNewWindowID();
	private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();
	private int ID_BTN_CANCLE = MgrWnd.GetNewWindowID();
	 
	/// <summary>
	/// Command codes posted back to this window; they start at 22, so INPUT is 23 and RETURN is 24.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,	// 無効.	
		INPUT,			// 入力完了.
		RETURN,			// ウィンドウを閉じる.
	}
	
	private const byte MAX_LENGTH_CHARACTER_NAME = 6;	// キャラクター名の最大文字数(全角).
	
	/*==================================================================================================================================================================================================================================================================================================================================================*/
	/*  NGUI標準
	/*==================================================================================================================================================================================================================================================================================================================================================*/
	public GVWndPlayerRename()
	{
	}
	
	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}
	
	public override void OnCreate()
	{ 
		// A PARAM that is not a string yields null here, and that null is then passed to SetText.
		string s = INIT_INFO.PARAM as string;
		
		// 表示するメッセージ.
		string strMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_CHANGE_NAME_COMFIRM, 100, MAX_LENGTH_CHARACTER_NAME);
		
		InfoWndLblC Lbl = new InfoWndLblC(strMes, DefsCol.UI, 1,-55, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(Lbl);

		InfoWnd I1 = new InfoWnd(ID_CHILD_EDIT, 98, 80, 200, 40, this);
		I1.PARAM = new ChildParamEdit(MgrSystem.FS_W16, string.Empty, MAX_LENGTH_CHARACTER_NAME, -2);
		
		ChildEdit edit = MgrWnd.CreateEdit(I1);
		// The edit box is configured twice: ChildParamEdit gets 6, then SetMaxChars applies
		// Util.MAX_NAME_LENGTH.
		edit.SetMaxChars(Util.MAX_NAME_LENGTH);
		edit.SetValidator(UIInputValidator.Validation.Name);
		edit.SetText(s);
		
		GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_DECIDE, 38, 140, 0, 0, this) { PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION), GVWPComBtnFlex.E_SIZE.SP ) } );
        //キャンセルボタン
        GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_CANCLE, 205, 140, 0, 0, this) { PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME), GVWPComBtnFlex.E_SIZE.SP ) } );
		
		RegCommand(ID_BTN_DECIDE, new CmdTable(FUNC_BTN_DECIDE));
		RegCommand(ID_BTN_CANCLE, new CmdTable(FUNC_BTN_CANCLE));
		
		base.OnCreate();	
	}
	
	public static int CalcWidth()
	{
		return 399;
	}
	
	public static int CalcHeight()
	{
	    return 200;
	}
	
	////////////////////
	protected string GetInputName()
	{
		ChildEdit rEdit = MgrWnd.Find(ID_CHILD_EDIT) as ChildEdit;
		if( rEdit == null ) return string.Empty;
		
		return rEdit.GetText();
	}
	
	protected bool FUNC_BTN_DECIDE(int _type, object _param)	{
		// Only a type of 0 is handled; any other type returns false.
		if(_type == 0)
		{
		  string name = GetInputName();
		  // Leading and trailing spaces are removed, so "  Bob " is posted as "Bob".
		  name = name.Trim();
		  // A blank name still returns true, so the press counts as handled but no INPUT command
		  // is posted.
		  if( string.IsNullOrEmpty(name))
		  {
			    return true;
		  }
		  PostCommand(ID,(int)E_COM.INPUT, name);
		  return true;
		}
		return false;
	}
	protected bool FUNC_BTN_CANCLE(int _type, object _param)	{
		if(_type == 0)
		{
		  // Posts RETURN with a null payload; the receiver of this window's commands decides what
		  // closing means.
		  PostCommand(ID,(int)E_COM.RETURN, null);
		  return true;
		}
		return false;
	}
}

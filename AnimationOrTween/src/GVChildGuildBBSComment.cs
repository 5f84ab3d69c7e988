/*
 * Builds a small child window where the player types a guild board comment, and reports the result
 * to its parent as commands. OnCreate lays out a prompt label, a multi-line edit box, a submit
 * button and a close button, then binds the two buttons to FUNC_BTN_SUBMIT and FUNC_BTN_CLOSE
 * through RegCommand. Those handlers post CLOSE or SUBMIT with the window's own ID. Submit is
 * posted only when the trimmed text is not empty. The parent reads the text back through
 * GetInputText, which finds the edit box by ID, so it returns an empty string until OnCreate has
 * built the box.
 */
using UnityEngine;

public class GVChildGuildBBSComment : ChildBase
{
	public enum E_COM
	{
		/// <summary>
		/// INVALID is 22, so CLOSE is 23 and SUBMIT is 24; these are the values sent with
		/// PostCommand.
		/// </summary>
		INVALID = 22 ,
		CLOSE ,               //クリックイベント
		SUBMIT ,
	}

	//エディット=入力欄
	private const int EDIT_X = 30 ;
	private const int EDIT_Y = 48 ;
	private const int EDIT_W = 530 ;
	private const int EDIT_H = 176 ;
	
	//テキスト
	private const int LBL_X = 30 ;
	private const int LBL_Y = 17 ;
	
	//決定ボタン
	private const int BTN_X = 407 ;
	private const int BTN_Y = 233 ;
	
	private const int MAX_LINE = 5 ; //コメントの行数制限は５行まで
	
	/// <summary>
	/// These IDs are taken once per instance when the object is constructed. OnCreate creates the
	/// controls under them, and RegCommand and Find later look the same controls up by them.
	/// </summary>
	private int ID_CHILD_EDIT = MgrWnd.GetNewWindowID() ;
	private int ID_BTN_SUBMIT = MgrWnd.GetNewWindowID() ;
	private int ID_BTN_CLOSE  = MgrWnd.GetNewWindowID() ;
	
	private int FONT_SIZE = MgrSystem.FS_W16 ;
	
	//============================
	// 基本動作
	//============================
	public GVChildGuildBBSComment()
	{
	}
	
	//--------------------------------
	// 初期化処理
	//--------------------------------
	public void Start()
	{
		base.Start() ;
	}
	
	//--------------------------------
	// 更新処理
	//--------------------------------
	public void Update()
	{
		base.Update() ;
	}
	
	//============================
	// ウィンドウ生成用処理
	//============================
	public override void OnCreate()
	{
		string lblInput = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_INFO_ENTER_COMMENT ) ;
		InfoWndLbl infoLbl = new InfoWndLbl( lblInput ,
		                                    DefsCol.UI ,
		                                    LBL_X ,
		                                    LBL_Y ,
		                                    FONT_SIZE ,
		                                    this ,
		                                    MgrWnd.E_INNER_PIVOT.LEFT ) ;
		MgrWnd.CreateLbl( infoLbl ) ;
		
		InfoWnd infoChildEdit = new InfoWnd( ID_CHILD_EDIT ,
		                                    EDIT_X ,
		                                    EDIT_Y ,
		                                    EDIT_W ,
		                                    EDIT_H ,
		                                    this ) ;
		infoChildEdit.PARAM = new ChildParamEdit( FONT_SIZE, string.Empty ) ;//文字サイズ
		
		ChildEdit edit = MgrWnd.CreateEdit( infoChildEdit ) ;
		// The edit box allows at most 150 characters over at most MAX_LINE (5) lines of EDIT_W
		// width.
		edit.SetMaxChars( 150 ) ;
		edit.SetMultiLine( MAX_LINE , EDIT_W ) ;
		edit.SetValidator( UIInputValidator.Validation.Name ) ; // 名前入力可能文字
		
		//決定ボタン生成部分
		int nBtnWidth = GVWPComBtnFlex.WidthBtn( E_SYS_BTN.GENERIC_SQU ) ;
		int nBtnHeight = GVWPComBtnFlex.HeightBtn( E_SYS_BTN.GENERIC_SQU ) ;
		//Ｘ、Ｙ、大きさを登録
		InfoWnd infoDecisionBtn = new InfoWnd( ID_BTN_SUBMIT ,          //登録用ＩＤ
		                                      BTN_X ,                   //Ｘ軸
		                                      BTN_Y ,                   //Ｙ軸
		                                      nBtnWidth ,               //ボタン横幅
		                                      nBtnHeight ,              //ボタン縦幅
		                                      this ) ;
		//ボタンテキストを登録
		string strLblDecision = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION ) ;
		GVWPComBtn param = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strLblDecision , FONT_SIZE ) ;
		infoDecisionBtn.PARAM = param;
		// ウィンドウ生成時に各ボタンを生成する
		GVWndComBtn.CreateFunc( infoDecisionBtn ) ;
		
		//閉じるボタン生成部分
		int nCloseSprID = 21 ;
		int nCloseW = 57 ;
		int nCloseH = 60 ;
		//左上の角に中心を合わせる
		int nCloseX = 0 - nCloseW / 2 ;
		int nCloseY = 0 - nCloseH / 2 ;
		IWBtnBtnR infoCloseBtn = new IWBtnBtnR( ID_BTN_CLOSE ,   //登録用ＩＤ
		                                       nCloseSprID ,
		                                       nCloseX ,                   //Ｘ軸
		                                       nCloseY ,                   //Ｙ軸
		                                       nCloseW ,
		                                       nCloseH ,
		                                       this ) ;
		MgrWnd.CreateBtn( infoCloseBtn ) ;
		
		//クリック時にPostCmd送る先を指定
		RegCommand( ID_BTN_SUBMIT , FUNC_BTN_SUBMIT ) ;
		RegCommand( ID_BTN_CLOSE , FUNC_BTN_CLOSE ) ;
		
		base.OnCreate() ;
	}
	
	//============================
	// 公開処理
	//============================
	public static int CalcWidth()
	{
		return 600 ;
	}
	
	public static int CalcHeight()
	{
		return 292 ;
	}
	
	public string GetInputText()
	{
		// When the edit box has not been created or is gone, this returns an empty string rather
		// than null, which IsValidText then rejects.
		ChildEdit edit = MgrWnd.Find<ChildEdit>( ID_CHILD_EDIT ) ;
		if ( edit == null ) {
			return string.Empty ;
		}
		return edit.GetText() ;
	}
	
	//============================
	// 内部処理
	//============================
	protected bool FUNC_BTN_SUBMIT( int _type , object _param )
	{
		if ( _type == 0 ) {
			// The handler returns true even when the text is rejected, so the click is consumed
			// and no SUBMIT is posted.
			if ( IsValidText() ) {
				PostCommand( ID , (int)E_COM.SUBMIT , _param ) ;
			}
			return true ;
		}
		return false ;
	}
	
	protected bool FUNC_BTN_CLOSE( int _type , object _param )
	{
		if ( _type == 0 ) {
			//閉じるボタンを押した場合は閉じるだけ
			PostCommand( ID , (int)E_COM.CLOSE , _param ) ;
			return true ;
		}
		
		return false ;
	}
	
	//空白のみの入力は無効
	protected bool IsValidText()
	{
		string text = GetInputText() ;
		// Trimming first makes whitespace-only input invalid; for example "   " becomes "" and
		// fails the emptiness check.
		text = text.Trim() ;
		if ( string.IsNullOrEmpty( text ) ) {
			return false ;
		}
		return true ;
	}
}

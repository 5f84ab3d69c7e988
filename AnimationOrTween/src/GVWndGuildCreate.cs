/*
 * Builds one guild dialog whose contents depend on the E_INPUT mode read from m_infoInit.PARAM:
 * creating a guild, renaming it, changing its policy, or dissolving or leaving it. OnCreate calls
 * one MakeFor* method to lay out labels, the policy combo and/or the name edit. It then adds a
 * submit button and a close button sized by CalcWidth and CalcHeight. The combo handler keeps
 * m_ePolicy current, and GetGuildName reads the edit control back by its ID. The button handlers
 * check the name and then post SUBMIT or CLOSE under this window's ID. Outside code can read the
 * result through GetPolicy, GetGuildName and IsNeedUpdate.
 */
using UnityEngine;
public class GVWndGuildCreate : WndBase
{
	/*
	 * ==================================================
	 * Const.
	 * ==================================================
	 */
	/// <summary>
	/// It is a generation parameter.
	/// </summary>
	public enum E_INPUT : int {
		/// <summary>
		/// The mode is chosen by the integer in m_infoInit.PARAM, and OnCreate, CalcWidth,
		/// CalcHeight, IsNeedUpdate and FUNC_BTN_SUBMIT all branch on it; DESSOLVE and LEAVE share
		/// the single layout built by MakeForDessolve.
		/// </summary>
		CREATE,				// 作成.
		CHANGE_NAME,		// 名前変更.
		CHANGE_POLICY,		// 理念変更.
		DESSOLVE,			// 解散.
		LEAVE,				// 脱退.
	}

	/// <summary>
	/// Definition of the window ID to be used in addition to the window ID in the base class.
	/// </summary>
	private int ID_COMBO_POLICY	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// These initializers run for every instance, so each window object takes its own IDs from
	/// MgrWnd; GetGuildName finds the name edit under ID_CHILD_EDIT, whichever MakeFor* method
	/// created it.
	/// </summary>
	private int ID_CHILD_EDIT	= MgrWnd.GetNewWindowID();
	private int ID_BTN_SUBMIT	= MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE	= MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Define the command to be used by the Control ID is extended. 
	/// </summary>
	public enum E_COM : int {
		/// <summary>
		/// INVALID is fixed at 22, so by implicit enum numbering SUBMIT is 23 and CLOSE is 24; the
		/// two handlers below post these values with PostCommand.
		/// </summary>
		INVALID = 22,			// Execute the invalid.
		SUBMIT,			// We carry out a determination button.
		CLOSE,			// Close the button is executed.
	}
	
	/*
	 * ==================================================
	 * Member
	 * ==================================================
	 */	
	/// <summary>
	/// 理念.
	/// </summary>
	private E_GUILD_POLICY m_ePolicy		= E_GUILD_POLICY.CHILL;

	/*
	 * ==================================================
	 * 標準
	 * ==================================================
	 */
	
	/// <summary>
	/// ウィンドウ作成.
	/// </summary>
	public GVWndGuildCreate() : base()
	{
	}
	
	
	/// <summary>
	/// 継承禁止.
	/// </summary>
	public void Start ()
	{
		base.Start();
	}
	
	/// <summary>
	/// 継承禁止 .
	/// </summary>
	public void Update ()
	{
		base.Update();
	}
	
	/// <summary>
	/// 生成
	/// </summary>
	public override void OnCreate()
	{
		//-------------------------------------.
		//	Parameterの獲得
		//-------------------------------------.		
		E_INPUT eInput = (E_INPUT)m_infoInit.PARAM;
		
		//-------------------------------------.
		//	Create Button
		//-------------------------------------.		
		string text = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION);
		// The controls for each mode are built first. The caption starts as the generic decision
		// message, and only CREATE, DESSOLVE and LEAVE replace it. A PARAM outside the enum builds
		// no controls and keeps the generic caption.
		switch( eInput ) {
		case E_INPUT.CREATE:
			MakeForCreate();
			text = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_CREATE);
			break;
			
		case E_INPUT.CHANGE_NAME:
			MakeForChangeName();
			break;
			
		case E_INPUT.CHANGE_POLICY:
			MakeForChangePolicy();
			break;
			
		case E_INPUT.DESSOLVE:
			MakeForDessolve(eInput);
			text = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MENU_DISSOLVE);
			break;
			
		case E_INPUT.LEAVE:
			MakeForDessolve(eInput);
			text = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MENU_WITHDRAW);
			break;
		}
		
		// For example, CREATE gives 446 by 275 and LEAVE gives 446 by 350; CHANGE_NAME and
		// CHANGE_POLICY also build their own centered titles from CalcWidth.
		int w = CalcWidth(eInput);
		int h = CalcHeight(eInput);
		
		//-------------------------------------.
		//	決定ボタン
		//-------------------------------------.
		//	ネーミング：汎用ボタン
		//-------------------------------------.				
		int btn_w = 165;
		int btn_h = 48;
		// The button is centered horizontally using integer halves: for w 446, x = 223 - 82 = 141.
		// The y value h - 48 - MY leaves MY between the button's bottom edge and the window's
		// bottom.
		InfoWnd iwBtn = new InfoWnd(
			ID_BTN_SUBMIT,
			w/2 - btn_w/2,
			h - btn_h - MY,
			btn_w,
			btn_h,
			this) {
			PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, text )
		};
		GVWndComBtn.CreateFunc(iwBtn);
		
		
		
		//-------------------------------------.
		//	閉じるボタン
		//-------------------------------------.				
		const int SIZE_BUTTON_W = 57;
		const int SIZE_BUTTON_H = 60;
		
		const int LOCAL_TOPRIGHT_X = 21;	// システム全体など, 規定された座標からのオフセット.
		
		// Negative half-sizes with integer division: 57/2 gives -28 and 60/2 gives -30.
		int midX = 0 - SIZE_BUTTON_W/2;
		int midY = 0 - SIZE_BUTTON_H/2;

		//-------------------------------------
		//	窓生成.
		//-------------------------------------
		//	ボタンを配置する		
		IWBtnBtnR Btn_Close = new IWBtnBtnR(
						ID_BTN_CLOSE,
						LOCAL_TOPRIGHT_X,
						midX, midY, SIZE_BUTTON_W, SIZE_BUTTON_H,
						this
		);
		MgrWnd.CreateBtn(Btn_Close);
		
		
		//-------------------------------------.
		RegCommand(ID_BTN_SUBMIT,		new WndBase.CmdTable(FUNC_BTN_SUBMIT)		);
		RegCommand(ID_BTN_CLOSE,		new WndBase.CmdTable(FUNC_BTN_CLOSE)		);
		
		//-------------------------------------.
		base.OnCreate();
	}
	
	
	/*
	 * ==================================================
	 * MyFunc
	 * ==================================================
	 */	
	/// <summary>
	/// 理念、取り出し.
	/// </summary>
	public E_GUILD_POLICY GetPolicy()
	{
		// Returns the last value chosen in the combo; before any change this is CHILL, or in
		// CHANGE_POLICY mode the guild's current policy copied in MakeForChangePolicy.
		return m_ePolicy;
	}
	
	/// <summary>
	/// ギルド名前取り出し.
	/// </summary>
	public string GetGuildName()
	{
		// The control is looked up by ID on every call. CHANGE_POLICY builds no edit, so in that
		// mode this returns an empty string.
		ChildEdit iw_Name	= MgrWnd.Find<ChildEdit>( ID_CHILD_EDIT );
		if ( iw_Name == null ) {
			return string.Empty;
		}
		return iw_Name.GetText();
	}
	
	/// <summary>
	/// 横幅計算.
	/// </summary>
	public static int CalcWidth(E_INPUT eInput)
	{
		// Every mode except CHANGE_POLICY gets 308 + 100 + 38 = 446. CHANGE_POLICY and any
		// unlisted value fall through to 563 - 152 = 411.
		switch( eInput ) {
		case E_INPUT.CREATE:
		case E_INPUT.CHANGE_NAME:
		case E_INPUT.DESSOLVE:
		case E_INPUT.LEAVE:
			return 308 + 100 + 38;
			
		default:
			break;
		}
		
		return 563-152;
	}
	
	/// <summary>
	/// 高さ計算.
	/// </summary>
	public static int CalcHeight(E_INPUT eInput)
	{
		// Only DESSOLVE and LEAVE get the taller 350, which holds their alert label at y 110;
		// every other value gets 275.
		switch( eInput ) {
		case E_INPUT.DESSOLVE:
		case E_INPUT.LEAVE:
			return 350;
			
		default:
			break;
		}
		
		return 275;
	}

	/// <summary>
	/// 更新の必要性があるか.
	/// </summary>
	public bool IsNeedUpdate()
	{
		bool bRet = false;
		
		//-------------------------------------.
		//	Parameterの獲得
		//-------------------------------------.		
		E_INPUT eInput = (E_INPUT)m_infoInit.PARAM;
		// Only the two change modes can report a difference; CREATE, DESSOLVE, LEAVE and unlisted
		// values return false.
		switch( eInput ) {
		case E_INPUT.CHANGE_NAME:
			// string.Compare is culture-aware and case-sensitive, so renaming "Abc" to "abc"
			// counts as a change. Because MakeForChangeName prefills the edit with the current
			// name, this stays false until the text is edited.
			int val = string.Compare( MgrGVPlayer.GUILD.NAME, GetGuildName() );
			bRet = (val == 0) ? false : true;
			break;
			
		case E_INPUT.CHANGE_POLICY:
			// MakeForChangePolicy seeds m_ePolicy from the guild, so picking the same policy
			// again, or none at all, returns false.
			bRet = (MgrGVPlayer.GUILD.POLICY == m_ePolicy) ? false : true;
			break;
		}
		
		return bRet;
	}
	
	/*
	 * ==================================================
	 * 内部で使う
	 * ==================================================
	 */
	/// <summary>
	/// 項目生成
	/// 生成.
	/// </summary>
	protected void MakeForCreate()
	{
		// Both labels use a RIGHT pivot and are anchored at x 139, while the combo and edit start
		// 12 further right at 151. The combo sits at y 78, 10 above the first label's 88, and the
		// edit is 47 lower at y 125.
		const int LABEL_Y_TITLE		= 21;
		const int LABEL_X_TITLE		= 26;
		//-------------------------------------.
		const int LABEL_X_NAME		= 139;
		const int LABEL_Y_NAME		= 88;
		//-------------------------------------.
		//	項目1
		//-------------------------------------.	
		const int LABEL_Y_ITEM2		= 136;
		const int COMBO_X_ITEM1		= LABEL_X_NAME +12;
		const int COMBO_Y_ITEM1		= LABEL_Y_NAME -10;
		//-------------------------------------.
		//	項目2
		//-------------------------------------.	
		const int EDIT_X_ITEM2		= 230;
		const int EDIT_H_ITEM2		= 44;
		const int EDIT_Y_ITEM2		= COMBO_Y_ITEM1 +47;

		//-------------------------------------.
		//	タイトル
		//-------------------------------------.
		InfoWndLbl iwLbl_Title = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_CREATE_DIALOG_TITLE),
			DefsCol.UI,
			LABEL_X_TITLE,
			LABEL_Y_TITLE,
			MgrSystem.FS_W20,
			this
		);
		MgrWnd.CreateLbl(iwLbl_Title);

		//-------------------------------------.
		//	項目1
		//-------------------------------------.		
		InfoWndLbl iwLbl_ITEM1 = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INFO_MOTTO),
			DefsCol.UI,
			LABEL_X_NAME,
			LABEL_Y_NAME,
			MgrSystem.FS_W20,
			this,
			MgrWnd.E_INNER_PIVOT.RIGHT
		);
		MgrWnd.CreateLbl(iwLbl_ITEM1);
		
		
		//-------------------------------------.
		//	項目2
		//-------------------------------------.		
		InfoWndLbl iwLbl_ITEM2 = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_SEARCH_DIALOG_NAME),
			DefsCol.UI,
			LABEL_X_NAME,
			LABEL_Y_ITEM2,
			MgrSystem.FS_W20,
			this,
			MgrWnd.E_INNER_PIVOT.RIGHT
		);
		MgrWnd.CreateLbl(iwLbl_ITEM2);
		
		// The combo opens on CHILL, the same as the default of m_ePolicy, so GetPolicy matches the
		// shown choice even if the user never touches it.
		GVWndUtilCombo.CreateGuildPolicy(
			ID_COMBO_POLICY,
			COMBO_X_ITEM1,
			COMBO_Y_ITEM1,
			this,
			E_GUILD_POLICY.CHILL,
			false
		);
		
		
		//-------------------------------------.
		//	ギルド名入力.
		//-------------------------------------.	
		InfoWnd iw_Search = new InfoWnd(
			ID_CHILD_EDIT,
			COMBO_X_ITEM1,
			EDIT_Y_ITEM2,
			EDIT_X_ITEM2,
			EDIT_H_ITEM2,
			this) {
				PARAM = new ChildParamEdit(
					MgrSystem.FS_W20,
					string.Empty,
					6,
					-2
				)
		};
		
		// The edit is created under ID_CHILD_EDIT so that GetGuildName can find it later;
		// MakeForChangeName and MakeForDessolve build the same control with the same length limit
		// and Name validator.
		ChildEdit iwChAlign_Name = MgrWnd.CreateEdit( iw_Search );
		iwChAlign_Name.SetMaxChars(Util.MAX_NAME_LENGTH);
		iwChAlign_Name.SetValidator(UIInputValidator.Validation.Name);

		//-------------------------------------.
		RegCommand(ID_COMBO_POLICY, new WndBase.CmdTable(FUNC_COMBO_POLICY)	);
	}

	/// <summary>
	/// 項目生成
	/// 名前変更.
	/// </summary>
	protected void MakeForChangeName()
	{
		// The title is centered on the window width (446 / 2 = 223) through the CENTER_LR_LBL
		// pivot, and the edit sits at x 151, y 94, which is 10 above the label's y 104.
		const int LABEL_Y_TITLE		= 43;
		//-------------------------------------.
		const int LABEL_X_NAME		= 139;
		const int LABEL_Y_NAME		= 104;
		//-------------------------------------.

		const int EDIT_X_ITEM2		= 230;
		const int EDIT_H_ITEM2		= 44;
		const int COMBO_X_ITEM1		= LABEL_X_NAME +12;
		const int EDIT_Y_ITEM2		= LABEL_Y_NAME-10;

		//-------------------------------------.
		//	タイトル
		//-------------------------------------.
		E_INPUT eInput = (E_INPUT)m_infoInit.PARAM;
		int w = CalcWidth(eInput);
		InfoWndLbl iwLbl_Title = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MENU_CHANGE_NAME),
			DefsCol.UI,
			w/2,
			LABEL_Y_TITLE,
			MgrSystem.FS_W20,
			this,
			MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL
		);
		MgrWnd.CreateLbl(iwLbl_Title);

		//-------------------------------------.
		//	項目2
		//-------------------------------------.		
		InfoWndLbl iwLbl_ITEM2 = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_SEARCH_DIALOG_NAME),
			DefsCol.UI,
			LABEL_X_NAME,
			LABEL_Y_NAME,
			MgrSystem.FS_W20,
			this,
			MgrWnd.E_INNER_PIVOT.RIGHT
		);
		MgrWnd.CreateLbl(iwLbl_ITEM2);
		
		
		//-------------------------------------.
		//	ギルド名入力.
		//-------------------------------------.	
		InfoWnd iw_Search = new InfoWnd(
			ID_CHILD_EDIT,
			COMBO_X_ITEM1,
			EDIT_Y_ITEM2,
			EDIT_X_ITEM2,
			EDIT_H_ITEM2,
			this) {
				PARAM = new ChildParamEdit(
					MgrSystem.FS_W20,
					string.Empty,
					6,
					-2
				)
		};
		
		ChildEdit iwChAlign_Name = MgrWnd.CreateEdit( iw_Search );
		iwChAlign_Name.SetMaxChars(Util.MAX_NAME_LENGTH);
		iwChAlign_Name.SetValidator(UIInputValidator.Validation.Name);
		// Starting from the current guild name is what lets IsNeedUpdate tell whether the user
		// renamed anything.
		iwChAlign_Name.SetText(MgrGVPlayer.GUILD.NAME);
	}

	/// <summary>
	/// 項目生成
	/// 理念変更.
	/// </summary>
	protected void MakeForChangePolicy()
	{
		// This mode has no edit control, so GetGuildName returns empty here and FUNC_BTN_SUBMIT
		// skips the name check for it. The title is centered at 411 / 2 = 205.
		const int LABEL_Y_TITLE		= 43;
		//-------------------------------------.
		int COMBO_X_ID1		= 90;
		const int COMBO_Y_ID1		= 104;
		//-------------------------------------.

		//-------------------------------------.
		//	タイトル
		//-------------------------------------.
		E_INPUT eInput = (E_INPUT)m_infoInit.PARAM;
		int w = CalcWidth(eInput);
		InfoWndLbl iwLbl_Title = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_SELECT),
			DefsCol.UI,
			w/2,
			LABEL_Y_TITLE,
			MgrSystem.FS_W20,
			this,
			MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL
		);
		MgrWnd.CreateLbl(iwLbl_Title);
		
		// This must run before the combo is created, so that the combo opens on the guild's
		// current policy and m_ePolicy starts equal to it.
		m_ePolicy = MgrGVPlayer.GUILD.POLICY;
		GVWndUtilCombo.CreateGuildPolicy(
			ID_COMBO_POLICY,
			COMBO_X_ID1,
			COMBO_Y_ID1,
			this,
			m_ePolicy,
			false
		);

		//-------------------------------------.
		RegCommand(ID_COMBO_POLICY, new WndBase.CmdTable(FUNC_COMBO_POLICY)	);
	}

	/// <summary>
	/// 項目生成
	/// 解散、脱退.
	/// </summary>
	protected void MakeForDessolve(E_INPUT eInput)
	{
		// The name label sits at y 64 and the empty edit at y 54, starting at x 151. The
		// smaller-font alert is centered at x 223, y 110, which is why CalcHeight gives these
		// modes 350.
		const int LABEL_Y_TITLE		= 21;
		const int LABEL_X_TITLE		= 26;
		//-------------------------------------.
		const int LABEL_X_NAME		= 139;
		const int LABEL_Y_NAME		= 64;
		//-------------------------------------.
		//	項目2
		//-------------------------------------.	
		const int EDIT_X_ITEM2		= 230;
		const int EDIT_H_ITEM2		= 44;
		const int COMBO_X_ITEM1		= LABEL_X_NAME +12;
		const int EDIT_Y_ITEM2		= LABEL_Y_NAME -10;
		//-------------------------------------.
		//	アラートボーダー.
		//-------------------------------------.	
		const int BORDER_Y			= 110;

		//-------------------------------------.
		//	ラベル
		//-------------------------------------.
		int w	= CalcWidth(eInput);
		int cx	= w / 2;
		// The dissolve texts are the defaults; LEAVE swaps in the withdraw title and alert, and
		// reloads the name label from the same message key.
		string title	= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MENU_DISSOLVE);
		string labelN	= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_SEARCH_DIALOG_NAME);
		string alert	= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_ORG_DISSOLVE_YN);
		if ( eInput == E_INPUT.LEAVE ) {
			title	= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MENU_WITHDRAW);
			labelN	= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_SEARCH_DIALOG_NAME);
			alert	= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_ORG_WITHDRAW_YN);
		}
		//-------------------------------------.
		//	タイトル
		//-------------------------------------.
		InfoWndLbl iwLbl_Title = new InfoWndLbl(
			title,
			DefsCol.UI,
			LABEL_X_TITLE,
			LABEL_Y_TITLE,
			MgrSystem.FS_W20,
			this
		);
		MgrWnd.CreateLbl(iwLbl_Title);

		//-------------------------------------.
		//	項目2
		//-------------------------------------.		
		InfoWndLbl iwLbl_ITEM2 = new InfoWndLbl(
			labelN,
			DefsCol.UI,
			LABEL_X_NAME,
			LABEL_Y_NAME,
			MgrSystem.FS_W20,
			this,
			MgrWnd.E_INNER_PIVOT.RIGHT
		);
		MgrWnd.CreateLbl(iwLbl_ITEM2);

		//-------------------------------------.
		//	注意ラベル
		//-------------------------------------.		
		InfoWndLbl iwLbl_alert = new InfoWndLbl(
			alert,
			DefsCol.UI,
			cx,
			BORDER_Y,
			MgrSystem.FS_W16,
			this,
			MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL
		);
		MgrWnd.CreateLbl(iwLbl_alert);
		
		
		//-------------------------------------.
		//	ギルド名入力.
		//-------------------------------------.	
		InfoWnd iw_Search = new InfoWnd(
			ID_CHILD_EDIT,
			COMBO_X_ITEM1,
			EDIT_Y_ITEM2,
			EDIT_X_ITEM2,
			EDIT_H_ITEM2,
			this) {
				PARAM = new ChildParamEdit(
					MgrSystem.FS_W20,
					string.Empty,
					6,
					-2
				)
		};
		
		// The edit starts empty, and FUNC_BTN_SUBMIT posts SUBMIT only after a non-blank name is
		// typed.
		ChildEdit iwChAlign_Name = MgrWnd.CreateEdit( iw_Search );
		iwChAlign_Name.SetMaxChars(Util.MAX_NAME_LENGTH);
		iwChAlign_Name.SetValidator(UIInputValidator.Validation.Name);
	}
	

	/*
	 * ==================================================
	 * 入力
	 * コモン
	 * ==================================================
	 */
	/// <summary>
	/// Select ComboBox.
	/// </summary>
	protected bool FUNC_COMBO_POLICY(int _type, object _param)
	{
		// Only COMBO_CHANGE is handled. The parameter's text must parse as an integer, since
		// int.Parse throws otherwise, and a value of 2 is stored as (E_GUILD_POLICY)2. Any other
		// command type returns false.
		switch( _type ) {
		case (int)E_COMMAND_TYPE.COMBO_CHANGE:
		{
			int eVal = int.Parse(_param.ToString());
			m_ePolicy = (E_GUILD_POLICY)eVal;
			return true;
		}
		}
		return false;
	}


	/// <summary>
	/// 生成ボタン
	/// 汎用確認ボタン.
	/// </summary>
	protected bool FUNC_BTN_SUBMIT(int _type, object _param)
	{
		// Only a COMMAND click is handled here; other command types fall through and return false.
		switch(_type) {
		case (int)E_COMMAND_TYPE.COMMAND:
		{
			E_INPUT eInput = (E_INPUT)m_infoInit.PARAM;

			//-------------------------------------.
			//	 ギルド作成.
			//-------------------------------------.
			if ( eInput == E_INPUT.CREATE ) {
				// A blank or whitespace-only name shows a confirm-only message whose callbacks do
				// nothing, and returns without submitting.
				if ( IsValidGuildName() == false ) {
					string name		= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_CREATE_ERROR_NONAME);
					WndParamYesNo paramErr	= new WndParamYesNo(
						WndParamYesNo.E_TYPE.CONFIRM_MES,
						name,
						DefsCol.UI);
					GVWndYesNo.Create(
						paramErr, 
						CB_GUILD_ERR, CB_GUILD_ERR,
						false,
						true
					);
					return true;
				}
				
				//-------------------------------------.
				//	決定ボタン、Msg出現.
				//-------------------------------------.
				string alert		= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_CREATE_DIALOG_YN);
				WndParamYesNo param	= new WndParamYesNo(
					WndParamYesNo.E_TYPE.YN_MES,
					alert,
					DefsCol.UI);
				// SUBMIT is posted later, only by CB_GUILD_YES when the user answers yes; the
				// other answer goes to CB_GUILD_ERR.
				GVWndYesNo.Create(
					param, 
					CB_GUILD_YES, CB_GUILD_ERR,
					false,
					true
				);
				return true;
			}
			
			//-------------------------------------.
			//	一般確認.
			//-------------------------------------.
			if ( eInput != E_INPUT.CHANGE_POLICY ) {
				if ( IsValidGuildName() == false ) {
					return true;
				}
			}
			
			PostCommand(ID, (int)E_COM.SUBMIT, null );
			
			return true;
		}
		}
		return false;
	}
	/// <summary>
	/// Does nothing; it serves as both callbacks of the blank-name dialog and as the negative
	/// answer of the create confirmation, so those answers start no action here.
	/// </summary>
	protected void CB_GUILD_ERR(object _param){}
	protected void CB_GUILD_YES(object _param)
	{
		PostCommand(ID, (int)E_COM.SUBMIT, null );
	}


	/// <summary>
	/// 閉じるボタン.
	/// </summary>
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		switch(_type) {
		case (int)E_COMMAND_TYPE.COMMAND:
			// This only posts CLOSE under this window's ID; nothing is destroyed in this method.
			PostCommand(ID, (int)E_COM.CLOSE, null );
			return true;
		}
		return false;
	}
	
	
	/*
	 * ==================================================
	 * Internal Use.
	 * ==================================================
	 */
	/// <summary>
	/// ギルド名前有効かどうか.
	/// </summary>
	protected bool IsValidGuildName()
	{
		// The name is trimmed first, so "   " becomes "" and returns false, while "ab " passes.
		// Only blankness is checked here; length and characters are limited by the edit control's
		// settings.
		string nameStr = GetGuildName();
		nameStr = nameStr.Trim();
		
		// Null or Empty.
		if ( string.IsNullOrEmpty(nameStr) ) {
			return false;
		}
		
		return true;
	}
}

/*
 * Shows a small modal popup whose layout is chosen from the GVCPPresentBoxPopup flags: a message
 * with one button, or a message with confirm and cancel buttons, optionally with a checkbox or a
 * second line. OnCreate builds one of the four layouts, registers the checkbox, confirm and cancel
 * handlers, and only then calls base.OnCreate. Confirm and cancel post COM_CONFIRM or COM_CANCEL
 * to the owner and close the modal. The checkbox handler enables or disables confirm to match the
 * check state.
 */
using UnityEngine;

public class GVChildPresentBoxPopup : ChildBase
{
	/// <summary>
	/// Codes posted to the owner by the confirm and cancel handlers.
	/// </summary>
	private const int COM_CONFIRM = 16;
	private const int COM_CANCEL = 17;

	/// <summary>
	/// Pixel positions shared by the layouts; BTN_MID_X is the centre used for the lone button in
	/// CreateConfirmOnly.
	/// </summary>
	int LINE1_X = 239;
	int LINE1_Y = 34;
	int LINE2_X = 131;
	int LINE2_Y = 145;
	int BTN1_X = 71;
	int BTN2_X = 246;
	int BTN_MID_X = 240;
	int BTN_Y = 200;	// ボタン
	int CHK_X = 88;
	int CHK_Y = 132;	// チェックボックス
	int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	int ID_BTN_CANCEL = MgrWnd.GetNewWindowID();
	int ID_CHK = MgrWnd.GetNewWindowID();

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVChildPresentBoxPopup()
	{
	}

	/// <summary>
	/// Start this instance.
	/// </summary>
	public void Start()
	{
		base.Start();
	}

	/// <summary>
	/// 更新.
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 作成完了.
	/// </summary>
	public override void OnCreate()
	{
		// The order matters: OK == false wins over the other flags, and CHECK_BOX wins over
		// CHECK_BOX_MSG. A null CHECK_BOX_MSG is not equal to string.Empty, so it also selects the
		// two-line type.
		GVCPPresentBoxPopup param = GetParam<GVCPPresentBoxPopup>();

		// パラメータによって作成を
		if (param.OK == false)
		{
			CreateConfirmOnly();
		}
		else if (param.CHECK_BOX)
		{
			CreateCheckBoxType();
		}
		else if (param.CHECK_BOX_MSG != string.Empty)
		{
			CreateCheckBoxAndMsgType();
		}
		else
		{
			CreateNomalType();
		}
		
		// All three commands are registered for every layout, including those that build no
		// checkbox.
		RegCommand(ID_CHK, new CmdTable(FUNC_CHK));
		RegCommand(ID_BTN_CONFIRM, new CmdTable(FUNC_BTN_CONFIRM));
		RegCommand(ID_BTN_CANCEL, new CmdTable(FUNC_BTN_CANCEL));
		
		base.OnCreate();
	}

	// 基準サイズの取得.
	public static int CalcWidth()
	{
		return 480;
	}
	public static int CalcHeight()
	{
		return 282;
	}

	/// <summary>
	/// [決定]押下.
	/// </summary>
	protected bool FUNC_BTN_CONFIRM( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// 選んだメッセージを為渡す.
			PostCommand( ID, COM_CONFIRM, _param );	// 決定
			MgrWnd.CloseModal( true );	// 即座に閉じます
			return true;
		}
		return false;
	}

	/// <summary>
	/// [解除]押下.
	/// </summary>
	protected bool FUNC_BTN_CANCEL( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// 選んだメッセージを為渡す.
			PostCommand( ID, COM_CANCEL, _param );	// キャンセル
			MgrWnd.CloseModal( true );	// 即座に閉じます
			return true;
		}
		return false;
	}

	/// <summary>
	/// チェック時の処理.
	/// </summary>
	protected bool FUNC_CHK( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Both windows are looked up by ID, and only CreateCheckBoxType creates ID_CHK. The
			// confirm button mirrors IS_CHECK, so unchecking disables it again.
			GVWndComBtn cbtn = MgrWnd.Find( ID_BTN_CONFIRM ) as GVWndComBtn;
			GVWndCheck chk = MgrWnd.Find( ID_CHK ) as GVWndCheck;
			// チェック状況に応じて通知
			cbtn.SetEnable( chk.IS_CHECK, true );
		}
		// Returns false in every case, including after a COMMAND has been handled.
		return false;
	}

	/// <summary>
	/// 確認のみ.
	/// </summary>
	protected void CreateConfirmOnly()
	{
		GVCPPresentBoxPopup param = GetParam<GVCPPresentBoxPopup>();
		
		// MSG
		string msg = param.MSG;
		// MSG のラベル
		GVWndTextArea.CreateFunc( new InfoWndLbl(msg, DefsCol.UI, LINE1_X, LINE1_Y, MgrSystem.FS_W16, this) {PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)} );

		int btn_width = GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_SQU);
		// The lone button is centred on x 240, for example at 170 for a width of 140. It uses
		// ID_BTN_CANCEL, so pressing it posts COM_CANCEL.
		int btn1_x = BTN_MID_X - btn_width / 2;
		// 確認
		GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_CANCEL, btn1_x, BTN_Y, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM))} );
	}

	/// <summary>
	/// チェックボックスあり(1行).
	/// </summary>
	protected void CreateCheckBoxType()
	{
		GVCPPresentBoxPopup param = GetParam<GVCPPresentBoxPopup>();
		
		string msg1 = param.MSG;
		string msg2 = param.CHECK_BOX_MSG;
		// MSG1 のラベル
		GVWndTextArea.CreateFunc( new InfoWndLbl(msg1, DefsCol.UI, LINE1_X, LINE1_Y, MgrSystem.FS_W16, this) {PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)} );
		// MSG2 のラベル
		GVWndTextArea.CreateFunc( new InfoWndLbl(msg2, DefsCol.UI, LINE2_X, LINE2_Y, MgrSystem.FS_W16, this) {PARAM = new GVWPTextArea(16, -20)} );

		// チェックボックス
		InfoWnd iw_chk = new InfoWnd(ID_CHK, CHK_X, CHK_Y, 32, 32, this);
		GVWndCheck.CreateFunc( iw_chk );
		// 決定
		InfoWnd iw_btnC = new InfoWnd(ID_BTN_CONFIRM, BTN1_X, BTN_Y, 0, 0, this);
		iw_btnC.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_BUTTON_003));
		GVWndComBtn btnC = GVWndComBtn.CreateFunc( iw_btnC );
		// Confirm starts disabled, and only FUNC_CHK can enable it after the box is checked.
		btnC.SetEnable( false /* チェックしないと押せない！*/, true );
		// 解除
		GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_CANCEL, BTN2_X, BTN_Y, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_BREAK_OFF))} );
	}

	/// <summary>
	/// チェックボックスあり(2行)
	/// </summary>
	protected void CreateCheckBoxAndMsgType()
	{
		GVCPPresentBoxPopup param = GetParam<GVCPPresentBoxPopup>();
		
		string msg1 = param.MSG;
		string msg2 = param.CHECK_BOX_MSG;
		// MSG1 のラベル
		GVWndTextArea.CreateFunc( new InfoWndLbl(msg1, DefsCol.UI, LINE1_X, LINE1_Y, MgrSystem.FS_W16, this) {PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)} );
		// MSG2 のラベル
		GVWndTextArea.CreateFunc( new InfoWndLbl(msg2, DefsCol.UI, LINE1_X, LINE2_Y, MgrSystem.FS_W16, this) {PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)} );
		
		// 決定
		GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_CONFIRM, BTN1_X, BTN_Y, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_BUTTON_003))} );
		// 解除
		GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_CANCEL, BTN2_X, BTN_Y, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_BREAK_OFF))} );
	}

	/// <summary>
	/// 何気ないポップアップ.
	/// </summary>
	protected void CreateNomalType()
	{
		GVCPPresentBoxPopup param = GetParam<GVCPPresentBoxPopup>();
		
		// MSG
		string msg = param.MSG;
		// During the character-bring tutorial, the caller's message is replaced by a fixed system
		// message.
		if (TBL_TUTORIAL.IsCharaBringTutorial())
		{
			msg = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TUTOTRAIN_COST);
		}
		// MSG のラベル
		GVWndTextArea.CreateFunc( new InfoWndLbl(msg, DefsCol.UI, LINE1_X, LINE1_Y, MgrSystem.FS_W16, this) {PARAM = new GVWPTextArea(21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)} );

		// 決定
		GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_CONFIRM, BTN1_X, BTN_Y, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_BUTTON_003))} );
		// 解除
		GVWndComBtn.CreateFunc( new InfoWnd(ID_BTN_CANCEL, BTN2_X, BTN_Y, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_BREAK_OFF))} );
	}
}

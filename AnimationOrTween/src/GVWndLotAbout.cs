/*
 * Builds a modal information window whose title and explanation text depend on a kind value taken
 * from the window parameter. OnCreate copies the kind and lot ID from that parameter, then
 * MakeParts picks one of three layouts: a single title with one text area, that layout plus an
 * extra text for blueprint lots, or a two-section layout with a second title and text. Every text
 * lookup reads the stored kind, so m_eKind must be set before any layout method runs.
 * CalcHeight(E_KIND) supplies the matching window height, and the close button's command closes
 * the modal on release.
 */
using UnityEngine;

public class GVWndLotAbout : WndBase
{
	/// <summary>
	/// TEXT_X and the TEXT_n_Y values are used only by the ticket layout; the standard and jewel
	/// layouts place their text at the literals 79, 54.
	/// </summary>
	private const int TEXT_X = 47;
	private const int TITLE_X = 439;
	private const int TITLE_1_Y = 	35;
	private const int TEXT_1_Y = 	70;
	private const int TITLE_2_Y = 	217;
	private const int TEXT_2_Y = 	252;
	/// <summary>
	/// Passed as the first GVWPTextArea argument for every text area in this window.
	/// </summary>
	private const int STR_LENGTH = 36;
	/// <summary>
	/// The PARTS_ values replace TITLE_2_Y and TEXT_2_Y for TICKET_PARTS, moving the whole second
	/// section up by 40 (217 to 177, 252 to 212).
	/// </summary>
	private const int PARTS_TITLE_2_Y = 	177;
	private const int PARTS_TEXT_2_Y = 	212;

	public enum E_KIND
	{
		INVALID					,
		POINT_SCOUT				,
		TICKET_SCOUT			,
		TICKET_SCOUT_SILVER		,
		JEWEL_SCOUT				,
		TICKET_PARTS			,
		TICKET_PARTS_SILVER		,
		JEWEL_PARTS				,
		MATERIAL_PARTS			,
		CHARGE_SCOUT			,
		PRIVILEGE_SCOUT			,
	}

	/// <summary>
	/// Set in OnCreate before MakeParts, and read afterwards by GetTitle, GetTitle2, GetExp1,
	/// GetExp2 and MakePartsTicket.
	/// </summary>
	private		E_KIND			m_eKind;
	/// <summary>
	/// Only MakeJewelParts reads it, to ask the campaign list whether the extra blueprint text
	/// applies.
	/// </summary>
	private		int				m_nLotID = 0;
	/// <summary>
	/// The field initializer runs per instance, so each window gets its own fresh ID; RegCommand
	/// ties it to FUNC_BTN_CLOSE.
	/// </summary>
	private		int				ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	//==============================================
	//コンストラクタ
	//==============================================
	public GVWndLotAbout()
	{
		//ダイアログの属性を指定する必要はありません。
	}


	//==============================================
	//初期化
	//==============================================
	void Start () {
		base.Start();
	}

	//==============================================
	// 毎フレームの更新
	//==============================================
	void Update () {
		base.Update();
	}

	//==============================================
	// ウィンドウが生成されたとき
	//==============================================
	public override void OnCreate()
	{
		// Both the kind and the lot ID come from this one parameter object; GetExp1 fetches it
		// again for CHARGE_SCOUT.
		GVWPLotAbout param = GetParam<GVWPLotAbout>();
		m_eKind = param.KIND;
		m_nLotID = param.LOT_ID;

		//パーツ作成
		MakeParts(m_eKind);

		//コマンド設定
		RegCommand(ID_BTN_CLOSE, new WndBase.CmdTable(FUNC_BTN_CLOSE));
		// Called only after the parts are built and the close command is registered.
		base.OnCreate();
	}

	//==============================================
	// ウィンドウ幅の計算
	//==============================================
	public static int CalcWidth()
	{
		return 881;
	}

	//==============================================
	// ウィンドウ高さの計算
	//==============================================
	public static int CalcHeight()
	{
		return 280;
	}

	/// <summary>
	/// Worked heights: the base is 280, the two ticket kinds get 480, JEWEL_PARTS gets 380 and
	/// CHARGE_SCOUT gets 460. INVALID or any unlisted kind logs an error and returns 0.
	/// </summary>
	public static int CalcHeight(E_KIND eKind)
	{
		switch(eKind)
		{
		case E_KIND.POINT_SCOUT			:	return CalcHeight();
		case E_KIND.TICKET_SCOUT		:	return CalcHeight() + 200;
		case E_KIND.TICKET_SCOUT_SILVER	:	return CalcHeight();
		case E_KIND.JEWEL_SCOUT			:	return CalcHeight();
		case E_KIND.TICKET_PARTS		:	return CalcHeight() + 200;
		case E_KIND.TICKET_PARTS_SILVER	:	return CalcHeight();
		case E_KIND.JEWEL_PARTS			:	return CalcHeight() + 100;
		case E_KIND.MATERIAL_PARTS		:	return CalcHeight();
		case E_KIND.CHARGE_SCOUT		:	return CalcHeight() + 180;
		case E_KIND.PRIVILEGE_SCOUT		:	return CalcHeight();
		default:
			Debug.LogError("Add case ...");	break;
		}
		return 0;
	}

	/// <summary>
	/// Several kinds share one message key. INVALID falls to the default branch and returns an
	/// empty string without logging.
	/// </summary>
	protected string GetTitle()
	{
		switch(m_eKind)
		{
		case E_KIND.POINT_SCOUT			:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_LINK_003 );
		case E_KIND.TICKET_SCOUT		:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_LINK_004 );
		case E_KIND.TICKET_SCOUT_SILVER	:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_LINK_004 );
		case E_KIND.JEWEL_SCOUT			:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_WARNING_003 );
		case E_KIND.CHARGE_SCOUT		:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_WARNING_003 );
		case E_KIND.TICKET_PARTS		:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_003 );
		case E_KIND.TICKET_PARTS_SILVER	:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_003 );
		case E_KIND.JEWEL_PARTS			:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_WARNING_003 );
		case E_KIND.MATERIAL_PARTS		:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_004 );
		case E_KIND.PRIVILEGE_SCOUT		:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_WARNING_003 );
		default:
			break;
		}
		return string.Empty;
	}

	/// <summary>
	/// Only the two ticket kinds have a second title; any other kind logs an error and yields an
	/// empty string. MakePartsTicket is its only caller.
	/// </summary>
	protected string GetTitle2()
	{
		switch(m_eKind)
		{
		case E_KIND.TICKET_SCOUT:
		case E_KIND.TICKET_PARTS:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_WARNING_003 );

		default:
			Debug.LogError("Add case ... : " + m_eKind); break;
		}
		return string.Empty;
	}

	protected string GetExp1()
	{
		switch(m_eKind)
		{
		case E_KIND.POINT_SCOUT				:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_NORMALEXPL );
		case E_KIND.TICKET_SCOUT			:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_TICKETEXPL );
		case E_KIND.TICKET_SCOUT_SILVER		:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_TICKETEXPL );			
		case E_KIND.JEWEL_SCOUT				:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_WARNING_004_P1 );
		// The extra line is built from a second message formatted with MAX_RARITY from the window
		// parameter and joined to the first with a newline.
		case E_KIND.CHARGE_SCOUT			:
			GVWPLotAbout param = GetParam<GVWPLotAbout>();
			string msg = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_WARNING_004_P1 ) + "\n" + MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CHARGESCOUT_ADD_WARNING,param.MAX_RARITY );
			return msg;
		case E_KIND.TICKET_PARTS			:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_WARNING_008 );
		case E_KIND.TICKET_PARTS_SILVER		:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_WARNING_008 );
		case E_KIND.JEWEL_PARTS				:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_WARNING_007_P1 );
		case E_KIND.MATERIAL_PARTS			:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_WARNING_009 );
		case E_KIND.PRIVILEGE_SCOUT			:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_URBOXSCOUT_5 );
		default:
			break;
		}
		return string.Empty;
	}

	/// <summary>
	/// Like GetTitle2, only the ticket kinds have a second explanation; other kinds log and return
	/// an empty string.
	/// </summary>
	protected string GetExp2()
	{
		switch(m_eKind)
		{
		case E_KIND.TICKET_SCOUT			:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_WARNING_004_P3 );
		case E_KIND.TICKET_PARTS			:	return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_WARNING_007_P1 );
		default:
			Debug.LogError("Add case ... : " + m_eKind);	break;
		}
		return string.Empty;
	}


	/// <summary>
	/// Every kind except INVALID maps to exactly one layout builder; the two ticket kinds need
	/// GetTitle2 and GetExp2, which only they support.
	/// </summary>
	protected void MakeParts(E_KIND eKind)
	{
		switch(eKind)
		{
		case E_KIND.POINT_SCOUT				:	
		case E_KIND.TICKET_SCOUT_SILVER		:	
		case E_KIND.JEWEL_SCOUT				:	
		case E_KIND.TICKET_PARTS_SILVER		:	
		case E_KIND.MATERIAL_PARTS			:	
		case E_KIND.CHARGE_SCOUT			:	
		case E_KIND.PRIVILEGE_SCOUT			:	MakePartsStandard();break;

		case E_KIND.JEWEL_PARTS				:	MakeJewelParts();break;

		case E_KIND.TICKET_SCOUT			:	
		case E_KIND.TICKET_PARTS			:	MakePartsTicket();break;

		default:
			Debug.LogError("Add case ... : " + m_eKind);		break;
		}
	}

	protected void MakePartsStandard()
	{
		// タイトル
		string strTitle = GetTitle();
		InfoWndLbl infoLbl = new InfoWndLbl(strTitle, DefsCol.UI, TITLE_X, 19, MgrSystem.FS_W18, this,MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(infoLbl);

		// テキスト
		string strExp1 = GetExp1();
		// The object initializer sets PARAM the same way MakeJewelParts does with an explicit
		// assignment.
		GVWndTextArea.CreateFunc(new InfoWndLbl(strExp1, DefsCol.UI, 79, 54, MgrSystem.FS_W16, this){ PARAM = new GVWPTextArea(STR_LENGTH,-20) });


		int w = 57;
		int h = 60;
		// Offsets the 57×60 button by half its size: 57 / 2 is 28 in integer division, so x = -28
		// and y = -30.
		int x = 0 - ((w) / 2);
		int y = 0 - ((h) / 2);

		// 閉じるボタン
		IWBtnBtnR btn = new IWBtnBtnR(this.ID_BTN_CLOSE, 21, x, y, w, h, this);
		MgrWnd.CreateBtn(btn);
	}

	protected void MakeJewelParts()
	{
		// タイトル
		string strTitle = GetTitle();
		InfoWndLbl infoLbl = new InfoWndLbl(strTitle, DefsCol.UI, TITLE_X, 19, MgrSystem.FS_W18, this,MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(infoLbl);

		// テキスト
		string strExp1 = GetExp1();
		InfoWndLbl infoExp1 = new InfoWndLbl(strExp1, DefsCol.UI, 79, 54, MgrSystem.FS_W16, this);
		GVWPTextArea parm = new GVWPTextArea(STR_LENGTH,-20);
		infoExp1.PARAM = parm;
		GVWndTextArea.CreateFunc(infoExp1);

		// 必要ブループリント情報
		int POS_Y_SPACE = 293;
		// The extra text appears only when the campaign list reports this lot ID as a blueprint
		// lot.
		if( MgrGVPlayer.CAMPAIGN_LIST.IsBlueprintLot( m_nLotID ) )
		{
			string strExp3 = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_WARNING_007_P3 );
			InfoWndLbl infoExp3 = new InfoWndLbl(strExp3, DefsCol.UI, 79, POS_Y_SPACE, MgrSystem.FS_W16, this);
			// The same GVWPTextArea instance is handed to both text areas in this layout.
			infoExp3.PARAM = parm;
			GVWndTextArea.CreateFunc(infoExp3);
		}

		int w = 57;
		int h = 60;
		int x = 0 - ((w) / 2);
		int y = 0 - ((h) / 2);

		// 閉じるボタン
		IWBtnBtnR btn = new IWBtnBtnR(this.ID_BTN_CLOSE, 21, x, y, w, h, this);
		MgrWnd.CreateBtn(btn);
	}

	protected void MakePartsTicket()
	{
		// タイトル
		string strTitle = GetTitle();
		InfoWndLbl infoLbl = new InfoWndLbl(strTitle, DefsCol.UI, TITLE_X, TITLE_1_Y, MgrSystem.FS_W18, this,MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(infoLbl);

		// Starts from the scout position and switches to the parts position only for TICKET_PARTS.
		int title2Y = TITLE_2_Y;
		if( m_eKind == E_KIND.TICKET_PARTS )
		{
			title2Y = PARTS_TITLE_2_Y;
		}
		string strTitle2 = GetTitle2();
		InfoWndLbl infoLbl2 = new InfoWndLbl(strTitle2, DefsCol.UI, TITLE_X, title2Y, MgrSystem.FS_W18, this,MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		MgrWnd.CreateLbl(infoLbl2);


		// テキスト
		string strExp1 = GetExp1();
		string strExp2 = GetExp2();
		InfoWndLbl infoExp1 = new InfoWndLbl(strExp1, DefsCol.UI, TEXT_X, TEXT_1_Y, MgrSystem.FS_W16, this);
		// One GVWPTextArea instance configures both explanation areas in this layout.
		GVWPTextArea parm = new GVWPTextArea(STR_LENGTH,-20);
		infoExp1.PARAM = parm;
		GVWndTextArea.CreateFunc(infoExp1);
		int text2Y = TEXT_2_Y;
		if( m_eKind == E_KIND.TICKET_PARTS )
		{
			text2Y = PARTS_TEXT_2_Y;
		}
		// The second text area reuses parm, so both explanation blocks get the same STR_LENGTH and
		// -20 arguments.
		GVWndTextArea.CreateFunc(new InfoWndLbl(strExp2, DefsCol.UI, TEXT_X, text2Y, MgrSystem.FS_W16, this){ PARAM = parm });
		int w = 57;
		int h = 60;
		int x = 0 - ((w) / 2);
		int y = 0 - ((h) / 2);

		// 閉じるボタン
		IWBtnBtnR btn = new IWBtnBtnR(this.ID_BTN_CLOSE, 21, x, y, w, h, this);
		MgrWnd.CreateBtn(btn);
	}

	//======================================================================
	//アクションマネージャ
	//======================================================================
	//-----------------------------------------------------------------
	// 閉じるボタン
	//-----------------------------------------------------------------
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		// Only a RELEASE command closes the modal, and it returns true; any other command type
		// returns false.
		if( _type == (int)E_COMMAND_TYPE.RELEASE )
		{
			MgrWnd.CloseModal( true );
			return true;
		}
		return false;
	}
}

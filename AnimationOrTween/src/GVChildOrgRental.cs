/*
 * Shows the rental fleet slot from MgrGVPlayer.RENTAL: a ship with its attribute icon, durability
 * and crew bars, and officer faces for the AP, BP and CP slots. OnCreate builds these and lays out
 * the ship and faces through GVSelItemOrgShip.PutShipAndOfficerIcon. It then places a frameless
 * button over the ship and registers one command per slot; with no rental ship it shows only a
 * message label. The four command handlers all go through FUNC_BTN with a slot-specific command.
 * SetCursor moves a single cursor frame onto the chosen slot, finding it by the window IDs held in
 * the fields.
 */
using UnityEngine;

public class GVChildOrgRental : ChildBase
{
	//============================================================
	// ■変数：定数
	//============================================================
	public enum E_CURSOR_TGT : int
	{
		NONE,
		SHIP,
		AP,
		BP,
		CP,
	};

	/// <summary>
	/// Size of every officer slot, whether it shows a face or the blank sprite.
	/// </summary>
	const int			W_FACE					= 88;
	const int			H_FACE					= 88;	
	//============================================================
	// ■変数：メンバ
	//============================================================
	private int			ID_BTN_SHIP				= MgrWnd.GetNewWindowID();
	private int			ID_SPR_SHIP				= MgrWnd.GetNewWindowID();
	private int			ID_SPR_ATTR				= MgrWnd.GetNewWindowID();
	private int			ID_SPR_OFFICER_AP		= MgrWnd.GetNewWindowID();
	private int			ID_SPR_OFFICER_CP		= MgrWnd.GetNewWindowID();
	private int			ID_SPR_OFFICER_BP		= MgrWnd.GetNewWindowID();
	private int			ID_SPR_CURSOR			= MgrWnd.GetNewWindowID();

	//============================================================
	// ■関数：パブリック
	//============================================================
	#region アクセサ
#endregion
	#region MonoBehaiviour
	//------------------------------------------------------------
	// 初期化.
	//------------------------------------------------------------
	private void Start ( ){
		base.Start();
	}

	//------------------------------------------------------------
	// 毎フレーム毎の更新処理.
	//------------------------------------------------------------
	private void Update ( ){
		base.Update();
	}
	#endregion
	#region IWndBase Method

	//------------------------------------------------------------
	// 生成時の処理.
	//------------------------------------------------------------
	public override void OnCreate (){
		
		//船体情報
		S_INFO_SHIP	infoShip = MgrGVPlayer.RENTAL.SHIP;
		// A KIND_ID of 0 is treated as no rental ship: only the message label is made, base
		// creation still runs, and none of the slot windows or commands below are created.
		if( 0 == infoShip.KIND_ID )
		{
			string text = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_RENTAL_SHIP);
			InfoWndLblC createLbl = new InfoWndLblC(text, DefsCol.UI, 0, 0, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(createLbl);
			
			base.OnCreate();
			return;
		}
		
		//下地
		IWBtnSpr	createShip = new IWBtnSprFlex(E_SYS_BTN.RENTAL_NUM, 19, 8, this);
		WndBase		spr = MgrWnd.CreateSpr(createShip);
		
		// The icon is parented to the backing sprite just created, not to this window, so its
		// offset is relative to that sprite.
		IWIconSprC	createShipBG = new IWIconSprC(34, -2, -2, spr);
		
		MgrWnd.CreateSpr(createShipBG);
		
		IWIconSpr	createShipAttr		= new IWIconSprFlex(ID_SPR_ATTR		, (E_SYS_ICON)MgrGVPlayer.RENTAL.SHIP.GetAttrIcon(), 18, 58, this);
		
		MgrWnd.CreateSpr(createShipAttr);
		
		// The ship sprite is not created here; its description goes to PutShipAndOfficerIcon
		// below, and afterwards the window is found by ID_SPR_SHIP.
		IWShipSpr createShipSpr = new IWShipSpr(ID_SPR_SHIP, infoShip.STILL_ID, 0, 0, 80, 80, this);
		createShipSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0);


		int idAP = MgrGVPlayer.RENTAL.AP.ID;
		S_FIX_CARD dataAP = MgrGVFix.FindDataCard(idAP);
		InfoWnd createAP = null;
		// Each slot, AP here and BP and CP below, is decided by whether card data was found, so an
		// ID with no card data gets the blank sprite.
		if( null != dataAP )
		{
			createAP = new InfoWnd(ID_SPR_OFFICER_AP, 0, 0, W_FACE, H_FACE, this);
			createAP.PARAM = new GVWPFFace(
				dataAP.IMAGE_ID,
				dataAP.GetRareRank(),
				MgrGVPlayer.RENTAL.AP.LV,
				0,
				true,
				true,
				E_BATTLE_SIDE.INVALID
			);
			((GVWPFFace)createAP.PARAM).SetBreakCount( MgrGVPlayer.RENTAL.AP.BREAK_COUNT );
		}
		else
		{
			// The blank slot keeps ID_SPR_OFFICER_AP, so the AP command and the AP cursor still
			// find a window when the slot has no card data.
			createAP = new InfoWnd(ID_SPR_OFFICER_AP, MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, 0, 0, W_FACE, H_FACE, this);
		}

		int idBP = MgrGVPlayer.RENTAL.BP.ID;
		S_FIX_CARD dataBP = MgrGVFix.FindDataCard(idBP);
		InfoWnd createBP = null;
		if( null != dataBP )
		{
			createBP = new InfoWnd(ID_SPR_OFFICER_BP, 0, 0, W_FACE, H_FACE, this);
			createBP.PARAM = new GVWPFFace(
				dataBP.IMAGE_ID,
				dataBP.GetRareRank(),
				MgrGVPlayer.RENTAL.BP.LV,
				0,
				true,
				true,
				E_BATTLE_SIDE.INVALID
			);
			((GVWPFFace)createBP.PARAM).SetBreakCount( MgrGVPlayer.RENTAL.BP.BREAK_COUNT );
		}
		else
		{
			createBP = new InfoWnd(ID_SPR_OFFICER_BP, MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, 0, 0, W_FACE, H_FACE, this);
		}
		
		int idCP = MgrGVPlayer.RENTAL.CP.ID;
		S_FIX_CARD dataCP = MgrGVFix.FindDataCard(idCP);
		InfoWnd createCP = null;
		if( null != dataCP )
		{
			createCP = new InfoWnd(ID_SPR_OFFICER_CP, 0, 0, W_FACE, H_FACE, this);
			createCP.PARAM = new GVWPFFace(
				dataCP.IMAGE_ID,
				dataCP.GetRareRank(),
				MgrGVPlayer.RENTAL.CP.LV,
				0,
				true,
				true,
				E_BATTLE_SIDE.INVALID
			);
			((GVWPFFace)createCP.PARAM).SetBreakCount( MgrGVPlayer.RENTAL.CP.BREAK_COUNT );
		}
		else
		{
			createCP = new InfoWnd(ID_SPR_OFFICER_CP, MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, 0, 0, W_FACE, H_FACE, this);
		}

		// Each slot's create function is chosen by the same null test that built its InfoWnd, so a
		// face parameter goes with GVWndFFace.CreateFunc and the blank sprite with
		// WndBase.CreateFunc.
		GVSelItemOrgShip.PutShipAndOfficerIcon(
			m_Sizer,
			createShipSpr,
			 new WndSizer.InsertParam((dataAP != null ? new MgrWnd.CreateFunc(GVWndFFace.CreateFunc) :	new MgrWnd.CreateFunc(WndBase.CreateFunc)), createAP),
			 new WndSizer.InsertParam((dataBP != null ? new MgrWnd.CreateFunc(GVWndFFace.CreateFunc) :	new MgrWnd.CreateFunc(WndBase.CreateFunc)), createBP),
			 new WndSizer.InsertParam((dataCP != null ? new MgrWnd.CreateFunc(GVWndFFace.CreateFunc) :	new MgrWnd.CreateFunc(WndBase.CreateFunc)), createCP)
		);
		
		// The ship window is looked up after the layout call and becomes the parent of the bars
		// and of the ship button.
		WndBase root = MgrWnd.Find(ID_SPR_SHIP);
		GVSelItemOrgShip.PutDurabilityAndCrewBar(root, infoShip);
		// An 80 by 80 frameless button over the 80 by 80 ship sprite makes the whole ship
		// tappable; it is marked as a SLAVE child of the ship window.
		InfoWndC createShipBtn = new InfoWndC(ID_BTN_SHIP, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, 80, 80, root);
		createShipBtn.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		MgrWnd.CreateBtn(createShipBtn);
		
		RegCommand(ID_SPR_OFFICER_AP,		new CmdTable(FUNC_BTN_AP));
		RegCommand(ID_SPR_OFFICER_BP,		new CmdTable(FUNC_BTN_BP));
		RegCommand(ID_SPR_OFFICER_CP,		new CmdTable(FUNC_BTN_CP));
		RegCommand(ID_BTN_SHIP,				new CmdTable(FUNC_BTN_SHIP));
		
		base.OnCreate();
	}
#endregion
	
	//============================================================
	// ■関数：パブリック
	//============================================================
	#region 操作
	//------------------------------------------------------------
	// カーソルを任意の対象の親にして表示
	//------------------------------------------------------------
	public	void	SetCursor(E_CURSOR_TGT eTgt)
	{
		// Any earlier cursor is destroyed first, so at most one cursor exists, and a NONE or
		// not-found target simply leaves none.
		MgrWnd.FindDestroy(ID_SPR_CURSOR);
		
		WndBase parent = GetCursorParent(eTgt);
		if( null == parent )return;

		int		x = 0;
		int		y = 0;
		// Only the ship target is offset by (-4, -4); officer slots get the 104 by 104 frame at
		// their origin.
		if( eTgt == E_CURSOR_TGT.SHIP )
		{
			x		= -4;
			y		= -4;
		}
		InfoWndC createCursor = new InfoWndC(ID_SPR_CURSOR, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_CURSOR, x, y, 104, 104, parent);
		createCursor.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		MgrWnd.CreateWindow<WndBase>(createCursor );
	}
#endregion

	//------------------------------------------------------------
	// サイズを求める処理.
	//------------------------------------------------------------
	public static new int CalcWidth(){
		// Width and height are taken from GVSelItemOrgShip, whose helpers lay out the contents of
		// this window.
		return GVSelItemOrgShip.CalcWidth();
	}
	public static new int CalcHeight(){
		return GVSelItemOrgShip.CalcHeight();
	}

	//============================================================
	// ■関数：プライベート
	//============================================================
	#region Private
	//------------------------------------------------------------
	// カーソルを任意の対象の親に
	//------------------------------------------------------------
	private	WndBase	GetCursorParent(E_CURSOR_TGT eTgt)
	{
		// Returns the window currently found under the slot's ID; NONE and any unlisted value give
		// null, which SetCursor treats as "show no cursor".
		switch( eTgt )
		{
			case	E_CURSOR_TGT.NONE:	return	null;
			case	E_CURSOR_TGT.SHIP:	return	MgrWnd.Find(ID_SPR_SHIP);
			case	E_CURSOR_TGT.AP:	return	MgrWnd.Find(ID_SPR_OFFICER_AP);
			case	E_CURSOR_TGT.BP:	return	MgrWnd.Find(ID_SPR_OFFICER_BP);
			case	E_CURSOR_TGT.CP:	return	MgrWnd.Find(ID_SPR_OFFICER_CP);
		}

		return null;
	}
#region	■コマンド

	//------------------------------------------------------------
	// 士官アタック
	//------------------------------------------------------------
	protected bool FUNC_BTN_AP(int _type, object _param)
	{
		// Each of the four slot handlers only binds its own command value and forwards to
		// FUNC_BTN.
		return FUNC_BTN(GVWndOrganize.E_COM.RENTAL_AP, _type, _param);
	}

	//------------------------------------------------------------
	// 士官ブリッジ
	//------------------------------------------------------------
	protected bool FUNC_BTN_BP(int _type, object _param)
	{
		return FUNC_BTN(GVWndOrganize.E_COM.RENTAL_BP, _type, _param);
	}

	//------------------------------------------------------------
	// 士官クルー
	//------------------------------------------------------------
	protected bool FUNC_BTN_CP(int _type, object _param)
	{
		return FUNC_BTN(GVWndOrganize.E_COM.RENTAL_CP, _type, _param);
	}
	
	//------------------------------------------------------------
	// 船
	//------------------------------------------------------------
	protected bool FUNC_BTN_SHIP(int _type, object _param)
	{
		return FUNC_BTN(GVWndOrganize.E_COM.SELSHIP_RENTAL, _type, _param);
	}

	//------------------------------------------------------------
	// ボタン時の処理
	//------------------------------------------------------------
	protected bool FUNC_BTN(GVWndOrganize.E_COM com, int _type, object _param)
	{
		// PRESS and RELEASE start and end input capture and report unhandled; only COMMAND posts
		// anything.
		switch (_type)
		{
			case (int)E_COMMAND_TYPE.COMMAND:
			{
				// On a long press, command 21 is posted through m_nID with a GVSPItemOrgShip whose
				// ORDER carries the slot command; if that post succeeds, handling stops here.
				if( MgrInput.Inst.IsLongPress(this) )
				{
					GVSPItemOrgShip	 param = new GVSPItemOrgShip(0);
					param.ORDER = (int) com;

					if( PostCommand (m_nID, 21, param  ) )
					{
						return	true;
					}
				}

				// A plain tap, or a long press whose post failed, sends the slot command with the
				// original parameter and reports the event as handled.
				PostCommand (ID, (int)com, _param  );
				return	true;
			}
			case (int)E_COMMAND_TYPE.PRESS:
				BeginCapture();
				break;
			case (int)E_COMMAND_TYPE.RELEASE:
				EndCapture();
				break;
		}

		return false;
	}
#endregion

	#endregion
}

/*
 * Builds one selectable row in a ship-building list from a GVSPItemBuildShip parameter, and its
 * FLAG picks the layout. Flags 1 and 4 give a dockyard row: portrait, ship name and rank, a
 * materials figure, an icon and the build cost. Flag 2 gives a blueprint row: portrait, name, the
 * ship's EXP text and a count. MakeContents lays out the body through a WndSizer, while
 * MakeLayerChild separately adds a button on the base class's button layer that opens a ship
 * availability child window. That child's CLOSE command destroys it again. RefreshSelected and
 * SetCheck toggle a cursor frame and a check sprite by destroying any old one before creating a
 * new one.
 */
using UnityEngine;

//=======================================================================
// <summary>AF[VbvA(C)</summary>
//=======================================================================
public class GVSelItemBuildShip : SelItemBase {
	//--------------------------------------------------------
	// ÏIìÌèÆ`
	private const int X_STILL = 10;
	/// <summary>
	/// Y_STILL pairs with X_STILL as the origin passed to m_Sizer.Create in both layouts.
	/// </summary>
	private const int Y_STILL = 10;
	private const int W_STILL = 64;
	private const int H_STILL = 64;
	/// <summary>
	/// H_VLANK is the flexible horizontal gap used twice in the dockyard layout: between the
	/// materials caption and its value, and between the icon and the cost column.
	/// </summary>
	private const int H_VLANK	= 132;
	private const int V_VLANK	= 1;

	/// <summary>
	/// These are the width and height of the cursor frame that RefreshSelected draws at offset
	/// (2,2).
	/// </summary>
	private const int W_SELECT_FRAME	= 80;
	private const int H_SELECT_FRAME	= 80;

	//--------------------------------------------------------
	// ÏI[JÏ
	private		int			ID_WND_SELECTED	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Every window ID here comes from MgrWnd.GetNewWindowID when the row object is constructed, so
	/// each row owns distinct IDs and Find or FindDestroy on them only touches this row's children.
	/// </summary>
	private		int			ID_WND_CHK		= MgrWnd.GetNewWindowID();
	private		int			ID_SPR_FRAME	= MgrWnd.GetNewWindowID();
	private		int			ID_BTN_BONUS	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// This ID serves both as the child window's ID and as the command source that RegCommand
	/// routes to FUNC_CHILD_CLOSE, so the two must stay the same value.
	/// </summary>
	private		int			ID_WND_SHIP_AVAIL	= MgrWnd.GetNewWindowID();


	//========================================================
	// RXgN^
	public GVSelItemBuildShip() {
	}

	// ====================================================================
	/// <summary>
	/// XV
	/// </summary>
	public void Start() {
	}

	// ====================================================================
	/// <summary>
	/// XV
	/// </summary>
	public void Update() {
		// Only the base class's per-frame update runs; the row adds no behaviour of its own.
		base.Update();
	}

	// ====================================================================
	/// <summary>
	/// L[
	/// @Proc, MakeContentsªÄÑoæéºÅg¢Ü·II
	/// </summary>
	public static int CalcWidth(int _flag) {
		// Flag 2 (the blueprint layout) is 418 wide; every other flag gets 402.
		if (_flag == 2) {
			return 418;
		}

		return 402;
	}
	// ====================================================================
	/// <summary>
	/// L[
	/// @Proc, MakeContentsªÄÑoæéºÅg¢Ü·II
	/// </summary>
	public static int CalcHeight(int _flag) {
		if (_flag == 2) {
			// Flag 2 gives 64 + 8 + 43 = 115. Any other flag gives 64 + 8 + 18 = 90, which leaves
			// less room below the portrait.
			return H_STILL + 8 + 43;
		}

		return (H_STILL+8+18);
	}

	// ====================================================================
	/// <summary>
	/// eNXg
	/// </summary>
	protected override void MakeContents() {
		// GetParam is called again in MakeLayerChild and FUNC_BTN_BONUS, so all three read the
		// same parameter object.
		GVSPItemBuildShip param = GetParam<GVSPItemBuildShip>();

		// A PRINT_ID of zero or less marks an empty row, and nothing is drawn.
		if (param.PRINT_ID <= 0) {
			return;
		}

		SetParam(param.ID);

		// _flag (1È~ÌlÍáªé?)
		// 1:QÆ:
		// 2:_C[(`¹ÞÌÝÉgÌËLÞ5cÌ¯êlXkSåº)
		switch (param.FLAG) {
		// Flags 1 and 4 share the dockyard layout. A flag other than 1, 2 or 4 draws no body and
		// skips ChangeBack.
		case 1:
		case 4:
			MakeListDockyard(param);
			break;

		case 2:
			MakeItemBluePrint(param);
			break;
		}
	}

	// ====================================================================
	/// <summary>
	/// Õî
	/// </summary>
	protected void MakeListDockyard(GVSPItemBuildShip _rParam) {
		// û
		S_FIX_BLUE_PRINT fixBP = MgrGVFix.FindDataBluePrint(_rParam.PRINT_ID);
		// An unknown blueprint ID leaves the row blank, and MakeLayerChild applies the same check
		// before adding its button.
		if (fixBP == null) {
			return ;
		}

		// ¶
		IWIconSpr_SP	iInfoSpr = new IWIconSpr_SP(ID_SPR_FRAME, 214, this);
		// The portrait is given ID_SPR_FRAME so it can be found again after the sizer has created
		// it.
		iInfoSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		
		// OO}g
		string strMessage = fixBP.GetShipName() + fixBP.RANK_NAME;

		InfoWndLbl		infoLabel = new InfoWndLbl(strMessage, DefsCol.UI, MgrSystem.FS_W16, this);
		
		InfoWndLbl		infoLabelR = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS), DefsCol.UI, MgrSystem.FS_W16, this);
		// ¢
		string strNum = Util.NumToFormatedString( fixBP.NEED_MATERIAL );

		// NEED_MATERIAL is shown through Util.NumToFormatedString, the same formatting used for
		// BUILD_COST below.
		InfoWndLbl		infoLabelR2 = new InfoWndLbl(strNum, DefsCol.UI, MgrSystem.FS_W14, this);

		// î óÔÌXvCgÌL
		IWIconSpr_SP	infoIcon = new IWIconSpr_SP( 48, this );

		// vCXg
		InfoWndLbl		infoMoney = new InfoWndLbl( Util.NumToFormatedString( _rParam.BUILD_COST ), DefsCol.UI, MgrSystem.FS_W14, this);

		// The layout is a horizontal row: portrait, a 10 px gap, then a column holding the name, a
		// materials line, a 46 px flexible gap and an icon-plus-cost line.
		m_Sizer = new WndSizer();
		m_Sizer.BeginHorizontal();

			// EF|Cg
			m_Sizer.Insert(GVWndFStill.CreateFunc, iInfoSpr);

			m_Sizer.InsertHBlank(10);

			m_Sizer.BeginVertical();
			{
				// Oô
				m_Sizer.Insert(WndLbl.CreateFunc, infoLabel);

				m_Sizer.BeginHorizontal();
				m_Sizer.Insert(WndLbl.CreateFunc, infoLabelR);
				m_Sizer.InsertFlexHBlank(H_VLANK);
				m_Sizer.Insert(WndLbl.CreateFunc, infoLabelR2);
				m_Sizer.EndHorizontal();

				// This flexible vertical gap pushes the icon and cost line toward the bottom of
				// the column.
				m_Sizer.InsertFlexVBlank(46);

				m_Sizer.BeginHorizontal();
				// Ëî óÔÌXvCg	//* uBVvC
				m_Sizer.InsertFlexHBlank(80);
				m_Sizer.Insert( WndSprite.CreateFunc, infoIcon );

				// óÔ?
				m_Sizer.InsertFlexHBlank(H_VLANK);

				m_Sizer.BeginVertical();
				// The cost label sits in its own column, 52 px lower than the icon's top.
				m_Sizer.InsertFlexVBlank(52);
				{
					m_Sizer.Insert(WndLbl.CreateFunc, infoMoney);
				}
				m_Sizer.EndVertical();

				m_Sizer.EndHorizontal();
				
			}
			m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();

		// Create turns the queued layout into windows at (X_STILL, Y_STILL), so it must follow the
		// last EndHorizontal.
		m_Sizer.Create(X_STILL, Y_STILL);

		// ChangeBack runs only in this layout; MakeItemBluePrint does not call it.
		ChangeBack();

		// ãIó
		WndBase myParent = MgrWnd.Find(ID_SPR_FRAME);
		// The portrait window only exists once m_Sizer.Create has run, so this lookup, and the
		// lock icon parented to it, must come after Create.
		if( myParent != null ) {	//< eªÝÝ·Üèè·é
			// BLUEPRINT can be null, and only a locked blueprint gets the 15×15 lock sprite at
			// (3,44) on the portrait.
			if( _rParam.BLUEPRINT != null && _rParam.BLUEPRINT.IsLock() ) {	//< bNÏÝ
				IWIconSpr_SP lockIcon = new IWIconSpr_SP(
					MgrWnd.GetNewWindowID(), 326,
					3,44,15,15, myParent);
				// The icon is made a SLAVE child of the portrait frame, not of the row.
				lockIcon.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;	//* Body pbÆÍÅ«È©Áæ·ßxC³
				MgrWnd.CreateSpr( lockIcon );
			}
		}
	}

	// ====================================================================
	/// <summary>
	/// }bv±Ì¢êµÉnOÌXgðœ·êÌÅØèÖ¦A
	///     `ECxgÅÍÈ¢æ¤Ì
	/// </summary>
	protected void MakeItemBluePrint(GVSPItemBuildShip _rParam) {
		// û
		S_FIX_BLUE_PRINT fixBP = MgrGVFix.FindDataBluePrint(_rParam.PRINT_ID);
		// Both the blueprint and its ship base record must exist, since the ship base supplies the
		// EXP text.
		if (fixBP == null) {
			return ;
		}

		S_FIX_SHIP_BASE sfsb = MgrGVFix.FindDataShipBase(fixBP.SHIP_ID);
		if (sfsb == null) {
			return;
		}
		
		// ¶
		IWIconSpr_SP	iInfoSpr = new IWIconSpr_SP(214, this);

		iInfoSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		
		// OO}g
		string strMessage = fixBP.GetShipName() + fixBP.RANK_NAME;

		InfoWndLbl		infoLabel		= new InfoWndLbl( strMessage, DefsCol.UI, MgrSystem.FS_W16, this );

		// The EXP text is drawn through GVWndTextArea, so it carries a GVWPTextArea parameter.
		InfoWndLbl		infoExp			= new InfoWndLbl( sfsb.EXP, DefsCol.UI, MgrSystem.FS_W16, this );
		infoExp.PARAM = new GVWPTextArea(16, -20);

		InfoWndLbl		infoNum			= new InfoWndLbl(
			MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ITEM_NUM, "" ), DefsCol.UI, 90, 85, MgrSystem.FS_W16, this );
		// The count caption and its value are created directly at fixed positions (90,85) and
		// (190,85), outside the sizer, so later sizer changes do not move them.
		WndLbl.CreateFunc(infoNum);
		// NUM is drawn in an InfoWndLblR label, its value placed separately from the caption at x
		// 190.
		InfoWndLblR		infoNumV		= new InfoWndLblR( _rParam.NUM.ToString(), DefsCol.UI, 190, 85, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc(infoNumV);


		int infoX = X_STILL;
		int infoY = Y_STILL;

		m_Sizer = new WndSizer();
		m_Sizer.BeginHorizontal();

			// EF|Cg
			m_Sizer.Insert(GVWndFStill.CreateFunc, iInfoSpr);

			// WOÌG	//* uBVvC
			m_Sizer.InsertFlexHBlank(78);

			m_Sizer.BeginVertical();

				// Oô
				m_Sizer.Insert(WndLbl.CreateFunc, infoLabel);

				// A 30 px flexible gap separates the name from the EXP text area.
				m_Sizer.InsertFlexVBlank(30);	//* uBVvC
				m_Sizer.Insert(GVWndTextArea.CreateFunc,	infoExp);


			m_Sizer.EndVertical();


		m_Sizer.EndHorizontal();


		m_Sizer.Create(infoX, infoY);
	}

	// ====================================================================
	/// <summary>
	/// I
	/// </summary>
	public void RefreshSelected(bool bSelected) {
		// The old frame is always destroyed first, so repeated calls never stack frames, and
		// passing false only removes it.
		MgrWnd.FindDestroy(ID_WND_SELECTED);

		if (bSelected) {
			string framePath = MgrWnd.PATH_FRAME_CURSOR;

			MgrWnd.CreateWindow<WndBase>(
				new InfoWnd(
					ID_WND_SELECTED, MgrWnd.Inst.ATLAS,
					framePath, 2,2,W_SELECT_FRAME,H_SELECT_FRAME, this )
					{ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
		}
	}

	public void SetCheck

		(bool bCheck) {
		// Same replace-or-remove pattern as RefreshSelected, applied to the check sprite at
		// (44,5).
		MgrWnd.FindDestroy(ID_WND_CHK);

		if (bCheck) {
			MgrWnd.CreateSpr(new 
				IWIconSpr(ID_WND_CHK, 60, 44, 5, this )
				{ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
		}
	}
	
	protected override void MakeLayerChild() {
		GVSPItemBuildShip param = GetParam<GVSPItemBuildShip>();
		// An empty row gets no button, matching the check in MakeContents.
		if (param.PRINT_ID <= 0) {
			return;
		}

		// Only the dockyard flags 1 and 4 can get the button; every other flag returns at default.
		switch (param.FLAG) {
		case 1:
		case 4:
			S_FIX_BLUE_PRINT fixBP = MgrGVFix.FindDataBluePrint(param.PRINT_ID);
			if (fixBP == null) {
				return;
			}

			S_FIX_SHIP_BASE fixSB = MgrGVFix.FindDataShipBase(fixBP.SHIP_ID);
			// A missing ship base or a SIZE below 5 means no button. For example, SIZE 4 returns
			// here while SIZE 5 continues.
			if (fixSB == null || fixSB.SIZE < 5) {
				return;
			}

			// Ships whose kind is E_OFFICER_POW_KIND.BP are excluded as well.
			if (fixSB.GetKind() == E_OFFICER_POW_KIND.BP) {
				// _C[Ì32gÉÍ»µ
				return;
			}

			// ±±©çbõXEBhXEì¬
			SetParam(param.ID);
			//--------------------------------------------------------
			// ÀWECxgß¦
			WndBase wb = MgrWnd.Find(ID_LAYER_BUTTON);
			// The button hangs off the base class's button layer; without that layer nothing is
			// added and no commands are registered.
			if (wb == null) {
				return;
			}
			
			IWBtnBtnRB ib = new IWBtnBtnRB(ID_BTN_BONUS, 179, 10, 10, wb);
			
			WndBase w = WndBtn.CreateFunc(ib);
			float lx = 1.0f;
			float ly = 1.5f;
			lx = 1.25f;
			{
				// Each side is scaled by 1.25 and rounded up, anchored at the bottom-right. For
				// example, 50×30 becomes ceil(62.5)=63 by ceil(37.5)=38.
				int w2 = Mathf.CeilToInt(w.INIT_INFO.WIDTH * 1.25f);
				int h2 = Mathf.CeilToInt(w.INIT_INFO.HEIGHT * 1.25f);
				w.Resize(
					new Vector2(w2, h2),
					E_RESIZE_MODE.BOTTOMRIGHT);
			}
			// At this point lx is 1.25 and ly is 1.5.
			w.ExpandColSize(lx, ly);

			// Button presses go to FUNC_BTN_BONUS, and commands coming from the availability
			// child, under ID_WND_SHIP_AVAIL, go to FUNC_CHILD_CLOSE.
			RegCommand(ID_BTN_BONUS, new WndBase.CmdTable(FUNC_BTN_BONUS));
			RegCommand(ID_WND_SHIP_AVAIL, new WndBase.CmdTable(FUNC_CHILD_CLOSE));
			break;

		default:
			return;
		}
	}

	// ====================================================================
	/// <summary>
	/// ñzD
	/// </summary>
	protected bool FUNC_BTN_BONUS(int _type, object _param)
	{
		// Only COMMAND-type events are handled; any other type returns false and is left
		// unhandled.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			GVSPItemBuildShip rParam = GetParam<GVSPItemBuildShip>();
			// An empty row or missing blueprint still returns true, consuming the press without
			// opening anything.
			if ( rParam.PRINT_ID <= 0 )
			{
				return true;
			}
			
			S_FIX_BLUE_PRINT rFix = MgrGVFix.FindDataBluePrint( rParam.PRINT_ID );
			if ( rFix == null )
			{
				return true;
			}
			
			GVCPShipAvailInfo pcsa = new GVCPShipAvailInfo( rFix.SHIP_ID );
			// The child is created with ID_WND_SHIP_AVAIL and this row as parent, which is what
			// lets FUNC_CHILD_CLOSE find and destroy it.
			GVChildShipAvailInfo.Create(ID_WND_SHIP_AVAIL, pcsa, this);

			return true;
		}
		return false;
	}

	protected bool FUNC_CHILD_CLOSE(int _type, object _obj)
	{
		switch (_type)
		{
			
		// Only the child's CLOSE command is handled, by destroying the child window; anything else
		// returns false.
		case (int)GVChildShipAvailInfo.E_COM.CLOSE:
			MgrWnd.FindDestroy(ID_WND_SHIP_AVAIL);
			return true;
			
		}
		return false;
	}

}

/// <summary>
/// Builds the dockyard screen for selling ship parts and blueprints: a grid of sellable items, a
/// detail panel for the clicked item, count and price labels, a select-all checkbox and a sell
/// button. MakePartsList fills the grid from the player's part and blueprint lists, and every price
/// or selection query reads the checked items back out of that grid window, so the grid must exist
/// before RefleshPartsInfo or GetSellPrice run. GetSellPrice caches the count and total in
/// m_nSelectedNum and m_nSellPrice, and the confirmation and result dialogs reuse those cached
/// values. A sale goes through FUNC_PARTS_SELL, an optional overflow warning, PartsSellConfirm,
/// then FUNC_SELL_SHIP_PARTS_YES, which sends SHIP_PARTS_SELL. CB_SHIP_PARTS_SELL_S then reloads
/// the lists from the reply and rebuilds the screen.
/// </summary>
public class GVChildDockyardSellShipParts : ChildBase
{
	public GVChildDockyardSellShipParts()
	{
	}

	public const int COL_NUM = 4;

	public const int ROW_MIN = 3;

	private const int Y_WND = 61;

	private const int CHK_X = 697;

	private const int CHK_Y = 273;

	private const int nNPC = 2002;

	/// <summary>
	/// Number of checked items as of the last GetSellPrice call with at least one selection; shown
	/// in the confirm and result dialogs.
	/// </summary>
	private int m_nSelectedNum;

	/// <summary>
	/// Total price cached by GetSellPrice. It keeps its previous value when nothing is selected.
	/// </summary>
	private int m_nSellPrice;

	/// <summary>
	/// Item most recently shown in the detail panel. It is set only for items whose ID is non-zero.
	/// </summary>
	private GVSPItemShipPart m_rCurrentPart;

	private System.Collections.Generic.List<GVSPItemShipPart> m_arList;

	/// <summary>
	/// The sell button's position is derived from the full flex page size, through CalcWidth and
	/// CalcHeight.
	/// </summary>
	private int X_BTN = GVWndComBtnFlex.ComX(GVChildDockyardSellShipParts.CalcWidth(), E_SYS_BTN.GENERIC_DECO, 0);

	private int Y_BTN = GVWndComBtnFlex.ComY(GVChildDockyardSellShipParts.CalcHeight());

	/// <summary>
	/// Each instance takes fresh window IDs, so lookups with MgrWnd.Find and FindDestroy only touch
	/// this screen's own child windows.
	/// </summary>
	private int ID_WND_PARTS_INFO = MgrWnd.GetNewWindowID();

	private int ID_WND_PARTS_GRID = MgrWnd.GetNewWindowID();

	private int ID_WND_NUM_EDIT = MgrWnd.GetNewWindowID();

	private int ID_BTN_PARTS_SELL = MgrWnd.GetNewWindowID();

	private int ID_LBL_SELL_PRICE = MgrWnd.GetNewWindowID();

	private int ID_LBL_PARTS_COUNT = MgrWnd.GetNewWindowID();

	private int ID_LBL_BLUEPRINT_COUNT = MgrWnd.GetNewWindowID();

	private int ID_LBL_PRICE_VAL = MgrWnd.GetNewWindowID();

	private int ID_LBL_PARTS_COUNT_VAL = MgrWnd.GetNewWindowID();

	private int ID_LBL_BLUEPRINT_COUNT_VAL = MgrWnd.GetNewWindowID();

	private int ID_LBL_SELECT_ALL = MgrWnd.GetNewWindowID();

	private int ID_CHK_SELECT_ALL = MgrWnd.GetNewWindowID();

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// MakePartsList runs first because RefleshPartsInfo computes the price by reading the grid
	/// window that it creates.
	/// </summary>
	public override void OnCreate()
	{
		this.MakePartsList();
		InfoWnd initp = new InfoWnd(this.ID_CHK_SELECT_ALL, 697, 273, 32, 32, this);
		GVWndCheck.CreateFunc(initp);
		string name = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SELL_ALLON);
		InfoWndLbl selectAllLbl = new InfoWndLbl(this.ID_LBL_SELECT_ALL, name, DefsCol.UI, 731, 281, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(selectAllLbl);
		// An item with ID 0 leaves the detail panel empty but still draws the count and price
		// labels.
		GVSPItemShipPart data = new GVSPItemShipPart(0UL, 0, 0, 0, 0);
		this.RefleshPartsInfo(data);
		string strSell = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SELL_ACTION);
		InfoWnd windowInfo = new InfoWnd(this.ID_BTN_PARTS_SELL, this.X_BTN, this.Y_BTN, 0, 0, this);
		windowInfo.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, strSell, GVWPComBtnFlex.E_SIZE.SP);
		GVWndComBtn gvwndComBtn = GVWndComBtn.CreateFunc(windowInfo);
		// The sell button starts disabled and is only enabled once a selection gives a count or
		// price above zero.
		gvwndComBtn.SetEnable(false, true);
		base.RegCommand(this.ID_WND_PARTS_GRID, new WndBase.CmdTable(this.FUNC_PARTS_SELECT));
		base.RegCommand(this.ID_BTN_PARTS_SELL, new WndBase.CmdTable(this.FUNC_PARTS_SELL));
		base.RegCommand(this.ID_WND_NUM_EDIT, new WndBase.CmdTable(this.FUNC_NUM_EDIT));
		base.RegCommand(this.ID_CHK_SELECT_ALL, new WndBase.CmdTable(this.FUNC_CHECK_SELECT_ALL));
		// The reply to the sell request is routed to CB_SHIP_PARTS_SELL_S.
		MgrGVProtcol.RegCallBack(E_PROTO.SHIP_PARTS_SELL, new MgrGVProtcol.CallBackProtocol(this.CB_SHIP_PARTS_SELL_S), null);
		GVWndFooter gvwndFooter = MgrWnd.Find(16) as GVWndFooter;
		gvwndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_GUIDE_SELL_02));
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return MgrSystem.FLEX_PAGE_WIDTH;
	}

	public static int CalcHeight()
	{
		return MgrSystem.FLEX_PAGE_HEIGHT;
	}

	protected object MakePartsInfo(int nUID, int nFixID, int nState)
	{
		return new GVCPShipPartInfo
		{
			UID = nUID,
			FIX_ID = nFixID,
			STATE = nState
		};
	}

	/// <summary>
	/// Rebuilds the item grid from scratch by destroying any previous grid window. It is called
	/// both on creation and after a sale.
	/// </summary>
	protected void MakePartsList()
	{
		MgrWnd.FindDestroy(this.ID_WND_PARTS_GRID);
		this.m_arList = new System.Collections.Generic.List<GVSPItemShipPart>();
		foreach (S_INFO_SHIP_PART s_INFO_SHIP_PART in MgrGVPlayer.SHIP_PARTS_LIST.SHIP_PARTS_ARRAY)
		{
			// A ship part is listed only if it exists, has a positive FIX_ID, has STATE 0 and is
			// not locked. Blueprints only need to be non-null and unlocked.
			if (s_INFO_SHIP_PART != null && s_INFO_SHIP_PART.FIX_ID > 0 && s_INFO_SHIP_PART.STATE == 0 && !s_INFO_SHIP_PART.IsLock())
			{
				GVSPItemShipPart partItem = new GVSPItemShipPart(s_INFO_SHIP_PART.UID, s_INFO_SHIP_PART.FIX_ID, s_INFO_SHIP_PART.STATE, s_INFO_SHIP_PART.UPGRADE_BONUS, s_INFO_SHIP_PART.UPGRADE_COUNT);
				partItem.MODE = GVChildGridShipPart.E_MODE.SELL;
				this.m_arList.Add(partItem);
			}
		}
		foreach (S_INFO_SHIP_BLUEPRINT s_INFO_SHIP_BLUEPRINT in MgrGVPlayer.SHIP_BLUEPRINT_LIST.SHIP_BLUEPRINTS_ARRAY)
		{
			if (s_INFO_SHIP_BLUEPRINT != null)
			{
				if (s_INFO_SHIP_BLUEPRINT.IsLock())
				{
					continue;
				}
				GVSPItemShipPart blueprintItem = new GVSPItemShipPart(s_INFO_SHIP_BLUEPRINT);
				blueprintItem.MODE = GVChildGridShipPart.E_MODE.SELL;
				this.m_arList.Add(blueprintItem);
			}
		}
		int nColNum = 4;
		int nRowMin = 3;
		// Pads the grid with disabled EMPTY cells, first up to 4×3 = 12 cells, then up to a
		// multiple of 4. For example, 5 items become 12 cells and 14 items become 16.
		while (this.m_arList.Count < nColNum * nRowMin)
		{
			GVSPItemShipPart emptyItem = new GVSPItemShipPart(0UL, 0, 0, 0, 0);
			emptyItem.MODE = GVChildGridShipPart.E_MODE.SELL;
			emptyItem.EMPTY = true;
			emptyItem.SetEnable(false);
			this.m_arList.Add(emptyItem);
		}
		while (this.m_arList.Count % nColNum != 0)
		{
			GVSPItemShipPart emptyItem = new GVSPItemShipPart(0UL, 0, 0, 0, 0);
			emptyItem.MODE = GVChildGridShipPart.E_MODE.SELL;
			emptyItem.EMPTY = true;
			emptyItem.SetEnable(false);
			this.m_arList.Add(emptyItem);
		}
		// After padding the count divides evenly by 4, so 16 cells give 4 rows.
		int nRowMax = UnityEngine.Mathf.CeilToInt((float)this.m_arList.Count / nColNum);
		GVSPGridShipPart gvSPGridShipPart = new GVSPGridShipPart(nColNum, nColNum, nRowMin, nRowMax, this.m_arList);
		gvSPGridShipPart.MODE = GVChildGridShipPart.E_MODE.SELL;
		int width = GVChildGridShipPart.CalcWidth(gvSPGridShipPart.COL_SHOW, gvSPGridShipPart.ROW_SHOW, gvSPGridShipPart.ROW_MAX, GVChildGridShipPart.E_MODE.SELL);
		int height = GVChildGridShipPart.CalcHeight(gvSPGridShipPart.ROW_SHOW, gvSPGridShipPart.COL_SHOW, gvSPGridShipPart.COL_MAX, GVChildGridShipPart.E_MODE.SELL);
		// The grid sits at (27, 61), to the left of the detail panel placed at x 567 in
		// RefleshPartsInfo.
		InfoWnd windowInfo = new InfoWnd(this.ID_WND_PARTS_GRID, 27, 61, width, height, this);
		windowInfo.PARAM = gvSPGridShipPart;
		MgrWnd.CreateWindow<GVChildGridShipPart>(windowInfo);
	}

	/// <summary>
	/// Destroys the detail panel and all six labels before recreating them, so repeated calls never
	/// stack duplicate windows.
	/// </summary>
	protected void RefleshPartsInfo(GVSPItemShipPart _data)
	{
		MgrWnd.FindDestroy(this.ID_WND_PARTS_INFO);
		MgrWnd.FindDestroy(this.ID_LBL_SELL_PRICE);
		MgrWnd.FindDestroy(this.ID_LBL_PARTS_COUNT);
		MgrWnd.FindDestroy(this.ID_LBL_BLUEPRINT_COUNT);
		MgrWnd.FindDestroy(this.ID_LBL_PRICE_VAL);
		MgrWnd.FindDestroy(this.ID_LBL_PARTS_COUNT_VAL);
		MgrWnd.FindDestroy(this.ID_LBL_BLUEPRINT_COUNT_VAL);
		if (_data.ID > 0UL)
		{
			this.m_rCurrentPart = _data;
			InfoWnd windowInfo = new InfoWnd(this.ID_WND_PARTS_INFO, 567, 61, GVChildShipPartInfo.CalcWidth(), GVChildShipPartInfo.CalcHeight(), this);
			windowInfo.PARAM = _data;
			MgrWnd.CreateWindow<GVChildShipPartInfo>(windowInfo);
		}
		// Titles are right-aligned at x 805 and values at x 915, in rows at y 323 (parts), 353
		// (blueprints) and 383 (price).
		int px = 805;
		int rightX = 915;
		int nPrice = this.GetSellPrice();
		int nPriceY = 383;
		string strPriceTitle = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SELL_SHIP_PARTS_NP);
		InfoWndLbl priceTitleLbl = new InfoWndLbl(this.ID_LBL_SELL_PRICE, strPriceTitle, DefsCol.UI, px, nPriceY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(priceTitleLbl);
		string strPrice = Util.NumToFormatedString(nPrice);
		InfoWndLbl priceLbl = new InfoWndLbl(this.ID_LBL_PRICE_VAL, strPrice, DefsCol.UI, rightX, nPriceY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(priceLbl);
		int nPartsY = 323;
		string strPartsTitle = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SHIP_PARTS_NUM);
		InfoWndLbl partsTitleLbl = new InfoWndLbl(this.ID_LBL_PARTS_COUNT, strPartsTitle, DefsCol.UI, px, nPartsY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(partsTitleLbl);
		// The label reads "owned/max stock" for parts, and the same format is used for blueprints
		// below.
		string strPartsCount = MgrGVPlayer.SHIP_PARTS_LIST.GetNum() + "/" + MgrGVPlayer.STATUS.GetMaxShipPartStock();
		InfoWndLbl partsCountLbl = new InfoWndLbl(this.ID_LBL_PARTS_COUNT_VAL, strPartsCount, DefsCol.UI, rightX, nPartsY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(partsCountLbl);
		int nBlueprintY = 353;
		string strBlueprintTitle = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_PLAYER_BLUEPRINT);
		InfoWndLbl blueprintTitleLbl = new InfoWndLbl(this.ID_LBL_BLUEPRINT_COUNT, strBlueprintTitle, DefsCol.UI, px, nBlueprintY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(blueprintTitleLbl);
		string strBlueprintCount = MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum() + "/" + MgrGVPlayer.STATUS.GetMaxBlueprintStock();
		InfoWndLbl blueprintCountLbl = new InfoWndLbl(this.ID_LBL_BLUEPRINT_COUNT_VAL, strBlueprintCount, DefsCol.UI, rightX, nBlueprintY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(blueprintCountLbl);
	}

	/// <summary>
	/// Used after select-all toggles. It only removes the detail panel and updates the price label
	/// in place, creating the label if it is missing. The sell button is then enabled when the
	/// price is above zero.
	/// </summary>
	protected void RefleshPartsInfoSelectAll()
	{
		MgrWnd.FindDestroy(this.ID_WND_PARTS_INFO);
		int rightX = 915;
		int nPrice = this.GetSellPrice();
		int top = 383;
		string name = Util.NumToFormatedString(nPrice);
		WndLbl wndLbl = MgrWnd.Find(this.ID_LBL_PRICE_VAL) as WndLbl;
		if (wndLbl != null)
		{
			wndLbl.SetText(name);
		}
		else
		{
			InfoWndLbl initp = new InfoWndLbl(this.ID_LBL_PRICE_VAL, name, DefsCol.UI, rightX, top, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
			MgrWnd.CreateLbl(initp);
		}
		GVWndComBtn gvwndComBtn = MgrWnd.Find(this.ID_BTN_PARTS_SELL) as GVWndComBtn;
		if (gvwndComBtn == null)
		{
			return;
		}
		if (nPrice > 0)
		{
			gvwndComBtn.SetEnable(true, true);
		}
		else
		{
			gvwndComBtn.SetEnable(false, true);
		}
	}

	/// <summary>
	/// The price is the sum of RARITY × PARTS_BASE_NP over the checked items. For example, with a
	/// base of 100, a rarity-3 part and a rarity-2 blueprint total 300 + 200 = 500. Without
	/// sell-ready data the base is 0, so the total is 0.
	/// </summary>
	protected int GetSellPrice()
	{
		System.Collections.Generic.List<GVSPItemShipPart> selectedShipParts = this.GetSelectedShipParts();
		int nBaseNp = 0;
		S_RECV_SHIP_SELL_READY_DATA shipSellReady = MgrGVRecv.GetShipSellReady();
		if (shipSellReady != null)
		{
			nBaseNp = shipSellReady.PARTS_BASE_NP;
		}
		int nTotal = 0;
		if (selectedShipParts.Count > 0)
		{
			this.m_nSelectedNum = selectedShipParts.Count;
			foreach (GVSPItemShipPart gvsPItemShipPart in selectedShipParts)
			{
				if (gvsPItemShipPart.TYPE == GVSPItemShipPart.CONTENT_TYPE.BLUEPRINT)
				{
					S_FIX_BLUE_PRINT sFIX_BLUE_PRINT = MgrGVFix.FindDataBluePrint(gvsPItemShipPart.BLUEPRINT);
					nTotal += sFIX_BLUE_PRINT.RARITY * nBaseNp;
				}
				else
				{
					S_FIX_SHIP_PARTS sFIX_SHIP_PARTS = MgrGVFix.FindDataShipParts(gvsPItemShipPart.FIX_ID);
					nTotal += sFIX_SHIP_PARTS.RARITY * nBaseNp;
				}
			}
			this.m_nSellPrice = nTotal;
		}
		return nTotal;
	}

	/// <summary>
	/// Looks up the display name of m_rCurrentPart, returning an empty string when no fixed data
	/// matches its FIX_ID.
	/// </summary>
	protected string GetSellShipPartsName()
	{
		S_FIX_SHIP_PARTS sFIX_SHIP_PARTS = MgrGVFix.FindDataShipParts(this.m_rCurrentPart.FIX_ID);
		if (sFIX_SHIP_PARTS == null)
		{
			return string.Empty;
		}
		return sFIX_SHIP_PARTS.NAME;
	}

	/// <summary>
	/// The grid window's PARAM holds the same item objects whose CHECK flags the grid toggles. This
	/// method collects the checked ones in grid order.
	/// </summary>
	protected System.Collections.Generic.List<GVSPItemShipPart> GetSelectedShipParts()
	{
		System.Collections.Generic.List<GVSPItemShipPart> list = new System.Collections.Generic.List<GVSPItemShipPart>();
		WndBase wndBase = MgrWnd.Find(this.ID_WND_PARTS_GRID);
		GVSPGridShipPart gvspgridShipPart = wndBase.INIT_INFO.PARAM as GVSPGridShipPart;
		foreach (GVSPItemShipPart gvsPItemShipPart in gvspgridShipPart.PARAM)
		{
			if (gvsPItemShipPart.CHECK)
			{
				list.Add(gvsPItemShipPart);
			}
		}
		return list;
	}

	/// <summary>
	/// Command type 11 from the grid: show the clicked item's details, enable the sell button only
	/// while something is checked, and reset the select-all checkbox to unchecked.
	/// </summary>
	protected bool FUNC_PARTS_SELECT(int _type, object _param)
	{
		if (_type == 11)
		{
			GVSPItemShipPart data = _param as GVSPItemShipPart;
			this.RefleshPartsInfo(data);
			System.Collections.Generic.List<GVSPItemShipPart> selectedShipParts = this.GetSelectedShipParts();
			if (selectedShipParts.Count > 0)
			{
				GVWndComBtn gvwndComBtn = MgrWnd.Find(this.ID_BTN_PARTS_SELL) as GVWndComBtn;
				gvwndComBtn.SetEnable(true, true);
			}
			else
			{
				GVWndComBtn gvwndComBtn = MgrWnd.Find(this.ID_BTN_PARTS_SELL) as GVWndComBtn;
				gvwndComBtn.SetEnable(false, true);
			}
			this.SetDefaultCheckBtn();
			return true;
		}
		return false;
	}

	protected bool FUNC_PARTS_SELL(int _type, object _param)
	{
		if (_type == 0)
		{
			// If the sale would push the player's lottery points past 50000, a warning appears
			// first, and its OK still continues to the normal confirmation. For example, a price
			// of 1200 with 49000 points gives 50200, so the warning is shown.
			if (this.m_nSellPrice + MgrGVPlayer.STATUS.LOTTERY_POINT > 50000)
			{
				string mess = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SELL_ERROR_07);
				WndParamYesNo wndParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, mess, DefsCol.UI);
				GVWndYesNo.Create(wndParam, new WndYesNo.YesNoCallBack(this.FUNC_SELL_SHIP_PARTS_OVERFLOW_CONFIRM), null, false, true);
			}
			else
			{
				this.PartsSellConfirm();
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Builds the yes/no prompt from the cached count and price. One extra line is appended, at
	/// most once, if any selected ship part has an upgrade bonus above zero.
	/// </summary>
	protected void PartsSellConfirm()
	{
		string text = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SHIP_ITEM_SELL_YN, new object[]
		{
			this.m_nSelectedNum.ToString(),
			this.m_nSellPrice.ToString()
		});
		System.Collections.Generic.List<GVSPItemShipPart> selectedShipParts = this.GetSelectedShipParts();
		if (selectedShipParts.Count == 0)
		{
			return;
		}
		foreach (GVSPItemShipPart gvsPItemShipPart in selectedShipParts)
		{
			if (gvsPItemShipPart.TYPE == GVSPItemShipPart.CONTENT_TYPE.SHIP_PART && MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus(gvsPItemShipPart.UID) > 0)
			{
				text = text + "\n" + MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_SELL_COMFIRM);
				break;
			}
		}
		WndParamYesNo wndParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, text, DefsCol.UI);
		GVWndYesNo.Create(wndParam, new WndYesNo.YesNoCallBack(this.FUNC_SELL_SHIP_PARTS_YES), new WndYesNo.YesNoCallBack(this.FUNC_SELL_SHIP_PARTS_NO), false, true);
	}

	/// <summary>
	/// Splits the checked items into separate part and blueprint UID arrays and sends both in one
	/// SHIP_PARTS_SELL request.
	/// </summary>
	protected void FUNC_SELL_SHIP_PARTS_YES(object _param)
	{
		S_SEND_SHIP_PARTS_SELL_DATA s_SEND_SHIP_PARTS_SELL_DATA = new S_SEND_SHIP_PARTS_SELL_DATA();
		System.Collections.Generic.List<GVSPItemShipPart> selectedShipParts = this.GetSelectedShipParts();
		if (selectedShipParts.Count == 0)
		{
			return;
		}
		System.Collections.Generic.List<ulong> partUids = new System.Collections.Generic.List<ulong>();
		System.Collections.Generic.List<ulong> blueprintUids = new System.Collections.Generic.List<ulong>();
		foreach (GVSPItemShipPart gvsPItemShipPart in selectedShipParts)
		{
			if (gvsPItemShipPart.TYPE == GVSPItemShipPart.CONTENT_TYPE.SHIP_PART)
			{
				partUids.Add(gvsPItemShipPart.UID);
			}
			else if (gvsPItemShipPart.TYPE == GVSPItemShipPart.CONTENT_TYPE.BLUEPRINT)
			{
				blueprintUids.Add(gvsPItemShipPart.UID);
			}
			s_SEND_SHIP_PARTS_SELL_DATA.PARTS_UID = partUids.ToArray();
			s_SEND_SHIP_PARTS_SELL_DATA.BLUEPRINTS = blueprintUids.ToArray();
		}
		MgrGVProtcol.Send(E_PROTO.SHIP_PARTS_SELL, s_SEND_SHIP_PARTS_SELL_DATA);
	}

	protected void FUNC_SELL_SHIP_PARTS_NO(object _param)
	{
	}

	protected void FUNC_SELL_SHIP_PARTS_CONFIRM(object _param)
	{
	}

	protected void FUNC_SELL_SHIP_PARTS_OVERFLOW_CONFIRM(object _param)
	{
		this.PartsSellConfirm();
	}

	/// <summary>
	/// Command types 16 and 17 both close the number-edit window, and only 16 goes on to the sell
	/// confirmation.
	/// </summary>
	protected bool FUNC_NUM_EDIT(int _type, object _param)
	{
		if (_type == 16)
		{
			MgrWnd.FindDestroy(this.ID_WND_NUM_EDIT);
			this.PartsSellConfirm();
			return true;
		}
		if (_type == 17)
		{
			MgrWnd.FindDestroy(this.ID_WND_NUM_EDIT);
			return true;
		}
		return false;
	}

	/// <summary>
	/// The player's part and blueprint lists are replaced from the reply before MakePartsList runs,
	/// so sold items drop out of the rebuilt grid. The report uses the count and price cached
	/// before the sale.
	/// </summary>
	protected bool CB_SHIP_PARTS_SELL_S(E_PROTO _proto, object _param)
	{
		S_RECV_SHIP_PARTS_SELL_DATA s_RECV_SHIP_PARTS_SELL_DATA = _param as S_RECV_SHIP_PARTS_SELL_DATA;
		MgrGVPlayer.SHIP_PARTS_LIST.Init(s_RECV_SHIP_PARTS_SELL_DATA.GET_SHIP_PARTS());
		MgrGVPlayer.SHIP_BLUEPRINT_LIST.Init(s_RECV_SHIP_PARTS_SELL_DATA.GET_BLUEPRINT());
		this.MakePartsList();
		MgrGVPlayer.STATUS.SetLottery(s_RECV_SHIP_PARTS_SELL_DATA.NP);
		GVWndPlayerStatus.NotifyUpdate();
		string text = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SHIP_ITEM_SELL_RESULT_REPORT, new object[]
		{
			this.m_nSelectedNum.ToString(),
			this.m_nSellPrice.ToString()
		});
		WndParamYesNo wndParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, text, DefsCol.UI);
		GVWndYesNo.Create(wndParam, new WndYesNo.YesNoCallBack(this.FUNC_SELL_SHIP_PARTS_CONFIRM), null, false, true);
		GVSPItemShipPart data = new GVSPItemShipPart(0UL, 0, 0, 0, 0);
		this.RefleshPartsInfo(data);
		GVWndComBtn gvwndComBtn = MgrWnd.Find(this.ID_BTN_PARTS_SELL) as GVWndComBtn;
		gvwndComBtn.SetEnable(false, true);
		this.SetDefaultCheckBtn();
		return true;
	}

	/// <summary>
	/// When the box is checked, the label switches to the "all off" text, and when unchecked, back
	/// to "all on". Every grid item is then set to match, and the price and button are refreshed.
	/// </summary>
	protected bool FUNC_CHECK_SELECT_ALL(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		GVWndCheck gvwndCheck = MgrWnd.Find(this.ID_CHK_SELECT_ALL) as GVWndCheck;
		WndLbl wndLbl = MgrWnd.Find(this.ID_LBL_SELECT_ALL) as WndLbl;
		GVChildGridShipPart gvchildGridShipPart = MgrWnd.Find(this.ID_WND_PARTS_GRID) as GVChildGridShipPart;
		// If any of the three windows is missing, the click is still reported as handled.
		if (gvwndCheck == null || wndLbl == null || gvchildGridShipPart == null)
		{
			return true;
		}
		if (gvwndCheck.IS_CHECK)
		{
			wndLbl.SetText(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SELL_ALLOFF));
		}
		else
		{
			wndLbl.SetText(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SELL_ALLON));
		}
		gvchildGridShipPart.CheckAll(gvwndCheck.IS_CHECK);
		this.RefleshPartsInfoSelectAll();
		return true;
	}

	/// <summary>
	/// Unchecks select-all and restores its "all on" label. It is called after single-item
	/// selection changes and after a sale.
	/// </summary>
	protected void SetDefaultCheckBtn()
	{
		GVWndCheck gvwndCheck = MgrWnd.Find(this.ID_CHK_SELECT_ALL) as GVWndCheck;
		WndLbl wndLbl = MgrWnd.Find(this.ID_LBL_SELECT_ALL) as WndLbl;
		if (gvwndCheck != null && wndLbl != null)
		{
			gvwndCheck.Check(false);
			wndLbl.SetText(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SELL_ALLON));
		}
	}
}

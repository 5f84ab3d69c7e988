/*
 * Runs the "others" shop panel. MakeGrid lists premium-service sale items plus five fixed
 * expansion entries, padded to MAX_SEL slots, in a GVChildGridShopOthers child.
 * FUNC_GRID_SHOP_OTHERS routes that child's commands to an Exec method or to the premium popup.
 * Each Exec method checks a cap and the jewel total, shows ShowConfirm on failure, and otherwise
 * opens a yes/no dialog whose yes callback sends a protocol request. The reply handlers registered
 * in OnCreate re-init the shared MgrGVPlayer status, refresh or rebuild the grid, and show a
 * result message.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndShopSystem : WndBase
{
	/// <summary>
	/// Selects the message shown by ShowConfirm. Each value maps to exactly one message in that
	/// switch.
	/// </summary>
	protected enum	E_CONFIRM
	{
		SUCCESS = 0,
		MAX_LIMIT,
		NO_JEWEL,
		MAX_STOCK,
		SUCCESS_STOCK,
		MAX_SHIP_STOCK,
		SUCCESS_SHIP_STOCK,
		MAX_SHIP_PART,
		SUCCESS_PART_STOCK,
		MAX_BLUEPRINT,
		SUCCESS_BLUEPRINT_STOCK
	};

	private static int	DEF_COLS		= 2;
	/// <summary>
	/// GetList pads its result with INVALID entries up to this count, so the grid always receives
	/// at least 8 entries.
	/// </summary>
	private static int	MAX_SEL			= 8;
	private const int	X_LIST			= 12;
	private const int	Y_LIST			= 21;
	private static int	DEF_ROWS		= 3;
	/// <summary>
	/// These IDs are drawn per instance at construction. They key Find, FindDestroy and RegCommand
	/// for the grid, the premium popup and the payment button.
	/// </summary>
	private	int	ID_GRID_SHOP_OTHERS	= MgrWnd.GetNewWindowID();
	private	int ID_WND_PREMIUM_SERVICE= MgrWnd.GetNewWindowID();
	private	int	ID_BTN_PAYMENT_INFO	= MgrWnd.GetNewWindowID();

	public GVWndShopSystem()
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

	/// <summary>
	/// The protocol callbacks are registered only here, not in Rebuild. SHOP_BUY_ITEM is the only
	/// request given a failure handler, which releases the lock taken by MakePremiumServiceWindow.
	/// </summary>
	public override void OnCreate()
	{
		MakeGrid();
		
		MgrGVProtcol.RegCallBack(E_PROTO.OFFICER_MAX, 		this.CB_OFFICER_MAX_S,		null);
		MgrGVProtcol.RegCallBack(E_PROTO.BUY_CARD_STOCK, 	this.CB_BUY_CARD_STOCK_S,	null);
		MgrGVProtcol.RegCallBack(E_PROTO.BUY_SHIP_STOCK, 	this.CB_BUY_SHIP_STOCK_S,	null);
		MgrGVProtcol.RegCallBack(E_PROTO.BUY_SHIP_PART_STOCK, 	this.CB_BUY_SHIP_PART_STOCK_S,	null);
		MgrGVProtcol.RegCallBack(E_PROTO.BUY_BLUEPRINT_STOCK, 	this.CB_BUY_BLUEPRINT_STOCK_S,	null);
		MgrGVProtcol.RegCallBack(E_PROTO.SHOP_BUY_ITEM, 	this.CB_SHOP_BUY_ITEM_S,	this.CB_SHOP_BUY_ITEM_F);

		base.OnCreate();
	}

	/// <summary>
	/// Rebuild recreates only the grid. The callbacks registered in OnCreate are left in place.
	/// </summary>
	public override void Rebuild()
	{
		MakeGrid();
		base.Rebuild();
	}

	public static int CalcWidth()
	{
		return 959;
	}
	
	public static int CalcHeight()
	{
		return 449;
	}

	/// <summary>
	/// The old grid is destroyed by ID first, so the ID refers only to the new child, and the
	/// command handler is registered again for it. Rows example: 8 entries over 2 columns gives 4
	/// rows, and 9 entries gives 5; DEF_ROWS is the floor.
	/// </summary>
	protected void MakeGrid()
	{
		MgrWnd.FindDestroy(ID_GRID_SHOP_OTHERS);

		List<GVSPItemShopOthers> arParam = GetList();

		int rows = Mathf.CeilToInt((float)arParam.Count / (float)DEF_COLS);
		rows = rows < DEF_ROWS ? DEF_ROWS : rows;
		
		GVSPGridShopOthers param = new GVSPGridShopOthers(DEF_COLS, DEF_COLS, DEF_ROWS, rows, arParam);
		int w = GVChildGridShopOthers.CalcWidth(DEF_COLS, DEF_ROWS, rows);
		int h = GVChildGridShopOthers.CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS);
		
		MgrWnd.CreateWindow<GVChildGridShopOthers>(new InfoWnd(ID_GRID_SHOP_OTHERS,
		                                                       X_LIST,
		                                                       Y_LIST,
		                                                       w,
		                                                       h,
		                                                       this){
			                                                       PARAM = param
		});
		
		RegCommand(ID_GRID_SHOP_OTHERS, this.FUNC_GRID_SHOP_OTHERS);
	}
	
	/// <summary>
	/// Returns true when the type is handled and false otherwise. Type 28 carries the sale item ID
	/// as a boxed int, which must be exactly an Int32 for the unboxing cast to succeed.
	/// </summary>
	protected bool FUNC_GRID_SHOP_OTHERS(int _type, object _param)
	{
		switch( _type){
		case 23:
			this.ExecOfficerMax();
			return true;
		case 24:
			this.ExecBuyCardStock();
			return true;
		case 25:
			this.ExecBuyShipStock();
			return true;
		case 26:
			this.ExecBuyShipPartStock();
			return true;
		case 27:
			this.ExecBuyBlueprintStock();
			return true;
		case 28:
			this.MakePremiumServiceWindow((System.Int32)_param);
			return true;
		default:
			break;
		}
		
		return false;
	}

	/// <summary>
	/// Entries come in a fixed order: premium sale entries in SALE_ID_ARRAY order, then five fixed
	/// expansion entries, then INVALID padding. Each entry takes the next index from len. A sale ID
	/// with no shop record, no item record, or a category other than PREMIUM_SEVICE is skipped
	/// without using an index. With 2 premium items, indices 0–1 are premium, 2–6 are fixed and 7
	/// is padding; with 4 premium items, len reaches 9 and no padding is added.
	/// </summary>
	protected List<GVSPItemShopOthers>	GetList(){
		List<GVSPItemShopOthers>	param_list 	= new List<GVSPItemShopOthers>();
		int				len	= 0;

		foreach(int nSaleID in MgrGVPlayer.PAYMENT.SALE_ID_ARRAY)
		{
			S_FIX_ITEM_SHOP_ITEM	pData	= MgrGVFix.FindDataItemShopItem(nSaleID);
			if( pData == null){
				continue;
			}
			
			S_FIX_ITEM	pItem	= MgrGVFix.FindDataItem(pData.ITEM_ID);
			if( pItem == null){
				continue;
			}
			
			if( pItem.CATEGORY != (int)E_ITEM_KIND.PREMIUM_SEVICE){
				continue;
			}
			
			param_list.Add(new GVSPItemShopOthers(len++, pData.ID, GVSelItemShopOthers.E_MODE.PREMIUM_SERVICE));
		}
		
		param_list.Add(new GVSPItemShopOthers(len++, 0, GVSelItemShopOthers.E_MODE.OFFICER_MAX_LIMIT));
		param_list.Add(new GVSPItemShopOthers(len++, 0, GVSelItemShopOthers.E_MODE.OFFICER_STOCK_MAX_LIMIT));
		param_list.Add(new GVSPItemShopOthers(len++, 0, GVSelItemShopOthers.E_MODE.SHIP_STOCK_MAX_LIMIT));
		param_list.Add(new GVSPItemShopOthers(len++, 0, GVSelItemShopOthers.E_MODE.SHIP_PART_STOCK_MAX_LIMIT));
		param_list.Add(new GVSPItemShopOthers(len++, 0, GVSelItemShopOthers.E_MODE.BLUEPRINT_STOCK_MAX_LIMIT));
		
		for(int i=len; i<MAX_SEL; ++i){
			param_list.Add(new GVSPItemShopOthers(i, 0, GVSelItemShopOthers.E_MODE.INVALID));
		}

		return param_list;
	}
	
	/// <summary>
	/// Creates a 340x48 generic button at (304, 385) labelled with a system message. Its commands
	/// are routed to FUNC_BTN_PAYMENT.
	/// </summary>
	protected	void	MakePaymentButton(){
		int x	= 304;
		int y	= 385;

		int w	= 340;
		int h	= 48;

		InfoWnd			param = new InfoWnd(ID_BTN_PAYMENT_INFO, x, y, 0, 0, this);
		GVWPComBtn		pcontrol = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_IXDALOR_RULE_01));
		pcontrol.SetSize(w, h);
		param.PARAM		= pcontrol;
		GVWndComBtn.CreateFunc(param);
		
		RegCommand(ID_BTN_PAYMENT_INFO, this.FUNC_BTN_PAYMENT);
	}

	/// <summary>
	/// Type 0 is reported as handled with no further action; any other type returns false.
	/// </summary>
	protected bool FUNC_BTN_PAYMENT(int _type, object _param)
	{
		switch (_type) {
		case 0:
			return true;
		default:
			break;
		}
		
		return false;
	}
	
	/// <summary>
	/// The guards run in order: first the cap of 28 on CARD_MAX_NUM, then the 18-jewel threshold.
	/// Only when both pass does the payment yes/no dialog open, and only its yes callback sends
	/// OFFICER_MAX. The message receives the current count, the cap, the next count, the current
	/// max, and max plus 5.
	/// </summary>
	protected void ExecOfficerMax(){
		int	max_no	= 28;
		if( MgrGVPlayer.STATUS.CARD_MAX_NUM >= max_no){
			ShowConfirm(E_CONFIRM.MAX_LIMIT);
			return;
		}

		int	nUse	= 18;
		if( MgrGVPlayer.STATUS.JEWEL_TOTAL < nUse){
			ShowConfirm(E_CONFIRM.NO_JEWEL);
			return;
		}

		int	current	= MgrGVPlayer.STATUS.CARD_MAX_NUM;
		int	next	= MgrGVPlayer.STATUS.CARD_MAX_NUM + 1;
		int	max		= MgrGVPlayer.STATUS.CARD_MAX;
		int	max_next	= max + 5;

		string strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_EXPANSION_04, current, max_no, next, max, max_next);
		WndParamYesNo			param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strMes, DefsCol.UI);
		GVWndYesNo.Create (param, this.CB_OFFICER_MAX_Y, null, true, true);
	}

	/// <summary>
	/// Opens a message-only CONFIRM_MES dialog. Its callback CB_CONFIRM has an empty body, so the
	/// dialog only informs the player.
	/// </summary>
	protected void	ShowConfirm(E_CONFIRM eConfirm)
	{
		string strMes = string.Empty;
		switch( eConfirm)
		{
		case E_CONFIRM.SUCCESS:
			strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_EXPANSION_06);
			break;
		case E_CONFIRM.MAX_LIMIT:
			strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_EXPANSION_05);
			break;
		case E_CONFIRM.NO_JEWEL:
			strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_GEM03);
			break;
		case E_CONFIRM.MAX_STOCK:
			strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_OFFICERSTANDBY_05);
			break;
		case E_CONFIRM.SUCCESS_STOCK:
			strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_OFFICERSTANDBY_06);
			break;
		case E_CONFIRM.MAX_SHIP_STOCK:
			strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPDOCK_05);
			break;
		case E_CONFIRM.SUCCESS_SHIP_STOCK:
			strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPDOCK_06);
			break;
		case E_CONFIRM.MAX_SHIP_PART:
			strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPPARTDOCK_05);
			break;
		case E_CONFIRM.SUCCESS_PART_STOCK:
			strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPPARTDOCK_06);
			break;
		case E_CONFIRM.MAX_BLUEPRINT:
			strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPBLUEPRINTDOCK_05);
			break;
		case E_CONFIRM.SUCCESS_BLUEPRINT_STOCK:
			strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPBLUEPRINTDOCK_06);
			break;
		}

		WndParamYesNo			param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
		GVWndYesNo.Create (param, CB_CONFIRM, null, false, true);
	}

	protected void	CB_CONFIRM(object rParam){
	}

	/// <summary>
	/// Sends an empty JSONPack body; the reply is handled in CB_OFFICER_MAX_S.
	/// </summary>
	protected void	CB_OFFICER_MAX_Y(object rParam){
		JSONPack	param	= new JSONPack();
		MgrGVProtcol.Send(E_PROTO.OFFICER_MAX, param);
	}

	/// <summary>
	/// The stock reply handlers below follow the same sequence: present check, status re-init,
	/// status notify, grid refresh, result message.
	/// </summary>
	protected bool	CB_OFFICER_MAX_S(E_PROTO eProto, object rRecv){
		S_RECV_OFFICER_MAX_DATA	recv = rRecv as S_RECV_OFFICER_MAX_DATA;

		// This comparison runs before STATUS.Init, so it uses the present count held before this
		// reply is applied. A larger count in the reply opens the present notice.
		if( MgrGVPlayer.STATUS.PRESENT_NUM < recv.PLAYER_NOTICE_PRESENT_NUM){
			GVWndPresentAdd.Create(false);
		}

		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();

		// If the grid child still exists, it is refreshed in place with a freshly built list;
		// otherwise MakeGrid creates it again.
		GVChildGridShopOthers cshop = MgrWnd.Find(ID_GRID_SHOP_OTHERS) as GVChildGridShopOthers;
		if( cshop != null ){
			cshop.Refresh(this.GetList());
		}else{
			MakeGrid();
		}

		this.ShowConfirm(E_CONFIRM.SUCCESS);
		return true;
	}

	/// <summary>
	/// Yes callback of the card-stock dialog; the reply is handled in CB_BUY_CARD_STOCK_S.
	/// </summary>
	protected void	CB_BUY_CARD_STOCK_Y(object rParam){
		JSONPack	param	= new JSONPack();
		MgrGVProtcol.Send(E_PROTO.BUY_CARD_STOCK, param);
	}
	
	protected bool	CB_BUY_CARD_STOCK_S(E_PROTO eProto, object rRecv){
		S_RECV_BUY_CARD_STOCK_DATA	recv = rRecv as S_RECV_BUY_CARD_STOCK_DATA;
		
		if( MgrGVPlayer.STATUS.PRESENT_NUM < recv.PLAYER_NOTICE_PRESENT_NUM){
			GVWndPresentAdd.Create(false);
		}
		
		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		
		GVChildGridShopOthers cshop = MgrWnd.Find(ID_GRID_SHOP_OTHERS) as GVChildGridShopOthers;
		if( cshop != null ){
			cshop.Refresh(this.GetList());
		}else{
			MakeGrid();
		}
		
		this.ShowConfirm(E_CONFIRM.SUCCESS_STOCK);
		return true;
	}

	/// <summary>
	/// Follows the same flow as ExecOfficerMax: a cap of 28 on CARD_STOCK_MAX_NUM, a 12-jewel
	/// threshold, and GetMaxCardStock plus 5 in the message. Hitting the cap shows the MAX_LIMIT
	/// message.
	/// </summary>
	protected void ExecBuyCardStock()
	{
		int nNum = 28;
		if( MgrGVPlayer.STATUS.CARD_STOCK_MAX_NUM >= nNum){
			ShowConfirm(E_CONFIRM.MAX_LIMIT);
			return;
		}
		
		int	nUse	= 12;
		if( MgrGVPlayer.STATUS.JEWEL_TOTAL < nUse){
			ShowConfirm(E_CONFIRM.NO_JEWEL);
			return;
		}
		
		int	current	= MgrGVPlayer.STATUS.CARD_STOCK_MAX_NUM;
		int	next	= MgrGVPlayer.STATUS.CARD_STOCK_MAX_NUM + 1;
		int	max		= MgrGVPlayer.STATUS.GetMaxCardStock();
		int	max_next	= max + 5;
		
		string strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_OFFICERSTANDBY_04, current, nNum, next, max, max_next);
		WndParamYesNo			param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strMes, DefsCol.UI);
		GVWndYesNo.Create (param, this.CB_BUY_CARD_STOCK_Y, null, true, true);
	}

	/// <summary>
	/// Uses a cap of 27 on SHIP_STOCK_MAX_NUM and a 20-jewel threshold. The message shows a next
	/// maximum only 1 above GetMaxShipStock. Hitting the cap shows MAX_LIMIT.
	/// </summary>
	protected void ExecBuyShipStock()
	{
		int nNum = 27;
		if( MgrGVPlayer.STATUS.SHIP_STOCK_MAX_NUM >= nNum ){
			ShowConfirm(E_CONFIRM.MAX_LIMIT);
			return;
		}
		
		int	nUse	= 20;
		if( MgrGVPlayer.STATUS.JEWEL_TOTAL < nUse){
			ShowConfirm(E_CONFIRM.NO_JEWEL);
			return;
		}
		
		int	current	= MgrGVPlayer.STATUS.SHIP_STOCK_MAX_NUM;
		int	next	= MgrGVPlayer.STATUS.SHIP_STOCK_MAX_NUM + 1;
		int	max		= MgrGVPlayer.STATUS.GetMaxShipStock();
		int	max_next	= max + 1;
		
		string strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPDOCK_04, current, nNum, next, max, max_next);
		WndParamYesNo			param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strMes, DefsCol.UI);
		GVWndYesNo.Create (param, this.CB_BUY_SHIP_STOCK_Y, null, true, true);
	}

	protected void	CB_BUY_SHIP_STOCK_Y(object rParam){
		JSONPack	param	= new JSONPack();
		MgrGVProtcol.Send(E_PROTO.BUY_SHIP_STOCK, param);
	}
	
	protected bool	CB_BUY_SHIP_STOCK_S(E_PROTO eProto, object rRecv){
		S_RECV_BUY_SHIP_STOCK_DATA	recv = rRecv as S_RECV_BUY_SHIP_STOCK_DATA;
		
		if( MgrGVPlayer.STATUS.PRESENT_NUM < recv.PLAYER_NOTICE_PRESENT_NUM){
			GVWndPresentAdd.Create(false);
		}
		
		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		
		GVChildGridShopOthers cshop = MgrWnd.Find(ID_GRID_SHOP_OTHERS) as GVChildGridShopOthers;
		if( cshop != null ){
			cshop.Refresh(this.GetList());
		}else{
			MakeGrid();
		}
		
		this.ShowConfirm(E_CONFIRM.SUCCESS_SHIP_STOCK);
		return true;
	}

	/// <summary>
	/// Returns without taking the lock if either the shop record or its item record is missing.
	/// Otherwise the lock taken below stays held until the popup's close command,
	/// CB_SHOP_BUY_ITEM_S or CB_SHOP_BUY_ITEM_F releases it.
	/// </summary>
	protected void	MakePremiumServiceWindow(int nShopItemID){
		S_FIX_ITEM_SHOP_ITEM	pShopItem	= MgrGVFix.FindDataItemShopItem(nShopItemID);
		if( pShopItem == null){
			return;
		}
		
		S_FIX_ITEM	pItem	= MgrGVFix.FindDataItem(pShopItem.ITEM_ID);
		if( pItem == null){
			return;
		}

		MgrWnd.LockAdd();
		
		int w			= GVWndPremiumService.CalcWidth();
		int h			= GVWndPremiumService.CalcHeight();
		// 480 and 300 are half of the 960x600 sub-UI area, so the popup is centred on it, then
		// shifted down by 26. For example, a width of 400 gives x = 280.
		int x			= 480 - w / 2;
		int y			= 300 - h / 2 + 26;
		
		MgrWnd.CreateSubUI<GVWndPremiumService>(new InfoWnd(ID_WND_PREMIUM_SERVICE, x, y, w, h, this){
			PARAM = new GVWPPremiumService(GVWPPremiumService.E_MODE.SHOP, pItem.POWER, nShopItemID),
			PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600)
		}, 2);
		
		RegCommand(ID_WND_PREMIUM_SERVICE, this.FUNC_WND_PREMIUM_SERVICE);
	}
	
	/// <summary>
	/// Type 23 releases the lock and destroys the popup. Type 24 runs the purchase. Any other type
	/// returns false.
	/// </summary>
	protected bool FUNC_WND_PREMIUM_SERVICE(int _type, object _param)
	{
		switch( _type){
		case 23:
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_PREMIUM_SERVICE);
			return true;
		case 24:	// 구입
		{
			// _param must be a boxed ushort, because both this cast and the one used for
			// PRODUCT_ID unbox it directly.
			ushort nItemID	= (ushort)_param;
			S_FIX_ITEM_SHOP_ITEM	pItem	= MgrGVFix.FindDataItemShopItem(nItemID);
			if( pItem == null){
				return true;
			}

			// Discount example: a price of 200 with 25 from the first campaign target gives 200 *
			// 75 / 100 = 150. The clamp keeps the cost between 0 and the list price, so a negative
			// percent never raises it and a percent above 100 yields 0.
			int nCost = pItem.PRICE_TW;
			int nPer		= 0;
			S_INFO_CAMPAIGN	pCampaign	= MgrGVPlayer.CAMPAIGN_LIST.GetActivePremiumServiceDiscountCampaign();
			if( pCampaign != null){
				nPer		= (int)pCampaign.TARGET_ARRAY[0];
				nCost	= Mathf.Clamp(nCost*(100 - nPer)/100, 0, nCost);
			}

			// When the jewel total is too low, only the message is shown. The popup stays open and
			// the lock stays held.
			if( MgrGVPlayer.STATUS.JEWEL_TOTAL < nCost){
				ShowConfirm(E_CONFIRM.NO_JEWEL);
				return true;
			}

			// The popup is destroyed before sending, but the lock is kept until the SHOP_BUY_ITEM
			// success or failure handler releases it.
			MgrWnd.FindDestroy(ID_WND_PREMIUM_SERVICE);

			S_SEND_SHOP_BUY_ITEM_DATA	param	= new S_SEND_SHOP_BUY_ITEM_DATA();
			param.PRODUCT_ID	= (ushort)_param;
			MgrGVProtcol.Send(E_PROTO.SHOP_BUY_ITEM,	param);
		}
			return true;
		default:
			break;
		}
		return false;
	}
	
	/// <summary>
	/// Applies the purchase reply. It releases the lock, replaces status, items, premium services
	/// and limit items, refreshes the grid, and then names the bought item in a message.
	/// </summary>
	protected bool 	CB_SHOP_BUY_ITEM_S(E_PROTO _proto, object _param)
	{
		MgrWnd.LockDel();

		S_RECV_SHOP_BUY_ITEM_DATA			pData	= _param as S_RECV_SHOP_BUY_ITEM_DATA;

		if( MgrGVPlayer.STATUS.PRESENT_NUM < pData.PLAYER_NOTICE_PRESENT_NUM){
			GVWndPresentAdd.Create(false);
		}
		
		MgrGVPlayer.STATUS.Init(pData.GET_PLAYER());
		// The item list is cleared before Init, so afterwards it holds only the items carried by
		// this reply.
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init(pData.ITEM_ID, pData.ITEM_NUM);
		MgrGVPlayer.PREMIUM_SERVICE.InitPremiumService(pData.GET_PREMIUM_SERVICE());
		MgrGVPlayer.PAYMENT.InitLimitItem(pData.LIMIT_ITEM_LIST, pData.LIMIT_ITEM_COUNT);

		GVWndPlayerStatus.NotifyUpdate();

		GVChildGridShopOthers cshop = MgrWnd.Find(ID_GRID_SHOP_OTHERS) as GVChildGridShopOthers;
		if( cshop != null ){
			cshop.Refresh(this.GetList());
		}else{
			MakeGrid();
		}

		// The grid is already refreshed by this point. A missing shop or item record therefore
		// skips only the final message.
		S_FIX_ITEM_SHOP_ITEM	pItem	= MgrGVFix.FindDataItemShopItem(pData.PRODUCT_ID);
		if( pItem == null){
			return true;
		}

		S_FIX_ITEM		pItemItem	= MgrGVFix.FindDataItem(pItem.ITEM_ID);
		if( pItemItem == null){
			return true;
		}
		
		string					mes	= MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BUY, pItemItem.NAME);
		WndParamYesNo			param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create (param, FUNC_YESNO_CONFIRM, null, false, true);

		return true;
	}

	/// <summary>
	/// The failure path only releases the lock; the popup was already destroyed before the send.
	/// </summary>
	protected bool 	CB_SHOP_BUY_ITEM_F(E_PROTO _proto, object _param)
	{
		MgrWnd.LockDel();
		return true;
	}

	protected void FUNC_YESNO_CONFIRM(object _param){
	}

	/// <summary>
	/// Uses a cap of 20 on SHIP_PART_STOCK_MAX_NUM, reported with MAX_SHIP_PART. It needs 20
	/// jewels, and the message shows GetMaxShipPartStock plus 5.
	/// </summary>
	protected void ExecBuyShipPartStock()
	{
		int nNum = 20;
		if( MgrGVPlayer.STATUS.SHIP_PART_STOCK_MAX_NUM >= nNum){
			ShowConfirm(E_CONFIRM.MAX_SHIP_PART);
			return;
		}
		
		int	nUse	= 20;
		if( MgrGVPlayer.STATUS.JEWEL_TOTAL < nUse){
			ShowConfirm(E_CONFIRM.NO_JEWEL);
			return;
		}
		
		int	current	= MgrGVPlayer.STATUS.SHIP_PART_STOCK_MAX_NUM;
		int	next	= MgrGVPlayer.STATUS.SHIP_PART_STOCK_MAX_NUM + 1;
		int	max		= MgrGVPlayer.STATUS.GetMaxShipPartStock();
		int	max_next	= max + 5;
		
		string strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPPARTDOCK_04, current, nNum, next, max, max_next);
		WndParamYesNo			param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strMes, DefsCol.UI);
		GVWndYesNo.Create (param, this.CB_BUY_SHIP_PART_STOCK_Y, null, true, true);
	}

	protected void	CB_BUY_SHIP_PART_STOCK_Y(object rParam){
		JSONPack	param	= new JSONPack();
		MgrGVProtcol.Send(E_PROTO.BUY_SHIP_PART_STOCK, param);
	}
	
	protected bool	CB_BUY_SHIP_PART_STOCK_S(E_PROTO eProto, object rRecv){
		S_RECV_BUY_SHIP_PART_STOCK_DATA	recv = rRecv as S_RECV_BUY_SHIP_PART_STOCK_DATA;
		
		if( MgrGVPlayer.STATUS.PRESENT_NUM < recv.PLAYER_NOTICE_PRESENT_NUM){
			GVWndPresentAdd.Create(false);
		}
		
		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		
		GVChildGridShopOthers cshop = MgrWnd.Find(ID_GRID_SHOP_OTHERS) as GVChildGridShopOthers;
		if( cshop != null ){
			cshop.Refresh(this.GetList());
		}else{
			MakeGrid();
		}
		
		this.ShowConfirm(E_CONFIRM.SUCCESS_PART_STOCK);
		return true;
	}

	/// <summary>
	/// Uses a cap of 20 on BLUEPRINT_STOCK_MAX_NUM, reported with MAX_BLUEPRINT. It needs 20
	/// jewels, and the message shows GetMaxBlueprintStock plus 1.
	/// </summary>
	protected void ExecBuyBlueprintStock()
	{
		int nNum = 20;
		if( MgrGVPlayer.STATUS.BLUEPRINT_STOCK_MAX_NUM >= nNum){
			ShowConfirm(E_CONFIRM.MAX_BLUEPRINT);
			return;
		}
		
		int	nUse	= 20;
		if( MgrGVPlayer.STATUS.JEWEL_TOTAL < nUse){
			ShowConfirm(E_CONFIRM.NO_JEWEL);
			return;
		}
		
		int	current	= MgrGVPlayer.STATUS.BLUEPRINT_STOCK_MAX_NUM;
		int	next	= MgrGVPlayer.STATUS.BLUEPRINT_STOCK_MAX_NUM + 1;
		int	max		= MgrGVPlayer.STATUS.GetMaxBlueprintStock();
		int	max_next	= max + 1;
		
		string strMes	= MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPBLUEPRINTDOCK_04, current, nNum, next, max, max_next);
		WndParamYesNo			param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strMes, DefsCol.UI);
		GVWndYesNo.Create (param, this.CB_BUY_BLUEPRINT_STOCK_Y, null, true, true);
	}

	protected void	CB_BUY_BLUEPRINT_STOCK_Y(object rParam){
		JSONPack	param	= new JSONPack();
		MgrGVProtcol.Send(E_PROTO.BUY_BLUEPRINT_STOCK, param);
	}
	
	protected bool	CB_BUY_BLUEPRINT_STOCK_S(E_PROTO eProto, object rRecv){
		S_RECV_BUY_BLUEPRINT_STOCK_DATA	recv = rRecv as S_RECV_BUY_BLUEPRINT_STOCK_DATA;
		
		if( MgrGVPlayer.STATUS.PRESENT_NUM < recv.PLAYER_NOTICE_PRESENT_NUM){
			GVWndPresentAdd.Create(false);
		}
		
		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		
		GVChildGridShopOthers cshop = MgrWnd.Find(ID_GRID_SHOP_OTHERS) as GVChildGridShopOthers;
		if( cshop != null ){
			cshop.Refresh(this.GetList());
		}else{
			MakeGrid();
		}
		
		this.ShowConfirm(E_CONFIRM.SUCCESS_BLUEPRINT_STOCK);
		return true;
	}

}

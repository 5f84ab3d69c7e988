/*
 * Shows a premium service window built from a GVWPPremiumService parameter. Without that parameter
 * only the base window is created. Otherwise it draws a title sprite and four corner sprites, then
 * the item content, the detail list and the buttons, all chosen by the parameter's mode. SHOP mode
 * offers a buy button and shows the service length in days. LOGIN mode shows a bonus note and a
 * confirm button instead of the top close button. Other modes show the player's expiry time. The
 * buttons report back by posting E_COM values to the window's own ID.
 */
using System;
using UnityEngine;

public class GVWndPremiumService : WndBase
{
	public enum E_COM
	{
		/// <summary>
		/// Values start at 22, so CLOSE is 23 and BUY is 24; these are the command numbers posted
		/// through PostCommand.
		/// </summary>
		INVALID = 22,
		CLOSE,
		BUY
	}

	private const int BACK_X = 52;

	private const int BACK_Y = 49;

	private const int LIST_X = 61;

	private const int LIST_Y = 156;

	private const int ICON_X = 63;

	private const int ICON_Y = 72;

	private const int ICON_S = 62;

	private const int TEXT_CG_X = 192;

	private const int TEXT_CG_Y = 17;

	private const int TITLE_X = 145;

	private const int TITLE_Y = 97;

	private const int TIME_X = 313;

	private const int EXPLAIN_X = 62;

	private const int EXPLAIN_Y = 376;

	/// <summary>
	/// The detail list is padded to and sized for this many rows; MakeList uses the literal 1 in
	/// its place.
	/// </summary>
	private const int SHOW_ITEM_NUM = 1;

	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	private int ID_BTN_BUY = MgrWnd.GetNewWindowID();

	private int ID_CHILD_PREMIUM_SERVICE_DETAIL_LIST = MgrWnd.GetNewWindowID();

	private void Start()
	{
	}

	private void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		GVWPPremiumService parameter = base.GetParam<GVWPPremiumService>();
		if (parameter == null)
		{
			base.OnCreate();
			return;
		}
		IWTextCGSpr titleSpr = new IWTextCGSpr(48, 192, 17, 386, 39, this);
		MgrWnd.CreateSpr(titleSpr);
		IWIconSpr cornerTopLeft = new IWIconSpr(336, -2, -1, this);
		MgrWnd.CreateSpr(cornerTopLeft);
		// The corners are placed from the window size: bottom-left y is 430 - 49 = 381, top-right
		// x is 766 - 53 = 713, and bottom-right y is 430 - 48 = 382.
		IWIconSpr cornerBottomLeft = new IWIconSpr(335, -2, GVWndPremiumService.CalcHeight() - 49, this);
		MgrWnd.CreateSpr(cornerBottomLeft);
		IWIconSpr cornerTopRight = new IWIconSpr(338, GVWndPremiumService.CalcWidth() - 53, -1, this);
		MgrWnd.CreateSpr(cornerTopRight);
		IWIconSpr cornerBottomRight = new IWIconSpr(337, GVWndPremiumService.CalcWidth() - 53, GVWndPremiumService.CalcHeight() - 48, this);
		MgrWnd.CreateSpr(cornerBottomRight);
		this.MakeContent(parameter.PREMIUM_SERVICE_ID, parameter.MODE);
		this.MakeList(parameter);
		this.MakeButton(parameter.MODE, parameter.SHOP_ITEM_ID);
		// The close handler is registered after MakeButton, and it also serves the LOGIN confirm
		// button, which shares ID_BTN_CLOSE.
		base.RegCommand(this.ID_BTN_CLOSE, new WndBase.CmdTable(this.FUNC_BTN_CLOSE));
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 766;
	}

	public static int CalcHeight()
	{
		return 430;
	}

	/// <summary>
	/// Adds one disabled row for every detail mode except INVALID, and skips BUY in LOGIN mode.
	/// rowIndex counts only the rows actually added, so row numbers stay consecutive after a skip.
	/// </summary>
	public void MakeList(GVWPPremiumService rParam)
	{
		MgrWnd.FindDestroy(this.ID_CHILD_PREMIUM_SERVICE_DETAIL_LIST);
		int rowIndex = 0;
		System.Collections.Generic.List<GVSPItemPremiumServiceDetail> detailList = new System.Collections.Generic.List<GVSPItemPremiumServiceDetail>();
		foreach (object modeValue in Enum.GetValues(typeof(GVSelItemPremiumServiceDetail.E_MODE)))
		{
			if ((GVSelItemPremiumServiceDetail.E_MODE)modeValue != GVSelItemPremiumServiceDetail.E_MODE.INVALID)
			{
				if (rParam.MODE != GVWPPremiumService.E_MODE.LOGIN || (GVSelItemPremiumServiceDetail.E_MODE)modeValue != GVSelItemPremiumServiceDetail.E_MODE.BUY)
				{
					GVSPItemPremiumServiceDetail detail = new GVSPItemPremiumServiceDetail(rowIndex++, rParam, (GVSelItemPremiumServiceDetail.E_MODE)modeValue);
					detail.SetEnable(false);
					detailList.Add(detail);
				}
			}
		}
		// Pads with empty disabled rows up to one row: an empty list gets one, and a list with any
		// rows gets none.
		for (int j = detailList.Count; j < 1; j++)
		{
			GVSPItemPremiumServiceDetail emptyDetail = new GVSPItemPremiumServiceDetail(0);
			emptyDetail.SetEnable(false);
			detailList.Add(emptyDetail);
		}
		// The list sits at 61, 156 and is sized for one visible row, while its parameter carries
		// the full row count.
		MgrWnd.CreateWindow<GVChildListPremiumServiceDetail>(new InfoWnd(this.ID_CHILD_PREMIUM_SERVICE_DETAIL_LIST, 61, 156, GVChildListPremiumServiceDetail.CalcWidth(), GVChildListPremiumServiceDetail.CalcHeight(1), this)
		{
			PARAM = new GVSPListPremiumServiceDetail(1, detailList.Count, detailList)
		});
	}

	/// <summary>
	/// Draws nothing when either the service or its item is missing from the fixed data. Otherwise
	/// it draws a 62 by 62 item image at 63, 72, then the item name and an expiry line on the row
	/// at y 97.
	/// </summary>
	protected void MakeContent(int nID, GVWPPremiumService.E_MODE eMode)
	{
		S_FIX_PREMIUM_SERVICE s_FIX_PREMIUM_SERVICE = MgrGVFix.FindDataPremiumService(nID);
		if (s_FIX_PREMIUM_SERVICE == null)
		{
			return;
		}
		S_FIX_ITEM s_FIX_ITEM = MgrGVFix.FindDataItem(s_FIX_PREMIUM_SERVICE.ITEM_ID);
		if (s_FIX_ITEM == null)
		{
			return;
		}
		InfoWnd infoWnd = new IWItemSpr(s_FIX_ITEM.IMAGE_ID, 63, 72, 62, 62, this);
		infoWnd.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
		GVWndFStill.CreateFunc(infoWnd);
		string title = s_FIX_ITEM.NAME;
		MgrWnd.CreateLbl(new InfoWndLbl(title, DefsCol.UI, 145, 97, MgrSystem.FS_W20, this));
		if (eMode == GVWPPremiumService.E_MODE.LOGIN)
		{
			string loginBonusExp = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_PREMIUMSERVICE_LOGINBONUS_EXP);
			InfoWndLbl loginBonusExpLabel = new InfoWndLbl(loginBonusExp, DefsCol.UI, 62, 376, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(loginBonusExpLabel);
		}
		string expirationText = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_PREMIUMSERVICE_EXPIRATION_DATE) + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COLON);
		// SHOP shows the fixed duration with a day suffix; the other modes show the player's end
		// time as year, month, day, hour and minute.
		if (eMode == GVWPPremiumService.E_MODE.SHOP)
		{
			expirationText = expirationText + s_FIX_PREMIUM_SERVICE.TIME + MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_PREMIUMSERVICE_DAY);
		}
		else
		{
			S_INFO_PREMIUM_SERVICE premiumService = MgrGVPlayer.PREMIUM_SERVICE.GetPremiumService(nID);
			if (premiumService != null)
			{
				// DateTime.Parse throws a FormatException when END_TIME is not a parsable date.
				// With no player record, the label shows only the heading and colon.
				DateTime cashTimeLimit = DateTime.Parse(premiumService.END_TIME);
				expirationText += MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_PREMIUMSERVICE_COUNT_YMDHM, new object[]
				{
					cashTimeLimit.Year,
					cashTimeLimit.Month,
					cashTimeLimit.Day,
					cashTimeLimit.Hour,
					cashTimeLimit.Minute
				});
			}
		}
		InfoWndLbl expirationLabel = new InfoWndLbl(expirationText, DefsCol.UI, 313, 97, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(expirationLabel);
	}

	protected void MakeButton(GVWPPremiumService.E_MODE eMode, int nShopItemID)
	{
		if (eMode != GVWPPremiumService.E_MODE.LOGIN)
		{
			// The top close button sits at x 766 - 52 = 714 and y -49, above the window's top
			// edge, and is left out in LOGIN mode.
			InfoWnd closeInfo = new InfoWnd(this.ID_BTN_CLOSE, GVWndPremiumService.CalcWidth() - 52, -49, 0, 0, this);
			GVWPComBtn closeParam = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME));
			closeInfo.PARAM = closeParam;
			GVWndComBtn.CreateFunc(closeInfo);
		}
		// The bottom button shares one position computed from the common-button helpers, shifted
		// 72 pixels right.
		int btnX = GVWndComBtn.ComX(GVWndPremiumService.CalcWidth(), 7, 0) + 72;
		int btnY = GVWndComBtn.ComY(GVWndPremiumService.CalcHeight());
		if (eMode == GVWPPremiumService.E_MODE.SHOP)
		{
			InfoWnd buyInfo = new InfoWnd(this.ID_BTN_BUY, btnX, btnY, 0, 0, this);
			GVWPComBtn buyParam = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PURCHASE));
			buyInfo.PARAM = buyParam;
			GVWndComBtn gVWndComBtn = GVWndComBtn.CreateFunc(buyInfo);
			if (gVWndComBtn != null)
			{
				// The shop item ID is passed to the button as a ushort parameter.
				gVWndComBtn.SetParam((ushort)nShopItemID);
			}
			base.RegCommand(this.ID_BTN_BUY, new WndBase.CmdTable(this.FUNC_BTN_BUY));
		}
		else if (eMode == GVWPPremiumService.E_MODE.LOGIN)
		{
			// Reusing ID_BTN_CLOSE makes the confirm button post CLOSE through FUNC_BTN_CLOSE.
			InfoWnd confirmInfo = new InfoWnd(this.ID_BTN_CLOSE, btnX, btnY, 0, 0, this);
			GVWPComBtn confirmParam = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_BTN_CONFIRM));
			confirmInfo.PARAM = confirmParam;
			GVWndComBtn.CreateFunc(confirmInfo);
		}
	}

	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == 0)
		{
			this.PostCommand(this.ID, (int)GVWndPremiumService.E_COM.CLOSE, _param);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true for every type 0 press, including early exits on missing data. If the service
	/// is already valid for the player, it shows a notice naming the item instead of posting BUY.
	/// </summary>
	protected bool FUNC_BTN_BUY(int _type, object _param)
	{
		if (_type == 0)
		{
			GVWPPremiumService parameter = base.GetParam<GVWPPremiumService>();
			if (parameter == null)
			{
				return true;
			}
			if (MgrGVPlayer.PREMIUM_SERVICE.IsValidPremiumService(parameter.PREMIUM_SERVICE_ID))
			{
				S_FIX_PREMIUM_SERVICE s_FIX_PREMIUM_SERVICE = MgrGVFix.FindDataPremiumService(parameter.PREMIUM_SERVICE_ID);
				if (s_FIX_PREMIUM_SERVICE == null)
				{
					return true;
				}
				S_FIX_ITEM s_FIX_ITEM = MgrGVFix.FindDataItem(s_FIX_PREMIUM_SERVICE.ITEM_ID);
				if (s_FIX_ITEM == null)
				{
					return true;
				}
				string nText = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_PREMIUMSERVICE_CANNOT_BUY, new object[]
				{
					s_FIX_ITEM.NAME
				});
				WndParamYesNo nParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, nText, DefsCol.UI);
				// The notice's callback, FUNC_YESNO_CONFIRM, has an empty body, so answering it
				// leaves this window as it is.
				GVWndYesNo.Create(nParam, new WndYesNo.YesNoCallBack(this.FUNC_YESNO_CONFIRM), null, false, true);
				return true;
			}
			else
			{
				this.PostCommand(this.ID, (int)GVWndPremiumService.E_COM.BUY, _param);
			}
			return true;
		}
		return false;
	}

	protected void FUNC_YESNO_CONFIRM(object _param)
	{
	}
}

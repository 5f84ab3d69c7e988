/*
 * Confirms one vital recovery and applies the server's result. Create screens out two cases and
 * returns null for both: full vital shows a notice, and a player with no free recovery and none of
 * item 20 is offered the shop instead. Otherwise it opens modal 66, two font rows taller when a
 * message is given. OnCreate lays out counts and vital before and after, and picks its texts with
 * the same priority the charge button uses: beginner free recovery first, then the VIP daily free
 * one, then held items. Every server reply closes the dialog, and success reloads player status
 * before calling the charge callback.
 */
using UnityEngine;

public class GVChargeVital : GVChargeBase
{
	public GVChargeVital()
	{
	}

	public void Start()
	{
	}

	public void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		string mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);
		bool bMsg = false;
		int nMsgH = 0;
		string strMsg = string.Empty;
		// A caller message adds one text row; nMsgH holds the extra height, two 16-pixel font rows,
		// which later pushes the buttons down.
		if (this.INIT_INFO.MSG != null)
		{
			strMsg = this.INIT_INFO.MSG + "\n";
			nMsgH = MgrSystem.FS_W16 * 2;
			bMsg = true;
		}
		InfoWndLbl lblMsg = new InfoWndLbl(strMsg.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblCountHead = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_ITEM_NUMBER), DefsCol.UI, MgrSystem.FS_W16, this);
		// Labels and counts follow one priority. Held items are the default. VIP_LEVEL > 0 with
		// IsFreeVitalRecv false replaces them with the VIP free values. A usable beginner recovery
		// replaces those again, so the beginner values win when both apply.
		if (MgrGVPlayer.STATUS.VIP_LEVEL > 0 && !MgrGVPlayer.STATUS.IsFreeVitalRecv())
		{
			lblCountHead = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_TUTORIAL_BEGINNER_FREE_VITAL), DefsCol.UI, MgrSystem.FS_W16, this);
		}
		if (MgrGVPlayer.STATUS.CanUsedFreeVitalRecoverByBeginner())
		{
			lblCountHead = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_TUTORIAL_BEGINNER_FREE_VITAL), DefsCol.UI, MgrSystem.FS_W16, this);
		}
		int nCount = (int)MgrGVPlayer.ITEM_LIST.GetItemCount(20);
		if (MgrGVPlayer.STATUS.VIP_LEVEL > 0 && !MgrGVPlayer.STATUS.IsFreeVitalRecv())
		{
			nCount = MgrGVPlayer.STATUS.FREE_VITAL_NUM;
		}
		if (MgrGVPlayer.STATUS.CanUsedFreeVitalRecoverByBeginner())
		{
			nCount = MgrGVPlayer.STATUS.FREE_VITAL_RECOVER_NUM_BY_BEGINNER;
		}
		InfoWndLbl lblCount = new InfoWndLbl(nCount.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblCountArrow = new InfoWndLbl(mes, DefsCol.UI, MgrSystem.FS_W16, this);
		// The after value assumes one use, e.g. 3 held shows 3 then 2.
		InfoWndLbl lblCountAfter = new InfoWndLbl((nCount - 1).ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblVitalHead = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_ITEM_STAMINA), DefsCol.UI, MgrSystem.FS_W16, this);
		int nCurVital = GVWndPlayerStatus.GetPlayerStatusCurVital();
		// One use restores half of WATER_MAX, capped at the maximum. With WATER_MAX 100, current
		// 70 gives 70 + 50 = 120, shown as 100, and current 30 shows 80. Integer division drops
		// the half for odd maxima, e.g. 101 / 2 = 50.
		int nVitalAdded = nCurVital + MgrGVPlayer.STATUS.WATER_MAX / 2;
		int nVitalAfter = Mathf.Min(MgrGVPlayer.STATUS.WATER_MAX, nVitalAdded);
		InfoWndLbl lblVital = new InfoWndLbl(nCurVital.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblVitalArrow = new InfoWndLbl(mes, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblVitalAfter = new InfoWndLbl(nVitalAfter.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblConfirm = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_ITEM_YN, new object[]
		{
			GVWndPlayerStatus.GetPlayerStatusVitalRecoveryTime()
		}), DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		if (MgrGVPlayer.STATUS.VIP_LEVEL > 0 && !MgrGVPlayer.STATUS.IsFreeVitalRecv())
		{
			lblConfirm = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_CONFIRM), DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		}
		if (MgrGVPlayer.STATUS.CanUsedFreeVitalRecoverByBeginner())
		{
			lblConfirm = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_TUTORIAL_BEGINNER_FREE_VITAL_CONFIRM), DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		}
		// Rows go top to bottom: optional message, count row, vital row, a divider, then the
		// confirm text. Both number rows pass the same 231 and 293 to InsertFlexR, so their before
		// and after values line up.
		this.m_Sizer = new WndSizer();
		this.m_Sizer.BeginVertical();
		if (bMsg)
		{
			this.m_Sizer.BeginHorizontal();
			this.m_Sizer.InsertHBlank(93);
			this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblMsg);
			this.m_Sizer.EndHorizontal();
		}
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertHBlank(108);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblCountHead);
		this.m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblCount, 231);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblCountArrow);
		this.m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblCountAfter, 293);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertHBlank(108);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblVitalHead);
		this.m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblVital, 231);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblVitalArrow);
		this.m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblVitalAfter, 293);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(5);
		InfoWnd lineInfo = new InfoWnd(340, 10, this);
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertHBlank(31);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndHLine.CreateFunc), lineInfo);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(11);
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertHBlank(201);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblConfirm);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.EndVertical();
		this.m_Sizer.Create(0, 24);
		int nChargeX = 36;
		// The buttons sit at a fixed y of 165, moved down by nMsgH so they stay clear of the extra
		// message row. Both buttons share this y.
		int nBtnY = 165 + nMsgH;
		int nCancelX = 202;
		int nCancelY = nBtnY;
		InfoWnd chargeInfo = new InfoWnd(ID_BTN_CHARGE, nChargeX, nBtnY, 0, 0, this);
		GVWPComBtn chargeParam = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES), GVWPComBtnFlex.E_SIZE.SP);
		chargeInfo.PARAM = chargeParam;
		GVWndComBtn btnCharge = GVWndComBtn.CreateFunc(chargeInfo);
		this.BtnCommonSetting(btnCharge);
		InfoWnd cancelInfo = new InfoWnd(ID_BTN_CANCEL, nCancelX, nCancelY, 0, 0, this);
		GVWPComBtn cancelParam = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO), GVWPComBtnFlex.E_SIZE.SP);
		cancelInfo.PARAM = cancelParam;
		GVWndComBtn btnCancel = GVWndComBtn.CreateFunc(cancelInfo);
		this.BtnCommonSetting(btnCancel);
		base.RegCommand(ID_BTN_CHARGE, new WndBase.CmdTable(this.FUNC_BTN_CHARGE));
		base.RegCommand(ID_BTN_CANCEL, new WndBase.CmdTable(this.FUNC_BTN_CANCEL));
		// Both server operations get success and failure handlers, and all four close this dialog.
		MgrGVProtcol.RegCallBack(E_PROTO.USE_RECOVER_VITAL_ITEM, new MgrGVProtcol.CallBackProtocol(this.CB_CHARGE_S), new MgrGVProtcol.CallBackProtocol(this.CB_CHARGE_F));
		MgrGVProtcol.RegCallBack(E_PROTO.FREE_RECOVER, new MgrGVProtcol.CallBackProtocol(this.CB_FREE_RECOVER_S), new MgrGVProtcol.CallBackProtocol(this.CB_FREE_RECOVER_F));
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 404;
	}

	public static int CalcHeight()
	{
		return 226;
	}

	/// <summary>
	/// Passes a null message, so the dialog keeps its base height.
	/// </summary>
	public static GVChargeVital Create(GVChargeBase.ChargeCallBack _charge, GVChargeBase.ChargeCallBack _cancel, WndBase _parent)
	{
		return GVChargeVital.Create(_charge, _cancel, _parent, null);
	}

	public static GVChargeVital Create(GVChargeBase.ChargeCallBack _charge, GVChargeBase.ChargeCallBack _cancel, WndBase _parent, string strMsg)
	{
		// Full vital needs no recovery, so a notice with an empty callback is shown and null is
		// returned. Callers must handle a null result.
		if (GVWndPlayerStatus.GetPlayerStatusCurVital() == MgrGVPlayer.STATUS.WATER_MAX)
		{
			string mes = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_WATER_RECOVER_ENOUGH);
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
			GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(GVChargeVital.FUNC_ENOUGH_CHARGE_CALLBACK), null, false, true);
			return null;
		}
		// Held items matter only when neither the beginner free recovery nor an unused VIP daily
		// free one is available. With zero held, a shop prompt replaces the dialog.
		if (!MgrGVPlayer.STATUS.CanUsedFreeVitalRecoverByBeginner() && (MgrGVPlayer.STATUS.VIP_LEVEL == 0 || MgrGVPlayer.STATUS.IsFreeVitalRecv()))
		{
			if (MgrGVPlayer.ITEM_LIST.GetItemCount(20) == 0u)
			{
				MgrGVProtcol.RegCallBack(E_PROTO.SHOP_READY, new MgrGVProtcol.CallBackProtocol(GVChargeBase.CB_SHOP_READY_S), null);
				string playerStatusVitalRecoveryTime = GVWndPlayerStatus.GetPlayerStatusVitalRecoveryTime();
				// A caller message is placed above the standard text, separated by a blank line.
				string message = (strMsg == null) ? MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_ITEM_CANNOT, new object[]
				{
					playerStatusVitalRecoveryTime
				}) : (strMsg + "\n\n" + MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_ITEM_CANNOT, new object[]
				{
					playerStatusVitalRecoveryTime
				}));
				string mesShop = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP);
				string mesReturn = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
				WndParamYesNo shopParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, message, mesShop, mesReturn, DefsCol.UI);
				GVWndYesNo.Create(shopParam, new WndYesNo.YesNoCallBack(GVChargeBase.FUNC_GOTO_SHOP_CALLBACK), new WndYesNo.YesNoCallBack(GVChargeVital.FUNC_ENOUGH_CHARGE_CALLBACK), false, true);
				return null;
			}
		}
		// This must equal the extra height OnCreate adds, so the buttons at 165 + nMsgH still fit,
		// e.g. 226 + 2 × FS_W16 in total.
		int nMsgH = (strMsg == null) ? 0 : (MgrSystem.FS_W16 * 2);
		InfoWnd initInfo = new InfoWnd(66, 0, 0, GVChargeVital.CalcWidth(), GVChargeVital.CalcHeight() + nMsgH, null)
		{
			ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
			MSG = strMsg,
			PARAM_SUBUI = new WndParamSubUIC(0, 9, GVChargeVital.CalcWidth(), GVChargeVital.CalcHeight() + nMsgH, null)
		};
		GVChargeVital gVChargeVital = MgrWnd.CreateModal<GVChargeVital>(initInfo, null, false);
		// The callbacks are stored once the window exists. Both success handlers call the charge
		// callback, and cancel calls the other one.
		gVChargeVital.SetOnCharge(_charge);
		gVChargeVital.SetOnCancel(_cancel);
		return gVChargeVital;
	}

	/// <summary>
	/// Empty, so dismissing the full-vital notice or choosing return on the shop prompt has no
	/// further effect.
	/// </summary>
	protected static void FUNC_ENOUGH_CHARGE_CALLBACK(object _param)
	{
	}

	protected bool FUNC_BTN_CHARGE(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		// The request follows the same priority as OnCreate. The beginner case sends FREE_RECOVER
		// with item 20, type 1 and the remaining beginner count. Otherwise USE_RECOVER_VITAL_ITEM
		// carries a count of 1 for the VIP daily free use, or the whole held count of item 20.
		if (MgrGVPlayer.STATUS.CanUsedFreeVitalRecoverByBeginner())
		{
			S_SEND_FREE_RECOVER_DATA s_SEND_FREE_RECOVER_DATA = new S_SEND_FREE_RECOVER_DATA();
			s_SEND_FREE_RECOVER_DATA.FREE_RECOVER_ITEM_ID = 20;
			s_SEND_FREE_RECOVER_DATA.FREE_TYPE = 1;
			s_SEND_FREE_RECOVER_DATA.FREE_NUM = (ushort)MgrGVPlayer.STATUS.FREE_VITAL_RECOVER_NUM_BY_BEGINNER;
			MgrGVProtcol.Send(E_PROTO.FREE_RECOVER, s_SEND_FREE_RECOVER_DATA);
		}
		else
		{
			S_SEND_USE_RECOVER_VITAL_ITEM_DATA s_SEND_USE_RECOVER_VITAL_ITEM_DATA = new S_SEND_USE_RECOVER_VITAL_ITEM_DATA();
			s_SEND_USE_RECOVER_VITAL_ITEM_DATA.ITEM_ID = 20;
			if (MgrGVPlayer.STATUS.VIP_LEVEL > 0 && !MgrGVPlayer.STATUS.IsFreeVitalRecv())
			{
				s_SEND_USE_RECOVER_VITAL_ITEM_DATA.ITEM_CNT = 1;
			}
			else
			{
				s_SEND_USE_RECOVER_VITAL_ITEM_DATA.ITEM_CNT = (ushort)MgrGVPlayer.ITEM_LIST.GetItemCount(20);
			}
			MgrGVProtcol.Send(E_PROTO.USE_RECOVER_VITAL_ITEM, s_SEND_USE_RECOVER_VITAL_ITEM_DATA);
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_CANCEL(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		// Close runs before the optional cancel callback.
		this.Close();
		if (this.m_FuncCancel != null)
		{
			this.m_FuncCancel();
		}
		return true;
	}

	protected bool CB_CHARGE_S(E_PROTO _proto, object _param)
	{
		this.Close();
		// The reply carries the player record and an item list. ITEM_LIST is cleared before Init,
		// so afterwards it holds the items built from the reply.
		S_RECV_USE_RECOVER_VITAL_ITEM_DATA s_RECV_USE_RECOVER_VITAL_ITEM_DATA = _param as S_RECV_USE_RECOVER_VITAL_ITEM_DATA;
		MgrGVPlayer.STATUS.Init(s_RECV_USE_RECOVER_VITAL_ITEM_DATA.GET_PLAYER());
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init(s_RECV_USE_RECOVER_VITAL_ITEM_DATA.ITEM_ID, s_RECV_USE_RECOVER_VITAL_ITEM_DATA.ITEM_NUM);
		GVWndPlayerStatus.NotifyUpdate();
		GVWndViewBase view = MgrGVApp.GetView();
		// If there is no current view, the refresh is skipped.
		if (null != view)
		{
			view.RefreshByVitalCharge();
		}
		if (this.m_FuncCharge != null)
		{
			this.m_FuncCharge();
		}
		return true;
	}

	/// <summary>
	/// Failure only closes the dialog, and neither callback runs.
	/// </summary>
	protected bool CB_CHARGE_F(E_PROTO _proto, object _param)
	{
		this.Close();
		return true;
	}

	protected bool CB_FREE_RECOVER_S(E_PROTO _proto, object _param)
	{
		this.Close();
		S_RECV_FREE_RECOVER_DATA s_RECV_FREE_RECOVER_DATA = _param as S_RECV_FREE_RECOVER_DATA;
		MgrGVPlayer.STATUS.Init(s_RECV_FREE_RECOVER_DATA.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		GVWndViewBase view = MgrGVApp.GetView();
		if (null != view)
		{
			view.RefreshByVitalCharge();
		}
		// The beginner count is set after STATUS.Init, so the reply's FREE_NUM is the value kept
		// whatever Init assigns.
		MgrGVPlayer.STATUS.SetFreeVitalRecoverNumByBeginner((int)s_RECV_FREE_RECOVER_DATA.FREE_NUM);
		if (this.m_FuncCharge != null)
		{
			this.m_FuncCharge();
		}
		return true;
	}

	protected bool CB_FREE_RECOVER_F(E_PROTO _proto, object _param)
	{
		this.Close();
		return true;
	}
}

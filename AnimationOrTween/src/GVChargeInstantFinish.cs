
/// <summary>
/// Shows a modal dialog whose message is built from a jewel count, with a shop button and a return
/// button. Create replaces any open window with ID 70 and passes the count through PARAM, and
/// OnCreate reads it back into the message. The shop button locks window input and sends
/// SHOP_READY. The static CB_SHOP_READY_S then releases the lock, reloads the shop-related player
/// data from the reply and moves to scene 22. Return only closes the dialog.
/// </summary>
public class GVChargeInstantFinish : GVChargeBase
{
	/// <summary>
	/// Vertical position of the message label inside the dialog.
	/// </summary>
	private const int MARGIN_Y = 40;

	private const int X_YES = 71;

	private const int Y_YES = 132;

	private const int X_NO = 247;

	private const int Y_NO = 132;

	/// <summary>
	/// Handed to the message text area as its length setting.
	/// </summary>
	private const int STR_LEN = 20;

	public GVChargeInstantFinish()
	{
	}

	private void Start()
	{
		base.Start();
	}

	private void Update()
	{
		base.Update();
	}

	/// <summary>
	/// Destroying window 70 first keeps a single instance, because the new dialog reuses that ID.
	/// nNum travels boxed in PARAM and OnCreate casts it back to int, so PARAM must hold an int.
	/// </summary>
	public static GVChargeInstantFinish Create(int nNum)
	{
		MgrWnd.FindDestroy(70);
		InfoWnd initInfo = new InfoWnd(70, 0, 0, GVChargeInstantFinish.CalcWidth(), GVChargeInstantFinish.CalcHeight(), null)
		{
			ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
			PARAM_SUBUI = new WndParamSubUIC(0, 0, GVChargeInstantFinish.CalcWidth(), GVChargeInstantFinish.CalcHeight(), null),
			PARAM = nNum
		};
		GVChargeInstantFinish gVChargeInstantFinish = MgrWnd.CreateModal<GVChargeInstantFinish>(initInfo, null, false);
		return gVChargeInstantFinish;
	}

	public override void OnCreate()
	{
		int jewel = (int)this.m_infoInit.PARAM;
		string mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP);
		string mes2 = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		string mes3 = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_JEWEL_SHORT, new object[]
		{
			jewel
		});
		// The label is anchored at half the dialog width (240 of 480) with a centred pivot, so the
		// text sits in the middle.
		GVWndTextArea.CreateFunc(new InfoWndLbl(mes3, DefsCol.UI, GVChargeInstantFinish.CalcWidth() / 2, MARGIN_Y, MgrSystem.FS_W16, this)
		{
			PARAM = new GVWPTextArea(STR_LEN, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
		});
		InfoWnd infoWnd = new InfoWnd(ID_BTN_CHARGE, X_YES, 132, 0, 0, this);
		infoWnd.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, mes, GVWPComBtnFlex.E_SIZE.SP);
		GVWndComBtn btn = GVWndComBtn.CreateFunc(infoWnd);
		this.BtnCommonSetting(btn);
		InfoWnd infoWnd2 = new InfoWnd(ID_BTN_CANCEL, X_NO, 132, 0, 0, this);
		infoWnd2.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, mes2, GVWPComBtnFlex.E_SIZE.SP);
		GVWndComBtn btn2 = GVWndComBtn.CreateFunc(infoWnd2);
		this.BtnCommonSetting(btn2);
		// Button presses reach the handlers only after these registrations. Each handler ignores
		// any _type other than 0.
		base.RegCommand(ID_BTN_CHARGE, new WndBase.CmdTable(this.FUNC_BTN_CHARGE));
		base.RegCommand(ID_BTN_CANCEL, new WndBase.CmdTable(this.FUNC_BTN_CANCEL));
		// The success callback is static and has no failure handler. It does not close this
		// dialog; it ends by changing scene.
		MgrGVProtcol.RegCallBack(E_PROTO.SHOP_READY, new MgrGVProtcol.CallBackProtocol(GVChargeInstantFinish.CB_SHOP_READY_S), null);
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 480;
	}

	public static int CalcHeight()
	{
		return 215;
	}

	protected bool FUNC_BTN_CHARGE(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		// LockAdd holds window input while the request is pending. CB_SHOP_READY_S pairs it with
		// LockDel.
		MgrWnd.LockAdd();
		MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());
		return true;
	}

	protected bool FUNC_BTN_CANCEL(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		this.Close();
		return true;
	}

	protected static bool CB_SHOP_READY_S(E_PROTO _proto, object _param)
	{
		MgrWnd.LockDel();
		S_RECV_SHOP_READY_DATA s_RECV_SHOP_READY_DATA = _param as S_RECV_SHOP_READY_DATA;
		// Each player store is reloaded from the reply, ITEM_LIST after a Clear. Only then is the
		// status window told to update and the next scene set.
		MgrGVPlayer.PAYMENT.Init(s_RECV_SHOP_READY_DATA.LIMIT_FEE, s_RECV_SHOP_READY_DATA.MONTH_FEE, s_RECV_SHOP_READY_DATA.PORTAL_POINT, s_RECV_SHOP_READY_DATA.SALE_ID, s_RECV_SHOP_READY_DATA.JEWELPACK_REMAIN_DAYS, s_RECV_SHOP_READY_DATA.JEWPACK_STATUS, s_RECV_SHOP_READY_DATA.JEWPACK_TYPE);
		MgrGVPlayer.STATUS.SetJewel(new ushort?(s_RECV_SHOP_READY_DATA.JEWEL_FREE), new ushort?(s_RECV_SHOP_READY_DATA.JEWEL_PURCHASED));
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init(s_RECV_SHOP_READY_DATA.ITEM_ID, s_RECV_SHOP_READY_DATA.ITEM_NUM);
		MgrGVPlayer.SYSTEM.Init(s_RECV_SHOP_READY_DATA.GET_SYSTEM());
		MgrGVPlayer.PAYMENT.InitJewel(s_RECV_SHOP_READY_DATA.GET_JEWEL_SHOP());
		MgrGVPlayer.PAYMENT.InitLimitItem(s_RECV_SHOP_READY_DATA.LIMIT_ITEM_LIST, s_RECV_SHOP_READY_DATA.LIMIT_ITEM_COUNT);
		MgrGVPlayer.CAMPAIGN_LIST.Init(s_RECV_SHOP_READY_DATA.GET_TOOLCAMPAIGN());
		MgrGVPlayer.ACCOUNT.Init(s_RECV_SHOP_READY_DATA.GET_ACCOUNT());
		GVWndPlayerStatus.NotifyUpdate();
		MgrScene.SetNext(22);
		return true;
	}
}

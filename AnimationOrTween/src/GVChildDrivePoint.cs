/// <summary>
/// Shows the player's drive points as a row of six icons, with an optional frame window, title,
/// left-side label, recovery timer and recover button, chosen by E_DISP_MENU bit flags passed in
/// INIT_INFO.PARAM. Update polls the point count every frame, redrawing icons and timer and raising
/// the UPDATE flag only when the count changes. A repeating one-second invoke refreshes the
/// countdown text. The recover button either opens the drive-point charge dialog or, during a match
/// or battle event outside its active term or in cooldown, asks to leave the event and sends an
/// event action request.
/// </summary>
public class GVChildDrivePoint : ChildBase
{
	public GVChildDrivePoint()
	{
	}

	/// <summary>
	/// Bit mask of E_DISP_MENU flags; 0 when no PARAM is given.
	/// </summary>
	private int m_nDispMenu;

	private int m_nPointY;

	private int m_nDrivePointPrev;

	/// <summary>
	/// Set when the point count changes; exposed through UPDATE so the owner can read and clear it.
	/// </summary>
	private bool m_bUpdate;

	/// <summary>
	/// Number of points about to be spent, drawn with the third icon style; never negative.
	/// </summary>
	private int m_nUsePoint;

	private int POS_TIMER_X2;

	private int ID_WND_BASE = MgrWnd.GetNewWindowID();

	private int[] ID_POINT_ARRAY = new int[6];

	private int ID_TIMER = MgrWnd.GetNewWindowID();

	private int ID_BTN_RECOVER = MgrWnd.GetNewWindowID();

	private int POS_TITLE_X = 65;

	private int POS_TITLE_LY = 8;

	private int POS_TIMER_X = 30;

	private int POS_DP_X = 27;

	private int POS_DP_Span = 32;

	private int POS_DP_TSpan = 125;

	private int POS_RECOVER_W = 100;

	private int POS_RECOVER_H = 32;

	public bool UPDATE
	{
		get
		{
			return this.m_bUpdate;
		}
		set
		{
			this.m_bUpdate = value;
		}
	}

	private void Start()
	{
		base.Start();
	}

	private void Update()
	{
		base.Update();
		this.UpdateValue();
	}

	public override void OnCreate()
	{
		this.m_nDrivePointPrev = MgrGVPlayer.STATUS.DRIVE_POINT;
		// Unity calls UpdateTimer by name every second after a one-second delay, so renaming that
		// method would silently stop the countdown.
		base.InvokeRepeating("UpdateTimer", 1f, 1f);
		if (this.INIT_INFO.PARAM != null)
		{
			this.m_nDispMenu = (int)this.INIT_INFO.PARAM;
		}
		int nY = 6;
		WndBase parent = null;
		if ((this.m_nDispMenu & 1) != 0)
		{
			InfoWnd initp = new InfoWnd(this.ID_WND_BASE, 0, 0, GVChildDrivePoint.CalcWidth(), GVChildDrivePoint.CalcHeight(), this);
			parent = MgrWnd.CreateWindow<WndBase>(initp);
		}
		else
		{
			// Without the WINDOW flag, content is drawn directly on this window and every x
			// position shifts left by 27. For example, the title moves from 65 to 38 and the timer
			// from 30 to 3.
			parent = this;
			nY = 0;
			this.POS_TITLE_X -= this.POS_DP_X;
			this.POS_TIMER_X -= this.POS_DP_X;
			this.POS_DP_X = 0;
		}
		if ((this.m_nDispMenu & 2) != 0)
		{
			string name = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT);
			// RECOVER_BTN only takes effect together with TITLE. It places the button 125 plus MHX
			// to the right and moves the title to x 15.
			if ((this.m_nDispMenu & 16) != 0)
			{
				this.POS_TITLE_X = 15;
				MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(this.ID_BTN_RECOVER, 1, this.POS_DP_TSpan + WndBase.MHX, nY - 2, this.POS_RECOVER_W, this.POS_RECOVER_H, parent)
				{
					PARAM = 47,
					TITLE = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER)
				});
				base.RegCommand(this.ID_BTN_RECOVER, new WndBase.CmdTable(this.FUNC_BTN_RECOVER));
			}
			InfoWndLbl titleLbl = new InfoWndLbl(MgrWnd.GetNewWindowID(), name, DefsCol.UI, this.POS_TITLE_X, nY, MgrSystem.FS_W20, parent);
			MgrWnd.CreateLbl(titleLbl);
			nY += 25;
		}
		if ((this.m_nDispMenu & 4) != 0)
		{
			string name = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT);
			InfoWndLbl pointLbl = new InfoWndLbl(MgrWnd.GetNewWindowID(), name, DefsCol.UI, this.POS_DP_X, nY + this.POS_TITLE_LY, MgrSystem.FS_W20, parent);
			MgrWnd.CreateLbl(pointLbl);
			// With TITLE_L, a label occupies the left of the row and the icons start 125 further
			// right.
			this.POS_TIMER_X += this.POS_TIMER_X2;
			this.POS_DP_X += this.POS_DP_TSpan;
		}
		this.m_nPointY = nY;
		for (int i = 0; i < 6; i++)
		{
			this.ID_POINT_ARRAY[i] = MgrWnd.GetNewWindowID();
			int nIconId = 284;
			// Icon 283 marks an owned point and 284 an empty slot.
			if (i < MgrGVPlayer.STATUS.DRIVE_POINT)
			{
				nIconId = 283;
			}
			IWIconSpr iconSpr = new IWIconSpr(this.ID_POINT_ARRAY[i], nIconId, this.POS_DP_X, this.m_nPointY, 36, 36, parent);
			MgrWnd.CreateSpr(iconSpr);
			this.POS_DP_X += this.POS_DP_Span;
		}
		nY += 48;
		if ((this.m_nDispMenu & 8) != 0)
		{
			string strTime = string.Empty;
			if (this.IsNeedLeftTime())
			{
				strTime = this.GetLeftTime();
			}
			// The timer label is parented to this window even when a separate base window exists,
			// and sits 48 below the icon row.
			InfoWndLbl timerLbl = new InfoWndLbl(this.ID_TIMER, strTime, DefsCol.UI, this.POS_TIMER_X, nY, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(timerLbl);
		}
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 253;
	}

	public static int CalcHeight()
	{
		return 111;
	}

	public void SetUsePoint(int _nUsePoint)
	{
		this.m_nUsePoint = _nUsePoint;
		if (this.m_nUsePoint < 0)
		{
			this.m_nUsePoint = 0;
		}
		this.UpdatePointParts();
	}

	/// <summary>
	/// For example, with 4 points and 2 in use, nRemain is 2, so icons 0 and 1 show 283, icons 2
	/// and 3 show 285, and icons 4 and 5 show 284.
	/// </summary>
	protected void UpdatePointParts()
	{
		int nRemain = MgrGVPlayer.STATUS.DRIVE_POINT - this.m_nUsePoint;
		for (int i = 0; i < 6; i++)
		{
			int nIconId = 284;
			if (i < MgrGVPlayer.STATUS.DRIVE_POINT)
			{
				nIconId = 283;
				if (i >= nRemain)
				{
					nIconId = 285;
				}
			}
			WndSprite wndSprite = MgrWnd.Find(this.ID_POINT_ARRAY[i]) as WndSprite;
			if (wndSprite != null)
			{
				wndSprite.ChangeSprite(MgrGVAtlas.AtlasIcon(nIconId), MgrGVAtlas.PathIcon(nIconId));
			}
			this.POS_DP_X += this.POS_DP_Span;
		}
	}

	/// <summary>
	/// Six is the icon count; at six points no countdown is shown.
	/// </summary>
	protected bool IsNeedLeftTime()
	{
		return MgrGVPlayer.STATUS.DRIVE_POINT < 6;
	}

	protected string GetLeftTime()
	{
		// Only the remainder of the recovery time modulo 1200 seconds is shown, as mm:ss. For
		// example, 1325 gives 125, shown as "2:05" after the message.
		int nTime = MgrGVPlayer.STATUS.DP_RECOVER_TIME % 1200;
		int nMin = nTime / 60;
		int nSec = nTime % 60;
		return string.Format("{0} {1:D2}:{2:D2}", MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT_RECOVER_TIME), nMin, nSec);
	}

	/// <summary>
	/// Lets the status object advance its point count, then reacts only when the value differs from
	/// the last seen one.
	/// </summary>
	protected void UpdateValue()
	{
		MgrGVPlayer.STATUS.UpdateDrivePoint();
		if (this.m_nDrivePointPrev != MgrGVPlayer.STATUS.DRIVE_POINT)
		{
			this.m_nDrivePointPrev = MgrGVPlayer.STATUS.DRIVE_POINT;
			this.UpdatePointParts();
			this.UpdateTimer();
			this.m_bUpdate = true;
		}
	}

	protected void UpdateTimer()
	{
		WndLbl wndLbl = MgrWnd.Find(this.ID_TIMER) as WndLbl;
		if (wndLbl == null)
		{
			return;
		}
		if (this.IsNeedLeftTime())
		{
			wndLbl.SetText(this.GetLeftTime());
		}
		else
		{
			wndLbl.SetText(string.Empty);
		}
	}

	protected bool FUNC_BTN_RECOVER(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		// During a match or battle event that is out of its term or in cooldown, recovery is
		// replaced by a notice. The cooldown text takes precedence, and confirming leaves the
		// event.
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent() || MgrGVPlayer.EVENT_LIST.IsBattleEvent())
		{
			if (!MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsEventTerm() || MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsCoolDownTime())
			{
				string message = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_KICKOUT);
				if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsCoolDownTime())
				{
					message = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_COOLDOWNALERT_OTHER);
				}
				WndParamYesNo wndParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, message, DefsCol.UI);
				GVWndYesNo.Create(wndParam, new WndYesNo.YesNoCallBack(this.CB_CONFIRM_EVENT_GAME_END), null, true, true);
				return true;
			}
		}
		GVChargeDrivePoint.Create(new GVChargeBase.ChargeCallBack(this.CallbackCharge), null, this);
		return true;
	}

	/// <summary>
	/// Marks this window for redraw after a charge completes.
	/// </summary>
	protected void CallbackCharge()
	{
		this.m_bInvalidate = true;
	}

	protected void CB_CONFIRM_EVENT_GAME_END(object _param)
	{
		int currentID = MgrGVPlayer.EVENT_LIST.CURRENT_ID;
		// With no current event there is nothing to leave, so the error is logged and the modal
		// closed.
		if (currentID == 0)
		{
			UnityEngine.Debug.LogError("critical_error.");
			MgrWnd.CloseModal(true);
			return;
		}
		// The callback is registered before sending so the reply is handled here. The ID is
		// narrowed to ushort for the request.
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_ACTION, new MgrGVProtcol.CallBackProtocol(this.CB_EVENT_ACTION_S), null);
		S_SEND_EVENT_ACTION_DATA s_SEND_EVENT_ACTION_DATA = new S_SEND_EVENT_ACTION_DATA();
		s_SEND_EVENT_ACTION_DATA.ACTION = 3;
		s_SEND_EVENT_ACTION_DATA.EVENT_ID = (ushort)currentID;
		MgrGVProtcol.Send(E_PROTO.EVENT_ACTION, s_SEND_EVENT_ACTION_DATA);
	}

	/// <summary>
	/// Replaces event, excursion, fleet and drive-point state from the reply and clears the current
	/// event. A reply with action 3 schedules a scene reload with argument 6.
	/// </summary>
	protected bool CB_EVENT_ACTION_S(E_PROTO eProto, object rParam)
	{
		S_RECV_EVENT_ACTION_DATA s_RECV_EVENT_ACTION_DATA = rParam as S_RECV_EVENT_ACTION_DATA;
		MgrGVPlayer.EVENT_LIST.Init(s_RECV_EVENT_ACTION_DATA.GET_EVENT_LIST(), true);
		MgrGVPlayer.EXCURSION_SPECIAL.Init(s_RECV_EVENT_ACTION_DATA.GET_EXCURSION_SPECIAL());
		MgrGVPlayer.EVENT_LIST.InitCurrent(0);
		MgrGVPlayer.FLEET.Init(s_RECV_EVENT_ACTION_DATA.GET_FLEET());
		MgrGVPlayer.STATUS.SetDrivePoint(s_RECV_EVENT_ACTION_DATA.GET_SYNC_DP());
		if (s_RECV_EVENT_ACTION_DATA.ACTION_ID == 3)
		{
			MgrScene.SetNextReload(6);
		}
		return true;
	}

	/// <summary>
	/// Bit flags that are combined with OR. TITLE implicitly takes the value 2, after WINDOW.
	/// </summary>
	public enum E_DISP_MENU
	{
		WINDOW = 1,
		TITLE,
		TITLE_L = 4,
		TIMER = 8,
		RECOVER_BTN = 16
	}
}

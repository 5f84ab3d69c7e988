/*
 * Hosts the beginner event screen: two tab buttons, first charge and beginner challenge, plus a
 * return button, laid out right to left from a fixed end position. The current tab is held in
 * m_eTransit; ChangeTransit updates it and marks the window invalid, and Rebuild destroys both
 * content windows, redraws the buttons and opens the current tab. A float timer throttles
 * switching: a positive value means locked, Update counts it down, and a negative value means
 * free. The beginner challenge tab is only entered after its reply is stored by
 * CB_BEGINNER_CHALLENGE_S.
 */
using UnityEngine;

public class GVWndBeginnerEventView : WndBase
{
	private int ID_BTN_RETURN { get; set; } = MgrWnd.GetNewWindowID();

	private int ID_BTN_FIRST_CHARGE { get; set; } = MgrWnd.GetNewWindowID();

	private int ID_BTN_BEGINNER_CHALLENGE { get; set; } = MgrWnd.GetNewWindowID();

	private int ID_WND_FIRST_CHARGE { get; set; } = MgrWnd.GetNewWindowID();

	private int ID_WND_BEGINNER_CHALLENGE { get; set; } = MgrWnd.GetNewWindowID();

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
		// Counts the lock down each frame; once it drops below zero it snaps to -TAB_LOCK, so an
		// expired lock stays negative and unlocked until LockTab sets it again.
		if (this.m_fTabLock > 0f)
		{
			this.m_fTabLock -= MgrSystem.DeltaTime();
			if (this.m_fTabLock < 0f)
			{
				this.m_fTabLock = -GVWndBeginnerEventView.TAB_LOCK;
			}
		}
	}

	public override void OnCreate()
	{
		this.MakeFooter();
		base.RegCommand(this.ID_WND_FIRST_CHARGE, new WndBase.CmdTable(this.FUNC_WND_FIRST_CHARGE));
		base.RegCommand(this.ID_BTN_FIRST_CHARGE, new WndBase.CmdTable(this.FUNC_BTN_FIRST_CHARGE));
		base.RegCommand(this.ID_BTN_BEGINNER_CHALLENGE, new WndBase.CmdTable(this.FUNC_BTN_BEGINNER_CHALLENGE));
		base.RegCommand(this.ID_BTN_RETURN, new WndBase.CmdTable(this.FUNC_BTN_RETURN));
		MgrGVProtcol.RegCallBack(E_PROTO.BEGINNER_CHALLENGE, new MgrGVProtcol.CallBackProtocol(this.CB_BEGINNER_CHALLENGE_S), null);
		// Without a first charge, the initial lock is cleared so the reply's ChangeTransit is not
		// dropped, and nothing opens until that reply arrives; otherwise the default FIRST_CHARGE
		// tab opens at once.
		if (!MgrGVPlayer.STATUS.IsFirstCharge())
		{
			this.m_fTabLock = -GVWndBeginnerEventView.TAB_LOCK;
			MgrGVProtcol.Send(E_PROTO.BEGINNER_CHALLENGE, new JSONPack());
		}
		else
		{
			this.OpenTransit(this.m_eTransit);
		}
		base.OnCreate();
	}

	public override void Rebuild()
	{
		base.Rebuild();
		MgrWnd.FindDestroyWithAnime(this.ID_WND_FIRST_CHARGE, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(this.ID_WND_BEGINNER_CHALLENGE, InfoWnd.E_OPEN_ANIME.DELAY);
		this.MakeFooter();
		this.OpenTransit(this.m_eTransit);
	}

	public static int CalcWidth()
	{
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}

	protected int CaclButtonPositionX(int index)
	{
		// Positions step leftward by W_TAB from X_TAB_END: index 0 gives 951 - 142 = 809, index 1
		// gives 667, index 2 gives 525.
		return GVWndBeginnerEventView.X_TAB_END - (1 + index) * GVWndBeginnerEventView.W_TAB;
	}

	public bool IsTabLock()
	{
		Debug.Log(this.m_fTabLock);
		return this.m_fTabLock > 0f;
	}

	protected void LockTab()
	{
		this.m_fTabLock = GVWndBeginnerEventView.TAB_LOCK;
	}

	protected GVWndComBtn CreateTab(int[] arID, string[] arLabel, int i)
	{
		if (arID == null || arLabel == null)
		{
			return null;
		}
		if (i >= arID.Length || i >= arLabel.Length)
		{
			return null;
		}
		// Tabs are placed in reverse so the first ID sits leftmost: with two IDs, i = 0 maps to
		// index 1 and position index 2 (x 525), and i = 1 maps to position index 1 (x 667),
		// leaving index 0 (x 809) for the return button.
		int index = arID.Length - i - 1;
		int x = this.CaclButtonPositionX(1 + index);
		// Any earlier button with this ID is destroyed first, so rebuilding does not stack
		// duplicates.
		MgrWnd.FindDestroy(arID[i]);
		string text = arLabel[i];
		InfoWnd info = new InfoWnd(arID[i], x, GVWndBeginnerEventView.Y_TAB, 0, 0, this)
		{
			PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_CIR, text, GVWPComBtnFlex.E_SIZE.SP)
		};
		GVWndComBtn btn = GVWndComBtn.CreateFunc(info);
		btn.ExpandColSize(1f, 1.5f);
		return btn;
	}

	protected InfoWnd.E_OPEN_ANIME GetHideAnime()
	{
		return InfoWnd.E_OPEN_ANIME.STATIC;
	}

	protected InfoWnd.E_OPEN_ANIME GetShowAnime()
	{
		return InfoWnd.E_OPEN_ANIME.STATIC;
	}

	protected void ChangeTabState(GVWndComBtn wndBtn, GVWndBeginnerEventView.E_TRANSIT[] arTransit, int nIndex)
	{
		// The current tab is shown selected before any enable check; the other tab is then normal,
		// because IsEnableBtn only reports false for transits it does not list.
		if (this.m_eTransit == arTransit[nIndex])
		{
			wndBtn.SetSelected();
		}
		else if (!this.IsEnableBtn(arTransit[nIndex]))
		{
			wndBtn.SetEnable(false, true);
		}
		else
		{
			wndBtn.SetNormal();
		}
	}

	protected bool IsEnableBtn(GVWndBeginnerEventView.E_TRANSIT eTransit)
	{
		switch (eTransit)
		{
		case GVWndBeginnerEventView.E_TRANSIT.FIRST_CHARGE:
			return this.m_eTransit != GVWndBeginnerEventView.E_TRANSIT.FIRST_CHARGE;
		case GVWndBeginnerEventView.E_TRANSIT.BEGINNER_CHALLENGE:
			return this.m_eTransit != GVWndBeginnerEventView.E_TRANSIT.BEGINNER_CHALLENGE;
		default:
			return false;
		}
	}

	protected void MakeFooter()
	{
		int[] ids = new int[]
		{
			this.ID_BTN_FIRST_CHARGE,
			this.ID_BTN_BEGINNER_CHALLENGE
		};
		GVWndBeginnerEventView.E_TRANSIT[] transits = new GVWndBeginnerEventView.E_TRANSIT[]
		{
			GVWndBeginnerEventView.E_TRANSIT.FIRST_CHARGE,
			GVWndBeginnerEventView.E_TRANSIT.BEGINNER_CHALLENGE
		};
		string[] labels = new string[]
		{
			MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_BTN_01),
			MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_BTN_02)
		};
		for (int i = 0; i < ids.Length; i++)
		{
			GVWndComBtn btn = this.CreateTab(ids, labels, i);
			this.ChangeTabState(btn, transits, i);
			// After ChangeTabState, the first-charge tab is disabled when there is no first
			// charge, and otherwise the challenge tab is disabled when the challenge flag is off.
			if (!MgrGVPlayer.STATUS.IsFirstCharge())
			{
				if (i == 0)
				{
					btn.SetEnable(false, true);
				}
			}
			else if (!MgrGVPlayer.STATUS.IsBeginnerChallenge() && i == 1)
			{
				btn.SetEnable(false, true);
			}
		}
		// The return button takes position index 0, the rightmost slot.
		MgrWnd.FindDestroy(this.ID_BTN_RETURN);
		int x = this.CaclButtonPositionX(0);
		int y = GVWndBeginnerEventView.Y_TAB;
		string format = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		InfoWnd info = new InfoWnd(this.ID_BTN_RETURN, x, y, 0, 0, this)
		{
			PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_CIR, format, GVWPComBtnFlex.E_SIZE.SP)
		};
		GVWndComBtn returnBtn = GVWndComBtn.CreateFunc(info);
		returnBtn.ExpandColSize(1f, 1.5f);
	}

	protected void ChangeTransit(GVWndBeginnerEventView.E_TRANSIT eTransit)
	{
		if (this.IsTabLock())
		{
			return;
		}
		if (this.m_eTransit == eTransit)
		{
			return;
		}
		this.LockTab();
		// Direction follows enum order: FIRST_CHARGE (0) to BEGINNER_CHALLENGE (1) gives RIGHT,
		// the reverse gives LEFT.
		this.m_eNext = ((eTransit <= this.m_eTransit) ? GVWndBeginnerEventView.E_NEXT.LEFT : GVWndBeginnerEventView.E_NEXT.RIGHT);
		this.m_eTransit = eTransit;
		this.m_bInvalidate = true;
	}

	protected void OpenTransit(GVWndBeginnerEventView.E_TRANSIT eTransit)
	{
		if (eTransit == GVWndBeginnerEventView.E_TRANSIT.FIRST_CHARGE)
		{
			this.OpenFirstCharge();
		}
		else if (eTransit == GVWndBeginnerEventView.E_TRANSIT.BEGINNER_CHALLENGE)
		{
			this.OpenBeginnerChallenge();
		}
	}

	protected void OpenFirstCharge()
	{
		int width = GVWndFirstCharge.CalcWidth();
		int height = GVWndFirstCharge.CalcHeight();
		// This window is created with manual child handling on the view's front layer, unlike the
		// challenge window.
		MgrWnd.CreateWindow<GVWndFirstCharge>(new InfoWnd(this.ID_WND_FIRST_CHARGE, 277, 0, width, height, this)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
			Z = MgrGVApp.GetView().FRONT_LAYER,
			ANIME_TYPE = this.GetShowAnime()
		});
	}

	protected void OpenBeginnerChallenge()
	{
		S_RECV_BEGINNER_CHALLENGE_DATA beginnerChallenge = MgrGVRecv.GetBeginnerChallenge();
		if (beginnerChallenge == null)
		{
			Debug.LogError("No Recv Data.");
			return;
		}
		int width = GVWndBeginnerChallenge.CalcWidth();
		int height = GVWndBeginnerChallenge.CalcHeight();
		MgrWnd.CreateWindow<GVWndBeginnerChallenge>(new InfoWnd(this.ID_WND_BEGINNER_CHALLENGE, 100, 0, width, height, this)
		{
			PARAM = beginnerChallenge,
			ANIME_TYPE = this.GetShowAnime()
		});
	}

	protected bool FUNC_WND_FIRST_CHARGE(int _type, object _param)
	{
		// Commands from the first-charge window are reposted unchanged under this window's own ID.
		this.PostCommand(base.ID, _type, _param);
		return true;
	}

	protected bool FUNC_BTN_FIRST_CHARGE(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		if (this.IsTabLock())
		{
			return true;
		}
		this.ChangeTransit(GVWndBeginnerEventView.E_TRANSIT.FIRST_CHARGE);
		return true;
	}

	protected bool FUNC_BTN_BEGINNER_CHALLENGE(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		if (this.IsTabLock())
		{
			return true;
		}
		// The tab does not switch directly; it requests fresh data, and the callback switches,
		// which does nothing if this tab is already current.
		MgrGVProtcol.Send(E_PROTO.BEGINNER_CHALLENGE, new JSONPack());
		return true;
	}

	protected bool FUNC_BTN_RETURN(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		// The return press is forwarded as command 24 on this window's own ID.
		this.PostCommand(base.ID, 24, _param);
		return true;
	}

	protected bool CB_BEGINNER_CHALLENGE_S(E_PROTO _proto, object _param)
	{
		// Data is stored before switching so OpenBeginnerChallenge can read it on rebuild.
		MgrGVRecv.SetData(_proto, _param);
		this.ChangeTransit(GVWndBeginnerEventView.E_TRANSIT.BEGINNER_CHALLENGE);
		return true;
	}

	protected const int X_TAB_END = 951;

	protected const int W_TAB = 142;

	protected const int Y_TAB = -49;

	protected const float TAB_LOCK = 0.7f;

	private GVWndBeginnerEventView.E_TRANSIT m_eTransit;

	protected GVWndBeginnerEventView.E_NEXT m_eNext;

	/// <summary>
	/// Starts positive, so tabs are locked for 0.7 seconds after creation unless OnCreate clears
	/// the lock.
	/// </summary>
	protected float m_fTabLock = GVWndBeginnerEventView.TAB_LOCK;

	protected enum E_NEXT
	{
		RIGHT,
		LEFT
	}

	/// <summary>
	/// Order sets the switch direction in ChangeTransit, and FIRST_CHARGE is the default current
	/// tab.
	/// </summary>
	protected enum E_TRANSIT
	{
		FIRST_CHARGE,
		BEGINNER_CHALLENGE
	}
}

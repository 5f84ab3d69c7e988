/// <summary>
/// Shows the player's flagship and its three assigned officers in one row, and returns before
/// building anything, including base.OnCreate, when there is no flagship. The row is a 72-pixel
/// ship sprite, a 10-pixel gap, then the AP, BP and CP officer slots, each 82 pixels wide with
/// 5-pixel gaps. An officer slot with a zero UID becomes a blank of the same width, so the later
/// slots keep their positions. The badge can only be attached after m_Sizer.Create, because it
/// looks up the ship window by ID_SPR_SHIP. CalcWidth repeats this row's widths (72+10+82+5+82+5+82
/// = 338), and CalcHeight is the officer height of 82.
/// </summary>
public class GVChildFlagShipInfo : ChildBase
{
	private int ID_SPR_SHIP = MgrWnd.GetNewWindowID();

	public GVChildFlagShipInfo()
		: base()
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

	public override void OnCreate()
	{
		S_INFO_SHIP flagShip = MgrGVPlayer.FLEET.GetFlagShip();
		if (flagShip == null)
		{
			return;
		}
		int shipSize = 72;
		IWShipSpr iwshipSpr = new IWShipSpr(this.ID_SPR_SHIP, flagShip.STILL_ID, 0, 0, shipSize, shipSize, this);
		iwshipSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0);
		S_INFO_UID officerAP = MgrGVPlayer.FLEET.GetFlagShipOfficer(E_OFFICER_POW_KIND.AP);
		S_INFO_UID officerBP = MgrGVPlayer.FLEET.GetFlagShipOfficer(E_OFFICER_POW_KIND.BP);
		S_INFO_UID officerCP = MgrGVPlayer.FLEET.GetFlagShipOfficer(E_OFFICER_POW_KIND.CP);
		int officerWidth = 82;
		int officerHeight = 82;
		InfoWnd infoOfficerAP = new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, officerWidth, officerHeight, this);
		GVWPOfficer paramAP = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
		paramAP.SetOrganizeInfo(officerAP, 0, 0, GVWPOfficer.E_OFFICER_TYPE.AP);
		infoOfficerAP.PARAM = paramAP;
		InfoWnd infoOfficerBP = new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, officerWidth, officerHeight, this);
		GVWPOfficer paramBP = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
		paramBP.SetOrganizeInfo(officerBP, 0, 0, GVWPOfficer.E_OFFICER_TYPE.BP);
		infoOfficerBP.PARAM = paramBP;
		InfoWnd infoOfficerCP = new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, officerWidth, officerHeight, this);
		GVWPOfficer paramCP = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
		paramCP.SetOrganizeInfo(officerCP, 0, 0, GVWPOfficer.E_OFFICER_TYPE.CP);
		infoOfficerCP.PARAM = paramCP;
		int posX = 0;
		int posY = 0;
		this.m_Sizer = new WndSizer();
		this.m_Sizer.BeginVertical();
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndFStill.CreateFunc), iwshipSpr);
		this.m_Sizer.InsertHBlank(10);
		if (officerAP.IsZero())
		{
			this.m_Sizer.InsertHBlank(officerWidth);
		}
		else
		{
			this.m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndOfficerSmall.CreateFunc), infoOfficerAP, officerAP);
		}
		this.m_Sizer.InsertHBlank(5);
		if (officerBP.IsZero())
		{
			this.m_Sizer.InsertHBlank(officerWidth);
		}
		else
		{
			this.m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndOfficerSmall.CreateFunc), infoOfficerBP, officerBP);
		}
		this.m_Sizer.InsertHBlank(5);
		if (officerCP.IsZero())
		{
			this.m_Sizer.InsertHBlank(officerWidth);
		}
		else
		{
			this.m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndOfficerSmall.CreateFunc), infoOfficerCP, officerCP);
		}
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.EndVertical();
		this.m_Sizer.Create(posX, posY);
		WndBase shipWnd = MgrWnd.Find(this.ID_SPR_SHIP);
		if (null != shipWnd)
		{
			int badgeX = -6;
			int badgeY = -6;
			int badgeSize = 36;
			int iconSize = 18;
			IWBtnSpr infoBadge = new IWBtnSpr(85, badgeX, badgeY, badgeSize, badgeSize, shipWnd)
			{
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
			};
			WndBase badgeWnd = MgrWnd.CreateSpr(infoBadge);
			InfoWnd infoIcon = new IWIconSprC(MgrWnd.GetNewWindowID(), 30, -1, -1, iconSize, iconSize, badgeWnd);
			MgrWnd.CreateSpr(infoIcon);
		}
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 72 + 10 + 82 + 5 + 82 + 5 + 82;
	}

	public static int CalcHeight()
	{
		return 82;
	}
}

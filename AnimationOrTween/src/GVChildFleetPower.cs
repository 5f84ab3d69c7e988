/*
 * Shows one power value for a fleet, chosen by param.KIND (AP, CP or BP). The kind sets the window
 * tint and the icon. The number is right-aligned at X_NUM and drawn blue only when POWER exceeds
 * BASE_POWER.
 */
using UnityEngine;

public class GVChildFleetPower : ChildBase
{
	private const int X_ICON = 1;

	private const int Y_ICON = 9;

	private const int X_NUM = 88;

	private const int Y_NUM = 10;

	private int ID_SPR_ICON = MgrWnd.GetNewWindowID();

	private int ID_LBL_NUM = MgrWnd.GetNewWindowID();

	public GVChildFleetPower()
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
		GVCPFleetPower param = base.GetParam<GVCPFleetPower>();
		switch (param.KIND)
		{
		case E_OFFICER_POW_KIND.AP:
			this.SetColor(DefsCol.AP, false);
			break;
		case E_OFFICER_POW_KIND.CP:
			this.SetColor(DefsCol.CP, false);
			break;
		case E_OFFICER_POW_KIND.BP:
			this.SetColor(DefsCol.BP, false);
			break;
		}
		// The old icon is destroyed first, so running OnCreate again never leaves two windows with
		// the same ID. A kind outside the three cases keeps the current tint and uses icon 0.
		MgrWnd.FindDestroy(this.ID_SPR_ICON);
		int iconID = 0;
		switch (param.KIND)
		{
		case E_OFFICER_POW_KIND.AP:
			iconID = 53;
			break;
		case E_OFFICER_POW_KIND.CP:
			iconID = 54;
			break;
		case E_OFFICER_POW_KIND.BP:
			iconID = 55;
			break;
		}
		IWIconSpr iconInit = new IWIconSpr(this.ID_SPR_ICON, iconID, X_ICON, Y_ICON, this);
		MgrWnd.CreateSpr(iconInit);
		int fontSize = MgrSystem.FS_W14;
		Color infoColor = DefsCol.UI;
		if (param.POWER > param.BASE_POWER)
		{
			infoColor = DefsCol.UI_BLUE;
		}
		InfoWndLbl numInit = new InfoWndLbl(this.ID_LBL_NUM, Util.PowVal(param.POWER), infoColor, X_NUM, Y_NUM, fontSize, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(numInit);
		base.OnCreate();
	}
}

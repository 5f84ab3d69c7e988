/*
 * Builds one donation-log row in one of two layouts chosen by the param's KIND. The static size
 * methods must be given the same kind. GUILD rows show the date and message in one text area, and
 * EVENT_DIG rows show the date as a separate label with the message indented below it. Any other
 * kind gets GUILD's size and no content.
 */
using UnityEngine;

public class GVSelItemGuildDonateLog : SelItemBase
{
	public GVSelItemGuildDonateLog()
	{
	}

	public new void Start()
	{
	}

	public void Update()
	{
		base.Update();
	}

	public static int CalcWidth(GVSPItemGuildDonateLog.E_KIND eKind)
	{
		// Kinds other than EVENT_DIG fall back to the GUILD width; CalcHeight does the same for
		// height.
		switch (eKind)
		{
		default:
			return 529;
		case GVSPItemGuildDonateLog.E_KIND.EVENT_DIG:
			return 860;
		case GVSPItemGuildDonateLog.E_KIND.GUILD:
			return 529;
		}
	}

	public static int CalcHeight(GVSPItemGuildDonateLog.E_KIND eKind)
	{
		switch (eKind)
		{
		default:
			return 80;
		case GVSPItemGuildDonateLog.E_KIND.EVENT_DIG:
			return 69;
		case GVSPItemGuildDonateLog.E_KIND.GUILD:
			return 80;
		}
	}

	protected override void MakeContents()
	{
		GVSPItemGuildDonateLog param = GetParam<GVSPItemGuildDonateLog>();
		// SetParam runs before the kind switch, so it applies even when the kind matches neither
		// case.
		SetParam(param.ID);
		switch (param.KIND)
		{
		case GVSPItemGuildDonateLog.E_KIND.GUILD:
			MakeGuild();
			break;
		case GVSPItemGuildDonateLog.E_KIND.EVENT_DIG:
			MakeEventDig();
			break;
		}
	}

	protected void MakeGuild()
	{
		GVSPItemGuildDonateLog param = GetParam<GVSPItemGuildDonateLog>();
		int fontSize = MgrSystem.FS_W18;
		// The date and the message are joined by a newline into a single text area at (16, 8).
		string text = param.DATE + "\n" + param.MES;
		InfoWndLbl info = new InfoWndLbl(text, DefsCol.SYS, 16, 8, fontSize, this);
		info.PARAM = new GVWPTextArea(24, -20);
		GVWndTextArea.CreateFunc(info);
	}

	protected void MakeEventDig()
	{
		GVSPItemGuildDonateLog param = GetParam<GVSPItemGuildDonateLog>();
		string dateText = param.DATE;
		// The date gets its own label at the row's origin, and the message's text area is offset
		// to (80, 30) with a parameter of 35 instead of 24.
		InfoWndLbl dateLabel = new InfoWndLbl(dateText, DefsCol.SYS, 0, 0, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl(dateLabel);
		string mesText = param.MES;
		InfoWndLbl info = new InfoWndLbl(mesText, DefsCol.SYS, 80, 30, MgrSystem.FS_W20, this);
		info.PARAM = new GVWPTextArea(35, -20);
		GVWndTextArea.CreateFunc(info);
	}
}

/*
 * Builds one guild bulletin-board row: the poster's name, a colon label placed just after the
 * name, a date label, and a framed child window that holds the wrapped message text, coloured by
 * message type. MakeContents creates these children from the item's param. Replace refills the
 * same children for a new entry and can shift each of them vertically by nMove. The window IDs are
 * allocated once per instance, and both methods use them, so Replace can only update children that
 * MakeContents created. The static height helpers let a list size a row from its text before the
 * row exists.
 */
using UnityEngine;

public class GVSelItemGuildBBSLog : SelItemBase
{
	private const int X_TEXT = 15;

	private const int Y_TEXT = 12;

	private const int X_FRAME = 0;

	private const int Y_FRAME = 21;

	private const int WIDTH_COUNT = 18;

	private const int MAX_LINE = 6;

	private const int MARGIN_TEXT = 12;

	private const int MARGIN_Y = 20;

	private const int X_NAME = 0;

	private const int Y_NAME = 0;

	private const int X_DATE = 0;

	private const int Y_DATE = 0;

	private int ID_LBL_NAME = MgrWnd.GetNewWindowID();

	private int ID_LBL_PREFIX = MgrWnd.GetNewWindowID();

	private int ID_LBL_DATE = MgrWnd.GetNewWindowID();

	private int ID_LBL_TEXT = MgrWnd.GetNewWindowID();

	private int ID_WND_CHILD = MgrWnd.GetNewWindowID();

	private static int FONT_SIZE = MgrSystem.FS_W16;

	public GVSelItemGuildBBSLog()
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

	public static int CalcWidth()
	{
		return 384;
	}

	public static int CalcHeight()
	{
		return 60;
	}

	public static int CalcItemHeight(string strText)
	{
		// Row height is the text-frame height plus 20 and 12 of margin; for example, a text area
		// of 48 gives CalcTextHeight 60 and an item height of 92.
		int result = CalcTextHeight(strText) + 20 + 12;
		return result;
	}

	public static int CalcTextHeight(string strMes)
	{
		// Uses the same 18 and -20 that MakeContents passes to the text area's GVWPTextArea, so
		// the frame height here matches that layout; 12 is added as padding.
		return GVWndTextArea.CalcHeight(18, FONT_SIZE, strMes, -20) + 12;
	}

	public void Replace(GVSPItemGuildBBSLog rParam, int nMove = 0)
	{
		// Records how much the name label's width changes with the new name, so the colon label
		// can be shifted by the same amount; for example, an old width of 80 and a new one of 110
		// give 30.
		int widthDelta = 0;
		WndLbl nameLabel = MgrWnd.Find(ID_LBL_NAME) as WndLbl;
		// Each Find result is checked before use, because a row whose MakeContents returned early
		// has none of these children.
		if ((bool)nameLabel)
		{
			int width = nameLabel.INIT_INFO.WIDTH;
			nameLabel.SetText(rParam.BBS_DATA.PLAYER_NAME);
			widthDelta = nameLabel.INIT_INFO.WIDTH - width;
			if (nMove != 0)
			{
				nameLabel.MoveTo(new Vector2(0f, nMove));
			}
		}
		WndLbl prefixLabel = MgrWnd.Find<WndLbl>(ID_LBL_PREFIX);
		// The colon label moves only when nMove is nonzero, and it then moves by (widthDelta,
		// nMove), while the other children move by (0, nMove).
		if ((bool)prefixLabel && nMove != 0)
		{
			prefixLabel.MoveTo(new Vector2(widthDelta, nMove));
		}
		WndLbl dateLabel = MgrWnd.Find(ID_LBL_DATE) as WndLbl;
		if ((bool)dateLabel)
		{
			// Replace writes the raw DATE field, while MakeContents builds the label from
			// GetDate().
			dateLabel.SetText(rParam.BBS_DATA.DATE);
			if (nMove != 0)
			{
				dateLabel.MoveTo(new Vector2(0f, nMove));
			}
		}
		string text = rParam.BBS_DATA.TEXT;
		GVWndTextArea textArea = MgrWnd.Find(ID_LBL_TEXT) as GVWndTextArea;
		if ((bool)textArea)
		{
			if (nMove != 0)
			{
				textArea.MoveTo(new Vector2(0f, nMove));
			}
			// The colour is recomputed for each new entry, so a reused row takes the colour of its
			// new message type.
			Color textColor = GetTextColor(rParam);
			textArea.SetText(text, textColor);
		}
		int textHeight = CalcTextHeight(text);
		WndBase childWnd = MgrWnd.Find(ID_WND_CHILD);
		if ((bool)childWnd)
		{
			// The frame is resized only when the height changes, with TOPLEFT mode and its width
			// kept.
			if (childWnd.INIT_INFO.HEIGHT != textHeight)
			{
				childWnd.Resize(new Vector2(childWnd.INIT_INFO.WIDTH, textHeight), E_RESIZE_MODE.TOPLEFT);
			}
			if (nMove != 0)
			{
				childWnd.MoveTo(new Vector2(0f, nMove));
			}
		}
		// Stores the new param and its ID, so later GetParam calls on this item return the
		// replaced entry.
		m_infoInit.PARAM = rParam;
		SetParam(rParam.ID);
	}

	protected override void MakeContents()
	{
		GVSPItemGuildBBSLog param = GetParam<GVSPItemGuildBBSLog>();
		// Without BBS_DATA the row gets no children at all.
		if (param.BBS_DATA == null)
		{
			return;
		}
		InfoWndLbl info = new InfoWndLbl(ID_LBL_NAME, param.BBS_DATA.PLAYER_NAME, DefsCol.MSG_NAME, 0, 0, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT);
		// For a player in the overlord list, the name and the colon label both shift right by 25,
		// and SetOverLordIcon is applied to the created name label.
		if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList(param.BBS_DATA.PLAYER_ID))
		{
			info.X += 25;
		}
		WndLbl wndLbl = MgrWnd.CreateLbl(info);
		if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList(param.BBS_DATA.PLAYER_ID))
		{
			MgrGVPlayer.GUILD_BOSS.SetOverLordIcon(wndLbl);
		}
		// The colon label's X is the name label's created width plus WndBase.MHX, so it starts
		// right after the name.
		InfoWndLbl info2 = new InfoWndLbl(ID_LBL_PREFIX, MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COLON), DefsCol.UI, 0 + wndLbl.INIT_INFO.WIDTH + WndBase.MHX, 0, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT);
		if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList(param.BBS_DATA.PLAYER_ID))
		{
			info2.X += 25;
		}
		MgrWnd.CreateLbl(info2);
		InfoWndLblR info3 = new InfoWndLblR(ID_LBL_DATE, param.BBS_DATA.GetDate(), DefsCol.UI, 0, 0, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(info3);
		string text = param.BBS_DATA.TEXT;
		int textHeight = CalcTextHeight(text);
		// The child frame sits 21 below the top, is 384 wide (CalcWidth), and is as tall as the
		// text needs; the text area is then parented to this frame at (15, 12).
		InfoWnd info4 = new InfoWnd(ID_WND_CHILD, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 21, CalcWidth(), textHeight, this);
		WndBase wnd = MgrWnd.CreateWindow<WndBase>(info4);
		Color textColor = GetTextColor(param);
		InfoWndLbl info5 = new InfoWndLbl(ID_LBL_TEXT, text, textColor, 15, 12, FONT_SIZE, wnd);
		info5.PARAM = new GVWPTextArea(18, GVWPTextArea.E_DECO_TYPE.PLAIN, -20);
		GVWndTextArea.CreateFunc(info5);
		SetParam(param.ID);
	}

	/// <summary>
	/// Maps the entry type to a colour: user posts get UI, leave and kick get red, build, join and
	/// level-up get blue, and the leader, name, policy, profile and sub-leader events get CHAPTER;
	/// any other type keeps the UI default.
	/// </summary>
	protected Color GetTextColor(GVSPItemGuildBBSLog rParam)
	{
		Color result = DefsCol.UI;
		switch ((E_GUILD_BBS_TYPE)rParam.BBS_DATA.TYPE)
		{
		case E_GUILD_BBS_TYPE.USER:
			result = DefsCol.UI;
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_LEAVE:
		case E_GUILD_BBS_TYPE.SYSTEM_KICK:
			result = DefsCol.UI_RED;
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_BUILD:
		case E_GUILD_BBS_TYPE.SYSTEM_JOIN:
		case E_GUILD_BBS_TYPE.SYSTEM_LVUP:
			result = DefsCol.UI_BLUE;
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_CHANGE_LEADER:
		case E_GUILD_BBS_TYPE.SYSTEM_CHANGE_NAME:
		case E_GUILD_BBS_TYPE.SYSTEM_CHANGE_POLICY:
		case E_GUILD_BBS_TYPE.SYSTEM_CHANGE_PROFILE:
		case E_GUILD_BBS_TYPE.SYSTEM_AUTO_CHANGE_LEADER:
		case E_GUILD_BBS_TYPE.SYSTEM_SUB_LEADER_ASSIGN:
		case E_GUILD_BBS_TYPE.SYSTEM_SUB_LEADER_REMOVE:
		case E_GUILD_BBS_TYPE.SYSTEM_SUB_LEADER_RESIGN:
			result = DefsCol.CHAPTER;
			break;
		}
		return result;
	}
}

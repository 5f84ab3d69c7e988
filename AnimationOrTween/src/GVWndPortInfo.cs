/*
 * Draws a one-line header plate whose contents depend on the selected info type. MakeParts is the
 * single builder: it clears every part by its window ID, sizes the plate, and draws an icon and
 * name from GetIcon and GetName. The PIER type instead draws a sea title with a risk readout from
 * MakeDangerousString. In port mode it may add a guild-master ribbon and a full-size button.
 * Pressing that button sends an ALBUM_PORT request, whose reply comes back through CB_ALBUM_PORT_S
 * and opens a port detail modal for the fleet's current point.
 */
using UnityEngine;

public class GVWndPortInfo : WndBase
{
	public enum E_INFO_TYPE
	{
		PORT,
		PIER,
		QUEST,
		DOCKYARD,
		MARKET,
		ALBUM,
		ITEM,
		LOT,
		SHOP,
		ARRIVAL,
		DIG,
		ORGANIZE,
		BTL_RESULT,
		FRIEND,
		VILLAGE,
		SERIAL,
		GUILD,
		BOX,
		CHARACTER,
		INVITE,
		MILLIANAIRE,
		PVP,
		HOMEBASE,
		LADDER,
		COMEPETITION,
		UR_SCOUT,
		TREASURE_MAP,
		GUILD_BOSS,
		CATE_STORAGE
	}

	/// <summary>
	/// These layout constants hold the same values as the x and y literals in MakeParts and
	/// ChangeByChart (54 for the icon, 90 for the name beside an icon, 6 for the name's y), so
	/// change both together.
	/// </summary>
	private const int X_SYMBOL = 54;

	private const int X_NAME = 90;

	private const int X_RIBBON = 10;

	private const int Y_SYMBOL = 1;

	private const int Y_NAME = 6;

	private const int Y_RIBBON = 33;

	/// <summary>
	/// Read by MakeParts, GetIcon, GetName and MakeBtn; it changes only through Change, and that
	/// alone does not redraw the parts.
	/// </summary>
	private GVWndPortInfo.E_INFO_TYPE m_eType;

	/// <summary>
	/// Each instance gets its own window IDs when it is constructed; MakeParts and ChangeByChart
	/// pass them to FindDestroy so a part is replaced rather than duplicated.
	/// </summary>
	private int ID_SPR_ICON = MgrWnd.GetNewWindowID();

	private int ID_LBL_NAME = MgrWnd.GetNewWindowID();

	private int ID_LBL_DANGER_LEFT = MgrWnd.GetNewWindowID();

	private int ID_LBL_DANGER_NUM = MgrWnd.GetNewWindowID();

	private int ID_LBL_DANGER_RIGHT = MgrWnd.GetNewWindowID();

	private int ID_SPR_RIBBON = MgrWnd.GetNewWindowID();

	private int ID_BTN_PORT_INFO = MgrWnd.GetNewWindowID();

	private void Start()
	{
		base.Start();
	}

	private void Update()
	{
		base.Update();
	}

	/// <summary>
	/// Parts are built before the button command is registered, and the ALBUM_PORT reply handler is
	/// registered here, so a press can only be answered once the window exists.
	/// </summary>
	public override void OnCreate()
	{
		this.MakeParts();
		base.RegCommand(this.ID_BTN_PORT_INFO, new WndBase.CmdTable(this.FUNC_BTN_PORT_INFO));
		MgrGVProtcol.RegCallBack(E_PROTO.ALBUM_PORT, new MgrGVProtcol.CallBackProtocol(this.CB_ALBUM_PORT_S), null);
		base.OnCreate();
	}

	public override void Rebuild()
	{
		// MakeParts does not destroy the button itself, and MakeBtn recreates it under the same
		// ID, so it is removed here first.
		MgrWnd.FindDestroy(this.ID_BTN_PORT_INFO);
		this.MakeParts();
		base.Rebuild();
	}

	/// <summary>
	/// Only stores the type and raises m_bInvalidate; the parts keep showing the old type until
	/// MakeParts runs again, as in Rebuild.
	/// </summary>
	public void Change(GVWndPortInfo.E_INFO_TYPE eType)
	{
		this.m_eType = eType;
		this.m_bInvalidate = true;
	}

	/// <summary>
	/// Redraws only the name and risk labels for an explicit sea map and chart number; the icon,
	/// ribbon and button are left as they are. If the sea is not in the fixed data, the labels are
	/// still cleared and nothing replaces them.
	/// </summary>
	public void ChangeByChart(int nSeaMapID, int nIdentify)
	{
		MgrWnd.FindDestroy(this.ID_LBL_NAME);
		MgrWnd.FindDestroy(this.ID_LBL_DANGER_LEFT);
		MgrWnd.FindDestroy(this.ID_LBL_DANGER_NUM);
		MgrWnd.FindDestroy(this.ID_LBL_DANGER_RIGHT);
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(nSeaMapID);
		if (s_FIX_SEA == null)
		{
			return;
		}
		string seaName = s_FIX_SEA.NAME;
		// Any identify other than 101 is appended after a middle dot; for example, identify 3
		// gives the sea name, the dot, then "3".
		if (nIdentify != 101)
		{
			seaName = seaName + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MIDDLE_DOT) + nIdentify;
		}
		InfoWndLbl infoWndLbl = new InfoWndLbl(this.ID_LBL_NAME, seaName, DefsCol.SYS, 54, 4, MgrSystem.FS_W22, this);
		MgrWnd.CreateLbl(infoWndLbl);
		int chartID = MgrGVFix.GetArrayChart().FindChartIDByID(nSeaMapID, nIdentify);
		// The risk readout starts right after the 22-point name label, whose x is 54.
		int nPosX = 54 + infoWndLbl.WIDTH;
		this.MakeDangerousString(nPosX, chartID);
	}

	/// <summary>
	/// Base plate width; PIER mode uses 248 * 2 - 30 = 466.
	/// </summary>
	public static int CalcWidth()
	{
		return 248;
	}

	public static int CalcHeight()
	{
		return 35;
	}

	protected void MakeParts()
	{
		MgrWnd.FindDestroy(this.ID_SPR_ICON);
		MgrWnd.FindDestroy(this.ID_LBL_NAME);
		MgrWnd.FindDestroy(this.ID_LBL_DANGER_LEFT);
		MgrWnd.FindDestroy(this.ID_LBL_DANGER_NUM);
		MgrWnd.FindDestroy(this.ID_LBL_DANGER_RIGHT);
		MgrWnd.FindDestroy(this.ID_SPR_RIBBON);
		// PIER always uses the widened plate and a 22-point title, and passes chart 0 so
		// MakeDangerousString works out the chart from the fleet position.
		if (this.m_eType == GVWndPortInfo.E_INFO_TYPE.PIER)
		{
			base.Resize(new Vector2(GVWndPortInfo.CalcWidth() * 2 - 30, GVWndPortInfo.CalcHeight()), E_RESIZE_MODE.TOPLEFT);
			MgrWnd.FindDestroy(this.ID_LBL_NAME);
			InfoWndLbl infoWndLbl = new InfoWndLbl(this.ID_LBL_NAME, this.GetPierTitle(), DefsCol.SYS, 54, 4, MgrSystem.FS_W22, this);
			MgrWnd.CreateLbl(infoWndLbl);
			this.MakeDangerousString(54 + infoWndLbl.WIDTH, 0);
		}
		else
		{
			int icon = this.GetIcon();
			string strName = this.GetName();
			// The plate width follows the 20-point text width: with an icon 90 + w + 78 (w = 100
			// gives 268), without one 54 + 4 + w + 78 (w = 100 gives 236).
			int textWidth = (int)MgrWnd.CalcTextSize(strName, MgrSystem.FS_W20).x;
			if (this.GetIcon() != 0)
			{
				int nWidth = 90 + textWidth + 78;
				int nHeight = GVWndPortInfo.CalcHeight();
				base.Resize(new Vector2(nWidth, nHeight), E_RESIZE_MODE.TOPLEFT);
				IWIconSpr iconSprInfo = new IWIconSpr(this.ID_SPR_ICON, icon, 54, 1, this);
				MgrWnd.CreateSpr(iconSprInfo);
				InfoWndLbl nameLblInfo = new InfoWndLbl(this.ID_LBL_NAME, strName, DefsCol.SYS, 90, 6, MgrSystem.FS_W20, this);
				MgrWnd.CreateLbl(nameLblInfo);
				// The button is only made in the icon branch; a PORT plate that reaches MakeBtn
				// there gets an overlay the size of the plate.
				this.MakeBtn();
			}
			else
			{
				int nWidth = 54 + 4 + textWidth + 78;
				int nHeight = GVWndPortInfo.CalcHeight();
				base.Resize(new Vector2(nWidth, nHeight), E_RESIZE_MODE.TOPLEFT);
				InfoWndLbl nameLblInfo = new InfoWndLbl(this.ID_LBL_NAME, strName, DefsCol.SYS, 54, 6, MgrSystem.FS_W20, this);
				MgrWnd.CreateLbl(nameLblInfo);
			}
		}
		// The ribbon needs both the icon and the name window. A port-kind PORT point always gets a
		// nonzero icon from GetIcon, so both exist here whenever a master guild name is found.
		if (this.m_eType == GVWndPortInfo.E_INFO_TYPE.PORT)
		{
			int pointID = MgrGVPlayer.FLEET.POINT_ID;
			GVWndPortViewBase.E_PORT_VIEW_KIND portKind = GVWndPortViewBase.GetPortKind(pointID);
			if (portKind == GVWndPortViewBase.E_PORT_VIEW_KIND.PORT)
			{
				string masterName = this.GetMasterName();
				if (masterName != null)
				{
					WndBase iconWnd = MgrWnd.Find(this.ID_SPR_ICON);
					WndBase nameWnd = MgrWnd.Find(this.ID_LBL_NAME);
					if (iconWnd != null && nameWnd != null)
					{
						// The ribbon is placed 10 pixels past the icon's x plus the name label
						// width, at y -5.
						IWIconSpr ribbonSprInfo = new IWIconSpr(this.ID_SPR_RIBBON, 361, iconWnd.INIT_X + nameWnd.INIT_INFO.WIDTH + 10, -5, this);
						WndBase ribbonWnd = MgrWnd.CreateSpr(ribbonSprInfo);
						ribbonWnd.SetScale(0.8f, 1f);
						ribbonWnd.SetAlpha(0.95f);
						// The guild name is a centred label parented to the ribbon and reuses the
						// ID_LBL_DANGER_LEFT ID. It is therefore removed along with the danger
						// labels in MakeParts and ChangeByChart.
						InfoWndLblC masterLblInfo = new InfoWndLblC(this.ID_LBL_DANGER_LEFT, masterName, DefsCol.UI, 0, -5, MgrSystem.FS_W18, ribbonWnd);
						MgrWnd.CreateLbl(masterLblInfo);
					}
				}
			}
		}
		base.OnCreate();
	}

	/// <summary>
	/// Returns 0 for no icon. A PORT point whose kind is not PORT, RUIN or DEPOT breaks out and
	/// also yields 0. Types other than PORT, ORGANIZE, MARKET, QUEST, DOCKYARD and DIG get 0, which
	/// selects the no-icon layout.
	/// </summary>
	protected int GetIcon()
	{
		switch (this.m_eType)
		{
		case GVWndPortInfo.E_INFO_TYPE.PORT:
		{
			int pointID = MgrGVPlayer.FLEET.POINT_ID;
			GVWndPortViewBase.E_PORT_VIEW_KIND portKind = GVWndPortViewBase.GetPortKind(pointID);
			switch (portKind)
			{
			case GVWndPortViewBase.E_PORT_VIEW_KIND.PORT:
				if (GVWndViewBase.IsCapital(pointID))
				{
					return 125;
				}
				return 134;
			case GVWndPortViewBase.E_PORT_VIEW_KIND.RUIN:
				return 131;
			case GVWndPortViewBase.E_PORT_VIEW_KIND.DEPOT:
				return 332;
			}
			break;
		}
		case GVWndPortInfo.E_INFO_TYPE.ORGANIZE:
			return 126;
		case GVWndPortInfo.E_INFO_TYPE.MARKET:
			return 129;
		case GVWndPortInfo.E_INFO_TYPE.QUEST:
			return 128;
		case GVWndPortInfo.E_INFO_TYPE.DOCKYARD:
			return 127;
		case GVWndPortInfo.E_INFO_TYPE.DIG:
			return 130;
		}
		return 0;
	}

	protected string GetPierTitle()
	{
		// During battle or match events the title is the event name, and no sea suffix is added.
		if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			return MgrGVPlayer.EVENT_LIST.GetEventName();
		}
		int pointID = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(pointID);
		int seaMapID = 0;
		// With no current point, or an unknown one, the fleet's own sea map is used instead of the
		// point's sea map.
		if (pointID == 0 || s_FIX_POINT == null)
		{
			seaMapID = MgrGVPlayer.FLEET.SEAMAP_ID;
		}
		else
		{
			seaMapID = s_FIX_POINT.SEAMAP_ID;
		}
		// The player's chart number for this sea is read by converting the sea map ID to an array
		// index.
		int identify = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(seaMapID)];
		S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(seaMapID);
		if (s_FIX_SEA == null)
		{
			return string.Empty;
		}
		string seaName = s_FIX_SEA.NAME;
		// The chart number suffix is left off when it equals 101 or during a cate event.
		if (identify != 101 && !MgrGVPlayer.EVENT_LIST.IsCateEvent())
		{
			seaName = seaName + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MIDDLE_DOT) + identify.ToString();
		}
		return seaName;
	}

	/// <summary>
	/// Builds "( risk label", then the number and "%", then " )", each placed after the previous
	/// label's width at y 10. A nonzero _chartID overrides the position-based lookup. If no chart
	/// data is found, nothing is drawn.
	/// </summary>
	protected void MakeDangerousString(int _posX, int _chartID = 0)
	{
		if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			return;
		}
		int chartID = 0;
		int pointID = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(pointID);
		if (_chartID != 0)
		{
			chartID = _chartID;
		}
		else if (pointID == 0 || s_FIX_POINT == null)
		{
			int seaMapID = MgrGVPlayer.FLEET.SEAMAP_ID;
			int identify = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(seaMapID)];
			chartID = MgrGVFix.GetArrayChart().FindChartIDByID(seaMapID, identify);
		}
		else
		{
			int seaMapID = s_FIX_POINT.SEAMAP_ID;
			int identify = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(seaMapID)];
			chartID = MgrGVFix.GetArrayChart().FindChartIDByID(seaMapID, identify);
		}
		S_FIX_CHART s_FIX_CHART = MgrGVFix.FindDataChart(chartID);
		if (s_FIX_CHART == null)
		{
			return;
		}
		// The first label is offset by WndBase.MHX, and the number by an extra MHY / 2 after the
		// first label.
		int posX = _posX + WndBase.MHX;
		int posY = 10;
		string leftText = "( " + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DEGREE_OF_RISK);
		InfoWndLbl leftLblInfo = new InfoWndLbl(this.ID_LBL_DANGER_LEFT, leftText, DefsCol.SYS, posX, posY, MgrSystem.FS_W18, this);
		MgrWnd.CreateLbl(leftLblInfo);
		posX += leftLblInfo.WIDTH + WndBase.MHY / 2;
		int danger = 0;
		// While the event list is active, the chart's fixed DANGER is shown; otherwise the
		// player's own value for that chart is shown.
		if (MgrGVPlayer.EVENT_LIST.IsActive())
		{
			danger = s_FIX_CHART.DANGER;
		}
		else
		{
			danger = MgrGVPlayer.CHART.GetDanger(chartID);
		}
		Color col = DefsCol.SYS;
		// Values of 70 and above use the enemy colour: 70 is highlighted, 69 stays in the system
		// colour.
		if (danger >= 70)
		{
			col = DefsCol.BTL_ENEMY;
		}
		string dangerText = danger.ToString() + "%";
		InfoWndLbl dangerLblInfo = new InfoWndLbl(this.ID_LBL_DANGER_NUM, dangerText, col, posX, posY, MgrSystem.FS_W18, this);
		MgrWnd.CreateLbl(dangerLblInfo);
		posX += dangerLblInfo.WIDTH;
		string rightText = " )";
		InfoWndLbl rightLblInfo = new InfoWndLbl(this.ID_LBL_DANGER_RIGHT, rightText, DefsCol.SYS, posX, posY, MgrSystem.FS_W18, this);
		MgrWnd.CreateLbl(rightLblInfo);
	}

	/// <summary>
	/// PORT shows the point's base name, or the sea name when the fleet has no point, and an empty
	/// string when the fixed data is missing. The other types map to message texts, except VILLAGE,
	/// which returns a fixed literal. Types with no case, such as PIER and LADDER, return an empty
	/// string.
	/// </summary>
	protected string GetName()
	{
		int pointID = MgrGVPlayer.FLEET.POINT_ID;
		int seaMapID = MgrGVPlayer.FLEET.SEAMAP_ID;
		switch (this.m_eType)
		{
		case GVWndPortInfo.E_INFO_TYPE.PORT:
			if (pointID != 0)
			{
				S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(pointID);
				if (s_FIX_POINT == null)
				{
					return string.Empty;
				}
				return s_FIX_POINT.GetBaseName();
			}
			else
			{
				S_FIX_SEA s_FIX_SEA = MgrGVFix.FindDataSea(seaMapID);
				if (s_FIX_SEA == null)
				{
					return string.Empty;
				}
				return s_FIX_SEA.NAME;
			}
		case GVWndPortInfo.E_INFO_TYPE.QUEST:
			return MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_QUEST);
		case GVWndPortInfo.E_INFO_TYPE.DOCKYARD:
			return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SHIPYARD);
		case GVWndPortInfo.E_INFO_TYPE.MARKET:
			return MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_TRADING);
		case GVWndPortInfo.E_INFO_TYPE.ALBUM:
			return MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_ALBUM);
		case GVWndPortInfo.E_INFO_TYPE.LOT:
			return MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_SCOUT);
		case GVWndPortInfo.E_INFO_TYPE.SHOP:
			return MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_SHOP);
		case GVWndPortInfo.E_INFO_TYPE.ARRIVAL:
			return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CAPTAIN_ROOMS);
		case GVWndPortInfo.E_INFO_TYPE.DIG:
			return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EXCAVATION);
		case GVWndPortInfo.E_INFO_TYPE.ORGANIZE:
			return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DEPARTURE_PREPARATION);
		case GVWndPortInfo.E_INFO_TYPE.BTL_RESULT:
			return MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);
		case GVWndPortInfo.E_INFO_TYPE.FRIEND:
			return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_INTERECT);
		case GVWndPortInfo.E_INFO_TYPE.ITEM:
			return MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_INVENTORY);
		case GVWndPortInfo.E_INFO_TYPE.VILLAGE:
			return "船団拠点";
		case GVWndPortInfo.E_INFO_TYPE.SERIAL:
			return MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SERIAL_SERIAL);
		case GVWndPortInfo.E_INFO_TYPE.GUILD:
			return MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_SCENE_TITLE);
		case GVWndPortInfo.E_INFO_TYPE.BOX:
			return MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ASLOT_SCENE_TITLE);
		case GVWndPortInfo.E_INFO_TYPE.CHARACTER:
			return MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_11);
		case GVWndPortInfo.E_INFO_TYPE.INVITE:
			return MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_TOP);
		case GVWndPortInfo.E_INFO_TYPE.MILLIANAIRE:
			return MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_BRIEFING_PLACE);
		case GVWndPortInfo.E_INFO_TYPE.PVP:
			return MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE);
		case GVWndPortInfo.E_INFO_TYPE.HOMEBASE:
			return MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_HOMEBASE);
		case GVWndPortInfo.E_INFO_TYPE.COMEPETITION:
			return MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_TITLE);
		case GVWndPortInfo.E_INFO_TYPE.UR_SCOUT:
			return MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_05);
		case GVWndPortInfo.E_INFO_TYPE.TREASURE_MAP:
			return MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP);
		case GVWndPortInfo.E_INFO_TYPE.GUILD_BOSS:
			return MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_MAIN_TITLE);
		case GVWndPortInfo.E_INFO_TYPE.CATE_STORAGE:
			return MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOK);
		}
		return string.Empty;
	}

	protected void MakeBtn()
	{
		// The button exists only for a PORT plate at a point whose kind is PORT.
		if (this.m_eType != GVWndPortInfo.E_INFO_TYPE.PORT)
		{
			return;
		}
		GVWndPortViewBase.E_PORT_VIEW_KIND portKind = GVWndPortViewBase.GetPortKind(MgrGVPlayer.FLEET.POINT_ID);
		if (portKind != GVWndPortViewBase.E_PORT_VIEW_KIND.PORT)
		{
			return;
		}
		string pathFrameNull = MgrWnd.Inst.PATH_FRAME_NULL;
		// The button starts at 0,0 and is sized from m_infoInit's width and height, so it spans
		// the plate.
		InfoWnd nWindowOption = new InfoWnd(this.ID_BTN_PORT_INFO, MgrWnd.Inst.ATLAS, pathFrameNull, 0, 0, this.m_infoInit.WIDTH, this.m_infoInit.HEIGHT, this, null, null);
		MgrWnd.CreateBtn(nWindowOption);
	}

	protected bool FUNC_BTN_PORT_INFO(int _type, object _param)
	{
		// Type 0 sends an empty ALBUM_PORT request; the reply is handled by CB_ALBUM_PORT_S,
		// registered in OnCreate.
		if (_type == 0)
		{
			JSONPack nPack = new JSONPack();
			MgrGVProtcol.Send(E_PROTO.ALBUM_PORT, nPack);
		}
		return false;
	}

	/// <summary>
	/// Looks for the current point's base ID in the returned album IDs and opens one
	/// GVChildPortInfo modal per match. The returned per-port arrays are read at the same index i,
	/// so they must line up with ALBUM_PORT_ID. Returns false only when the current point is not in
	/// the fixed data.
	/// </summary>
	protected bool CB_ALBUM_PORT_S(E_PROTO _proto, object _param)
	{
		S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
		if (s_FIX_POINT == null)
		{
			return false;
		}
		int pointBaseID = s_FIX_POINT.POINT_BASE_ID;
		S_RECV_ALBUM_PORT_DATA s_RECV_ALBUM_PORT_DATA = _param as S_RECV_ALBUM_PORT_DATA;
		for (int i = 0; i < s_RECV_ALBUM_PORT_DATA.ALBUM_PORT_ID.Length; i++)
		{
			if ((int)s_RECV_ALBUM_PORT_DATA.ALBUM_PORT_ID[i] == pointBaseID)
			{
				GVSPItemPort gVSPItemPort = new GVSPItemPort((int)s_RECV_ALBUM_PORT_DATA.ALBUM_PORT_ID[i]);
				gVSPItemPort.ACTIVE_POINT_ID = s_RECV_ALBUM_PORT_DATA.GET_ALBUM_PORT().ACTIVE_POINT[i];
				gVSPItemPort.CITY_LV = s_RECV_ALBUM_PORT_DATA.GET_ALBUM_PORT().CITY_LV[i];
				gVSPItemPort.INVESTMENT = s_RECV_ALBUM_PORT_DATA.GET_ALBUM_PORT().INVESTMENT[i];
				gVSPItemPort.ALLIANCE_PORT = s_RECV_ALBUM_PORT_DATA.GET_ALBUM_PORT().ALLIANCE_PORT[i];
				gVSPItemPort.INTIMACY = new int[]
				{
					s_RECV_ALBUM_PORT_DATA.GET_ALBUM_PORT().INTIMACY1[i],
					s_RECV_ALBUM_PORT_DATA.GET_ALBUM_PORT().INTIMACY2[i],
					s_RECV_ALBUM_PORT_DATA.GET_ALBUM_PORT().INTIMACY3[i],
					s_RECV_ALBUM_PORT_DATA.GET_ALBUM_PORT().INTIMACY4[i],
					s_RECV_ALBUM_PORT_DATA.GET_ALBUM_PORT().INTIMACY5[i]
				};
				// Name, sea map and city type come from the fixed point-base record rather than
				// from the reply.
				S_FIX_POINT_BASE s_FIX_POINT_BASE = MgrGVFix.FindDataPointBase((int)s_RECV_ALBUM_PORT_DATA.ALBUM_PORT_ID[i]);
				gVSPItemPort.NAME = s_FIX_POINT_BASE.NAME;
				gVSPItemPort.SEAMAP_ID = s_FIX_POINT_BASE.SEAMAP_ID;
				gVSPItemPort.CITY_TYPE = s_FIX_POINT_BASE.TYPE;
				InfoWndC nWindowOption = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, GVChildPortInfo.CalcWidth(), GVChildPortInfo.CalcHeight(), null)
				{
					PARAM = gVSPItemPort,
					PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false)
				};
				MgrWnd.CreateModal<GVChildPortInfo>(nWindowOption, null, false);
			}
		}
		return true;
	}

	/// <summary>
	/// Returns the guild name paired by index with the area that the fleet's sea map belongs to,
	/// and the first match wins. It returns null when either list is missing, the lists differ in
	/// length, the area ID is 0 or no entry matches.
	/// </summary>
	protected string GetMasterName()
	{
		int[] masterAreaList = MgrGVPlayer.GUILD_BOSS.MASTER_AREA_LIST;
		string[] masterGuildList = MgrGVPlayer.GUILD_BOSS.MASTER_GUILD_LIST;
		if (masterAreaList == null || masterGuildList == null)
		{
			return null;
		}
		int areaIDBySeaMapID = MgrGVFix.GetArrayGuildBossArea().GetAreaIDBySeaMapID(MgrGVPlayer.FLEET.SEAMAP_ID);
		if (masterAreaList.Length != masterGuildList.Length)
		{
			return null;
		}
		if (areaIDBySeaMapID != 0 && masterAreaList != null)
		{
			for (int i = 0; i < masterAreaList.Length; i++)
			{
				if (masterAreaList[i] == areaIDBySeaMapID)
				{
					return masterGuildList[i];
				}
			}
		}
		return null;
	}
}

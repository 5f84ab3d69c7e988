/*
 * Builds the result window shown after a competition PvP battle. OnCreate takes the end-of-battle
 * packet from MgrGVApp.ExtratRecv. When the packet is present, it draws the enemy side from
 * MgrGVPlayer.BATTLE_RESULT and MgrGVPlayer.PVP.UT_PVP, then the point breakdown from the packet,
 * then a close button. Without the packet only base.OnCreate runs, so the window gets no content
 * and no close button. Closing clears the PvP state, reserves a competition PvP command while the
 * competition term is running, and switches to scene 46.
 */
using UnityEngine;

public class GVWndCompetitionPVPResult : WndBase
{
	private const int TEXT_H = 55;

	private const int WING_L_X = 278;

	private const int TITLE_X = 414;

	private const int WING_R_X = 542;

	private const int WING_Y = 19;

	private const int GRADE_X = 480;

	private const int GRADE_Y = 88;

	private const int LINE1_X = 84;

	private const int LINE1_Y = 116;

	private const int LINE1_W = 780;

	private const int FLEET_NAME_X = 196;

	private const int FLEET_NAME_Y = 134;

	private const int ICON_SHIP_X = 140;

	private const int ICON_SHIP_Y = 162;

	private const int LINE2_X = 82;

	private const int LINE2_Y = 314;

	private const int LINE2_W = 780;

	private const int GAIN_X = 3;

	private const int GAIN_Y = 327;

	private const int GAIN_W = 101;

	private const int GAIN_H = 45;

	private const int LBL_X_1 = 320;

	private const int LBL_X_2 = 400;

	private const int LBL_X_3 = 510;

	private const int LBL_X_4 = 600;

	private const int LBL_Y = 306;

	private const int X_OFFSET = 161;

	/// <summary>
	/// Allocated per instance at construction; the same ID both creates the close button and
	/// registers FUNC_BTN_CLOSE, so the two stay in step.
	/// </summary>
	private int ID_BTN_BTL_RESULT_CLOSE = MgrWnd.GetNewWindowID();

	private int FS_TITLE = MgrSystem.FS_W26;

	public GVWndCompetitionPVPResult()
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
		// The as cast gives null when the received object is missing or of another type; either
		// way the window is created empty.
		S_RECV_COMPETITION_PVP_END_DATA s_RECV_COMPETITION_PVP_END_DATA = MgrGVApp.ExtratRecv() as S_RECV_COMPETITION_PVP_END_DATA;
		if (s_RECV_COMPETITION_PVP_END_DATA == null)
		{
			base.OnCreate();
			return;
		}
		this.MakeEnemyInfo();
		this.MakePointLabel(s_RECV_COMPETITION_PVP_END_DATA);
		// The button position is derived from this class's own fixed width and height, so changing
		// CalcWidth or CalcHeight moves the button with them.
		int x = GVWndComBtn.ComX(GVWndCompetitionPVPResult.CalcWidth(), 7, 0);
		int y = GVWndComBtn.ComY(GVWndCompetitionPVPResult.CalcHeight());
		GVWndComBtn.CreateFunc(new IWBtnBtn(this.ID_BTN_BTL_RESULT_CLOSE, 7, x, y, this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE))
		});
		this.RegCommand(this.ID_BTN_BTL_RESULT_CLOSE, new WndBase.CmdTable(this.FUNC_BTN_CLOSE));
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 951;
	}

	public static int CalcHeight()
	{
		return 530;
	}

	protected void MakeEnemyInfo()
	{
		S_INFO_BATTLE_RESULT bATTLE_RESULT = MgrGVPlayer.BATTLE_RESULT;
		IWIconSpr wingLSpr = new IWIconSpr(0x3a, WING_L_X, WING_Y, this);
		MgrWnd.CreateSpr(wingLSpr);
		IWIconSpr wingRSpr = new IWIconSpr(0x3b, WING_R_X, WING_Y, this);
		MgrWnd.CreateSpr(wingRSpr);
		string mes = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);
		InfoWndLbl titleLbl = new InfoWndLbl(mes, DefsCol.UI, TITLE_X, 19, this.FS_TITLE, this);
		MgrWnd.CreateLbl(titleLbl);

		E_SYS_TEXTCG textCG_ID = GetTextCG_ID(bATTLE_RESULT.RESULT);
		// The result graphic is scaled to 55 high and centred on x 480: for an atlas entry 110
		// high and 300 wide, fScale is 0.5, val is 150 and the sprite starts at x 405.
		float fScale = 55f / MgrGVAtlas.HeightTextCG((int)textCG_ID);
		int val = (int)(MgrGVAtlas.WidthTextCG((int)textCG_ID) * fScale);
		IWTextCGSpr iWTextCGSpr = new IWTextCGSpr((int)textCG_ID,
			480 - val / 2, 61, val, 55, this);
		iWTextCGSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		// Given a Z three above the window's highest Z at this point.
		iWTextCGSpr.Z = this.GetHighestZ() + 3;
		WndSprite wndSprite = MgrWnd.CreateSpr(iWTextCGSpr);
		// Only the two winning graphics, PERFECT and WIN, get the extra font effect; LOSE and DRAW
		// are shown without it.
		if (textCG_ID == E_SYS_TEXTCG.WIN || textCG_ID == E_SYS_TEXTCG.PERFECT)
		{
			InfoWnd effectWnd = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wndSprite);
			effectWnd.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT, 0f, 0f);
			effectWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			effectWnd.Z = wndSprite.GetHighestZ() - 1;
			// 文言のサイズによる位置補正のため、テキストSpriteを親としてを-1
			MgrWnd.CreateWindow<GVWnd2DEffect>(effectWnd);
		}
		InfoWnd line1Anchor = new InfoWnd(LINE1_X, LINE1_Y, LINE1_W, 10, this);
		GVWndHLine.CreateFunc(line1Anchor);
		S_UT_MATCH_TARGET sUT_PVP = MgrGVPlayer.PVP.UT_PVP;
		// With no match target the method stops here, leaving out the fleet name, ship panels,
		// second divider and gain graphic.
		if (sUT_PVP == null)
		{
			return;
		}
		// 参加者は一人
		int nPlayerIdx = 0;
		string strFleetName = string.Empty;
		// An empty name array leaves the fleet name label empty instead of indexing past the end.
		if (sUT_PVP.PLAYER_NAME.Length > 0)
		{
			strFleetName = sUT_PVP.PLAYER_NAME[nPlayerIdx];
		}
		// 艦隊名前ラベル
		InfoWndLbl fleetNameLbl = new InfoWndLbl(strFleetName, DefsCol.UI, FLEET_NAME_X, FLEET_NAME_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(fleetNameLbl);
		// One pass per ship slot, with slot i placed at x 161 + i*140 (161, 301, 441, 581). A slot
		// whose lookup finds no ship is skipped and leaves a gap, because positions come from i
		// and not from a count of drawn panels.
		for (int i = 0; i < 4; i++)
		{
			int nShipKind = 0;
			int durability = 0;
			int maxCrew = 0;
			switch (i)
			{
			case 0:
				// Only the KIND array's length is checked, so the durability and crew arrays must
				// hold an entry whenever KIND is non-empty.
				if (sUT_PVP.SHIP1_KIND.Length > 0)
				{
					nShipKind = sUT_PVP.SHIP1_KIND[nPlayerIdx];
					durability = sUT_PVP.SHIP1_MAX_DURABILITY[nPlayerIdx];
					maxCrew = sUT_PVP.SHIP1_MAX_CREW[nPlayerIdx];
				}
				break;
			case 1:
				if (sUT_PVP.SHIP2_KIND.Length > 0)
				{
					nShipKind = sUT_PVP.SHIP2_KIND[nPlayerIdx];
					durability = sUT_PVP.SHIP2_MAX_DURABILITY[nPlayerIdx];
					maxCrew = sUT_PVP.SHIP2_MAX_CREW[nPlayerIdx];
				}
				break;
			case 2:
				if (sUT_PVP.SHIP3_KIND.Length > 0)
				{
					nShipKind = sUT_PVP.SHIP3_KIND[nPlayerIdx];
					durability = sUT_PVP.SHIP3_MAX_DURABILITY[nPlayerIdx];
					maxCrew = sUT_PVP.SHIP3_MAX_CREW[nPlayerIdx];
				}
				break;
			case 3:
				if (sUT_PVP.SHIP4_KIND.Length > 0)
				{
					nShipKind = sUT_PVP.SHIP4_KIND[nPlayerIdx];
					durability = sUT_PVP.SHIP4_MAX_DURABILITY[nPlayerIdx];
					maxCrew = sUT_PVP.SHIP4_MAX_CREW[nPlayerIdx];
				}
				break;
			}
			// 艦船系
			S_FIX_SHIP_BASE sFIX_SHIP_BASE = MgrGVFix.FindDataShipBase(nShipKind);
			if (sFIX_SHIP_BASE == null)
			{
				continue;
			}
			int w = GVChildBtlResultShip.CalcWidth();
			int h = GVChildBtlResultShip.CalcHeight();
			InfoWnd shipWnd = new InfoWnd(MgrWnd.GetNewWindowID(), 161 + i * 140, 162, w, h, this);
			// The slot number passed on is 1-based. BATTLE_RESULT's condition and crew arrays are
			// indexed by slot, so they need an entry for every drawn slot. Durability and max crew
			// are cast to ushort, keeping only the low 16 bits of larger values.
			shipWnd.PARAM = new GVCPBtlResultShip(i + 1, sFIX_SHIP_BASE, bATTLE_RESULT.ENEMY_CONDITION_ARRAY[i], (ushort)durability, bATTLE_RESULT.ENEMY_CREW_ARRAY[i], (ushort)maxCrew, E_BATTLE_SIDE.ENEMY, 0);
			MgrWnd.CreateWindow<GVChildBtlResultShip>(shipWnd);
		}
		InfoWnd line2Anchor = new InfoWnd(LINE2_X, LINE2_Y, LINE2_W, 10, this);
		GVWndHLine.CreateFunc(line2Anchor);
		IWTextCGSpr gainSpr = new IWTextCGSpr(22, GAIN_X, GAIN_Y, GAIN_W, GAIN_H, this);
		MgrWnd.CreateSpr(gainSpr);
	}

	/// <summary>
	/// Lays out the point breakdown from the end packet as base, bonus, gained and total points,
	/// each with a title label and a value label.
	/// </summary>
	protected void MakePointLabel(S_RECV_COMPETITION_PVP_END_DATA rRecv)
	{
		int font_SIZE = MgrSystem.FS_W16;
		Color color = DefsCol.UI;
		// ラベル
		InfoWndLbl lblPointTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_COMPOINT_GET), color, font_SIZE, this);
		InfoWndLbl lblBonusTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_COMPOINT_BONUS), color, font_SIZE, this);
		InfoWndLbl lblGetTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_COMPOINT_GET_TOTAL), color, font_SIZE, this);
		InfoWndLbl lblTotalTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_COMPOINT_TOTAL), color, font_SIZE, this);
		// 値
		Color colorBonus = DefsCol.UI;
		string point_BONUS_STRING = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NOTHING);
		// A bonus of 100 or less shows the 'nothing' message in the normal colour. Above 100 it
		// becomes a one-decimal multiplier in blue, e.g. 150 gives 1.5.
		if (rRecv.COMPETITION_POINT_BONUS > 100)
		{
			float fBonus = rRecv.COMPETITION_POINT_BONUS / 100f;
			point_BONUS_STRING = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, string.Format("{0:f1}", fBonus));
			colorBonus = DefsCol.UI_BLUE;
		}
		InfoWndLbl lblPointVal = new InfoWndLbl(rRecv.COMPETITION_POINT_BASE.ToString(), color, font_SIZE, this);
		InfoWndLbl lblBonusVal = new InfoWndLbl(point_BONUS_STRING, colorBonus, font_SIZE, this);
		InfoWndLbl lblGetVal = new InfoWndLbl(rRecv.COMPETITION_POINT_GET.ToString(), color, font_SIZE, this);
		InfoWndLbl lblTotalVal = new InfoWndLbl(rRecv.COMPETITION_POINT_TOTAL.ToString(), color, font_SIZE, this);
		// ラベルを表示する
		this.m_Sizer = new WndSizer();
		this.m_Sizer.BeginVertical();
		this.m_Sizer.InsertVBlank(LBL_Y);
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblPointTitle, LBL_X_1);
		this.m_Sizer.InsertFlexHBlank(LBL_X_2);
		this.m_Sizer.Insert(WndLbl.CreateFunc, lblPointVal);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(6);
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblBonusTitle, LBL_X_1);
		this.m_Sizer.InsertFlexHBlank(LBL_X_2);
		this.m_Sizer.Insert(WndLbl.CreateFunc, lblBonusVal);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(6);
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblGetTitle, LBL_X_1);
		this.m_Sizer.InsertFlexHBlank(LBL_X_2);
		this.m_Sizer.Insert(WndLbl.CreateFunc, lblGetVal);
		this.m_Sizer.InsertFlexHBlank(LBL_X_3);
		this.m_Sizer.Insert(WndLbl.CreateFunc, lblTotalTitle);
		this.m_Sizer.InsertFlexHBlank(LBL_X_4);
		this.m_Sizer.Insert(WndLbl.CreateFunc, lblTotalVal);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.EndVertical();
		this.m_Sizer.Create(21, 27);
	}

	/// <summary>
	/// Both losing outcomes share the LOSE graphic, and any value not listed falls back to DRAW.
	/// </summary>
	protected E_SYS_TEXTCG GetTextCG_ID(E_BATTLE_RESULT eResult)
	{
		switch (eResult)
		{
		case E_BATTLE_RESULT.WIN_COMPLETE:
			return E_SYS_TEXTCG.PERFECT;
		case E_BATTLE_RESULT.WIN_SUPERIORITY:
			return E_SYS_TEXTCG.WIN;
		case E_BATTLE_RESULT.LOSE_COMPLETE:
			return E_SYS_TEXTCG.LOSE;
		case E_BATTLE_RESULT.LOSE_INFERIORITY:
			return E_SYS_TEXTCG.LOSE;
		case E_BATTLE_RESULT.DRAW:
			return E_SYS_TEXTCG.DRAW;
		default:
			return E_SYS_TEXTCG.DRAW;
		}
	}

	/// <summary>
	/// Acts only on command type 0 and returns true for it; other types return false. PvP state is
	/// cleared before the competition reservation and the scene change.
	/// </summary>
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == 0)
		{
			MgrGVPlayer.PVP.Clear();
			if (MgrGVPlayer.COMPETITION.IsCompetitionTerm())
			{
				MgrGVApp.ReserveCom(E_COM_RESERVE.COMPETITION_PVP);
			}
			MgrScene.SetNext(46);
			return true;
		}
		return false;
	}
}

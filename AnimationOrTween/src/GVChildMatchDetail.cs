/*
 * Builds a detail panel for one entry of a match result: three officer faces with their
 * bonus-adjusted powers, the ship's feature text and attribute icon, its durability, crew, attack
 * and defense, and up to eight equipped parts. OnCreate reads every value from the GVCPMatchDetail
 * param at its INDEX. It looks up officer cards, the ship base record and part records through
 * MgrGVFix. It then creates all child windows first and hands them to a WndSizer, which arranges
 * them in nested vertical and horizontal blocks. The static CalcWidth and CalcHeight return fixed
 * sizes that do not depend on the data.
 */
using UnityEngine;

public class GVChildMatchDetail : ChildBase
{
    private const int ICON_GAP = 8;

	/// <summary>
	/// Side length of each officer face slot; the blank placeholder for a missing card uses the
	/// same size, so the face row keeps its spacing.
	/// </summary>
	private int SIZE_FACE = 82;

	private int SIZE_ICON = 22;

	private int W_LINE = 340;

	/// <summary>
	/// Side length of each part sprite; one row of four is 28 + 4*58 + 3*8 = 284 px wide, inside
	/// the panel width.
	/// </summary>
	private int SIZE_SHIP_PART = 58;

	// ================================================================ //

	public GVChildMatchDetail() {
	}

	//! 初期化.
	public void Start() {
	}

	public void Update() {
		// Start adds no setup, and Update only defers to ChildBase.
		base.Update();
	}

	//! ウインドウ生成関数.
	override public void OnCreate() {
		GVCPMatchDetail param = GetParam<GVCPMatchDetail>();
		if (!param.IsActive()) {
			base.OnCreate();
			return;
		}
		// Only PLAYER_ID is checked against INDEX; every SHIP1_* array read below is assumed to be
		// at least that long. On an inactive param or an out-of-range INDEX the panel stays empty,
		// but base.OnCreate still runs.
		if (param.UT_MATCH.PLAYER_ID.Length <= param.INDEX) {
			base.OnCreate();
			return;
		}
		// FindByID returns the card record or null; a null card makes its face slot a blank atlas
		// window instead of a face.
		S_FIX_CARD fixCard1 = MgrGVFix.GetArrayCard().FindByID(param.UT_MATCH.SHIP1_AP_ID[param.INDEX]);
		S_FIX_CARD fixCard2 = MgrGVFix.GetArrayCard().FindByID(param.UT_MATCH.SHIP1_BP_ID[param.INDEX]);
		S_FIX_CARD fixCard3 = MgrGVFix.GetArrayCard().FindByID(param.UT_MATCH.SHIP1_CP_ID[param.INDEX]);
		
		// Each face window is created whatever the lookup result, but the layout below inserts it
		// only when its card was found.
		InfoWnd iwFace1 = new InfoWnd(0, 0, SIZE_FACE, SIZE_FACE, this);
		if (fixCard1 != null) {
			// The image and rarity come from the card record, and the level and break count come
			// from the match data at INDEX.
			iwFace1.PARAM = new GVWPFFace(fixCard1.IMAGE_ID, fixCard1.GetRareRank(), param.UT_MATCH.SHIP1_AP_LV[param.INDEX], 0, true, false, E_BATTLE_SIDE.INVALID);
			((GVWPFFace)iwFace1.PARAM).SetBreakCount(param.UT_MATCH.SHIP1_AP_BREAK_COUNT[param.INDEX]);
		}
		InfoWnd iwFace2 = new InfoWnd(0, 0, SIZE_FACE, SIZE_FACE, this);
		if (fixCard2 != null) {
			iwFace2.PARAM = new GVWPFFace(fixCard2.IMAGE_ID, fixCard2.GetRareRank(), param.UT_MATCH.SHIP1_BP_LV[param.INDEX], 0, true, false, E_BATTLE_SIDE.INVALID);
			((GVWPFFace)iwFace2.PARAM).SetBreakCount(param.UT_MATCH.SHIP1_BP_BREAK_COUNT[param.INDEX]);
		}
		InfoWnd iwFace3 = new InfoWnd(0, 0, SIZE_FACE, SIZE_FACE, this);
		if (fixCard3 != null) {
			iwFace3.PARAM = new GVWPFFace(fixCard3.IMAGE_ID, fixCard3.GetRareRank(), param.UT_MATCH.SHIP1_CP_LV[param.INDEX], 0, true, false, E_BATTLE_SIDE.INVALID);
			((GVWPFFace)iwFace3.PARAM).SetBreakCount(param.UT_MATCH.SHIP1_CP_BREAK_COUNT[param.INDEX]);
		}

		// An officer whose card is not found keeps power 0, so its label still shows PowVal(0)
		// under the blank slot.
		int nApPow = 0;
		if (fixCard1 != null) {
			// The base power depends on both the level and the break count from the match data;
			// the percent bonus is applied separately below.
			int n = fixCard1.GetParam(E_OFFICER_POW_KIND.AP, param.UT_MATCH.SHIP1_AP_LV[param.INDEX], param.UT_MATCH.SHIP1_AP_BREAK_COUNT[param.INDEX]);
			// The power is the base value scaled by a percent bonus and clamped to 0..65535 so the
			// ushort cast cannot wrap. For example, base 1200 with bonus 25 gives 1200 * 1.25 =
			// 1500, and a bonus of -100 or lower gives 0.
			nApPow = (ushort)Mathf.Clamp(n * (1.0f + (param.UT_MATCH.SHIP1_AP_BONUS[param.INDEX]/100.0f)), 0, 65535);
		}
		int nBpPow = 0;
		if (fixCard2 != null) {
			int n = fixCard2.GetParam(E_OFFICER_POW_KIND.BP, param.UT_MATCH.SHIP1_BP_LV[param.INDEX], param.UT_MATCH.SHIP1_BP_BREAK_COUNT[param.INDEX]);
			// Same clamp as the AP power; for example, base 800 with bonus 50 gives 800 * 1.5 =
			// 1200.
			nBpPow = (ushort)Mathf.Clamp(n * (1.0f + (param.UT_MATCH.SHIP1_BP_BONUS[param.INDEX] / 100.0f)), 0, 65535);
		}
		int nCpPow = 0;
		if (fixCard3 != null) {
			int n = fixCard3.GetParam(E_OFFICER_POW_KIND.CP, param.UT_MATCH.SHIP1_CP_LV[param.INDEX], param.UT_MATCH.SHIP1_CP_BREAK_COUNT[param.INDEX]);
			nCpPow = (ushort)Mathf.Clamp(n * (1.0f + (param.UT_MATCH.SHIP1_CP_BONUS[param.INDEX] / 100.0f)), 0, 65535);
		}

		// In the second row, each icon sits directly left of one power label: iwAtkIcon with the
		// AP power, iwStrIcon with BP and iwDefIcon with CP.
		IWIconSpr iwAtkIcon = new IWIconSpr(53, 0, 0, SIZE_ICON, SIZE_ICON, this);
		IWIconSpr iwStrIcon = new IWIconSpr(55, 0, 0, SIZE_ICON, SIZE_ICON, this);
		IWIconSpr iwDefIcon = new IWIconSpr(54, 0, 0, SIZE_ICON, SIZE_ICON, this);

		InfoWndLbl iwPow1 = new InfoWndLbl(Util.PowVal(nApPow), DefsCol.UI, MgrSystem.FS_W12, this);
		InfoWndLbl iwPow2 = new InfoWndLbl(Util.PowVal(nBpPow), DefsCol.UI, MgrSystem.FS_W12, this);
		InfoWndLbl iwPow3 = new InfoWndLbl(Util.PowVal(nCpPow), DefsCol.UI, MgrSystem.FS_W12, this);

		// --------------------
		S_FIX_SHIP_BASE fixShip = MgrGVFix.FindDataShipBase(param.UT_MATCH.SHIP1_KIND[param.INDEX]);

		// Each iwXxx label holds a caption message, and its iwYyy partner holds the matching
		// value; each pair shares a row in the layout.
		InfoWndLbl iwXxx = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FEATURE), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl iwYyy = new InfoWndLbl(fixShip.GetFeature(), DefsCol.UI, MgrSystem.FS_W16, this);

		var attrIcon = S_FIX_SHIP_BASE.GetAttrIcon((int)param.UT_MATCH.SHIP1_ATTR[param.INDEX]);
		// The attribute icon is 40 by 32, unlike the square stat icons, and it ends the feature
		// row.
		IWIconSpr iwIcon = new IWIconSpr(attrIcon, 0, 0, 40, 32, this);
		int nDurability = param.UT_MATCH.SHIP1_MAX_DURABILITY[param.INDEX];
		InfoWndLbl iwXxx1 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LIFE), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl iwYyy1 = new InfoWndLbl(nDurability.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);

		int nCrew = param.UT_MATCH.SHIP1_MAX_CREW[param.INDEX];
		InfoWndLbl iwXxx2 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_SAILOR_NUM), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl iwYyy2 = new InfoWndLbl(nCrew.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);

		int nAttack = param.UT_MATCH.SHIP1_ATTACK[param.INDEX];
		InfoWndLbl iwXxx3 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ATTACK), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl iwYyy3 = new InfoWndLbl(nAttack.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);

		int nDefense = param.UT_MATCH.SHIP1_DEFENSE[param.INDEX];
		InfoWndLbl iwXxx4 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ARMOR), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl iwYyy4 = new InfoWndLbl(nDefense.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);


		// Eight slots match SHIP1_PARTS1..8 in order. A 0 entry means an empty slot.
		int[] imageIds = new int[8];
		for (int i = 0; i < imageIds.Length; i++)
			imageIds[i] = 0;
		S_FIX_SHIP_PARTS fixParts;
		// Only ids above 0 are looked up. Any other slot keeps image id 0.
		if (param.UT_MATCH.SHIP1_PARTS1[param.INDEX] > 0) {
			// Only the part record's IMAGE_ID is kept, so the sprites below see the image and not
			// the part id.
			fixParts = MgrGVFix.FindDataShipParts(param.UT_MATCH.SHIP1_PARTS1[param.INDEX]);
			imageIds[0] = fixParts.IMAGE_ID;
		}
		if (param.UT_MATCH.SHIP1_PARTS2[param.INDEX] > 0) {
			fixParts = MgrGVFix.FindDataShipParts(param.UT_MATCH.SHIP1_PARTS2[param.INDEX]);
			imageIds[1] = fixParts.IMAGE_ID;
		}
		if (param.UT_MATCH.SHIP1_PARTS3[param.INDEX] > 0) {
			fixParts = MgrGVFix.FindDataShipParts(param.UT_MATCH.SHIP1_PARTS3[param.INDEX]);
			imageIds[2] = fixParts.IMAGE_ID;
		}
		if (param.UT_MATCH.SHIP1_PARTS4[param.INDEX] > 0) {
			fixParts = MgrGVFix.FindDataShipParts(param.UT_MATCH.SHIP1_PARTS4[param.INDEX]);
			imageIds[3] = fixParts.IMAGE_ID;
		}
		if (param.UT_MATCH.SHIP1_PARTS5[param.INDEX] > 0) {
			fixParts = MgrGVFix.FindDataShipParts(param.UT_MATCH.SHIP1_PARTS5[param.INDEX]);
			imageIds[4] = fixParts.IMAGE_ID;
		}
		if (param.UT_MATCH.SHIP1_PARTS6[param.INDEX] > 0) {
			fixParts = MgrGVFix.FindDataShipParts(param.UT_MATCH.SHIP1_PARTS6[param.INDEX]);
			imageIds[5] = fixParts.IMAGE_ID;
		}
		if (param.UT_MATCH.SHIP1_PARTS7[param.INDEX] > 0) {
			fixParts = MgrGVFix.FindDataShipParts(param.UT_MATCH.SHIP1_PARTS7[param.INDEX]);
			imageIds[6] = fixParts.IMAGE_ID;
		}
		if (param.UT_MATCH.SHIP1_PARTS8[param.INDEX] > 0) {
			fixParts = MgrGVFix.FindDataShipParts(param.UT_MATCH.SHIP1_PARTS8[param.INDEX]);
			imageIds[7] = fixParts.IMAGE_ID;
		}
		// All eight sprites are created with a frameless still param, even for empty slots; only
		// slots whose part id is nonzero are inserted into the layout.
		IWShipPartSpr sps1 = new IWShipPartSpr(imageIds[0], 0, 0, SIZE_SHIP_PART, SIZE_SHIP_PART, this);
		sps1.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		IWShipPartSpr sps2 = new IWShipPartSpr(imageIds[1], 0, 0, SIZE_SHIP_PART, SIZE_SHIP_PART, this);
		sps2.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		IWShipPartSpr sps3 = new IWShipPartSpr(imageIds[2], 0, 0, SIZE_SHIP_PART, SIZE_SHIP_PART, this);
		sps3.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		IWShipPartSpr sps4 = new IWShipPartSpr(imageIds[3], 0, 0, SIZE_SHIP_PART, SIZE_SHIP_PART, this);
		sps4.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		IWShipPartSpr sps5 = new IWShipPartSpr(imageIds[4], 0, 0, SIZE_SHIP_PART, SIZE_SHIP_PART, this);
		sps5.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		IWShipPartSpr sps6 = new IWShipPartSpr(imageIds[5], 0, 0, SIZE_SHIP_PART, SIZE_SHIP_PART, this);
		sps6.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		IWShipPartSpr sps7 = new IWShipPartSpr(imageIds[6], 0, 0, SIZE_SHIP_PART, SIZE_SHIP_PART, this);
		sps7.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		IWShipPartSpr sps8 = new IWShipPartSpr(imageIds[7], 0, 0, SIZE_SHIP_PART, SIZE_SHIP_PART, this);
		sps8.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);

		// The three 10 px high rules of width W_LINE separate the face block, the feature row, the
		// stats rows and the parts rows.
		InfoWnd iwLine1 = new InfoWnd(W_LINE, 10, this);
		InfoWnd iwLine2 = new InfoWnd(W_LINE, 10, this);
		InfoWnd iwLine3 = new InfoWnd(W_LINE, 10, this);

		// サイザ
		m_Sizer = new WndSizer();

		// 縦
		m_Sizer.BeginVertical();
		// From top to bottom the layout holds: faces, icons with powers, a rule, the feature row,
		// a rule, two stats rows, a rule, and two rows of parts.
		m_Sizer.InsertVBlank(4);
		m_Sizer.BeginHorizontal();
		// The face row has a fixed 34 px indent, and the faces are separated by 16 px gaps.
		m_Sizer.InsertHBlank(34);
		if (fixCard1 != null) {
			m_Sizer.Insert(GVWndFFace.CreateFunc, iwFace1);
		} else {
			// The blank gets a fresh window id and draws the atlas blank path at SIZE_FACE, so the
			// other faces keep their positions when a card is missing.
			var iw = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, 0, 0, SIZE_FACE, SIZE_FACE, this);
			m_Sizer.Insert(WndBase.CreateFunc, iw);
		}
		m_Sizer.InsertHBlank(16);
		if (fixCard2 != null) {
			m_Sizer.Insert(GVWndFFace.CreateFunc, iwFace2);
		} else {
			var iw = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, 0, 0, SIZE_FACE, SIZE_FACE, this);
			m_Sizer.Insert(WndBase.CreateFunc, iw);
		}
		m_Sizer.InsertHBlank(16);
		if (fixCard3 != null) {
			m_Sizer.Insert(GVWndFFace.CreateFunc, iwFace3);
		} else {
			var iw = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, 0, 0, SIZE_FACE, SIZE_FACE, this);
			m_Sizer.Insert(WndBase.CreateFunc, iw);
		}
		m_Sizer.EndHorizontal();

		m_Sizer.InsertVBlank(5);
		
		m_Sizer.BeginHorizontal();
		// The icon row starts with a flexible 34 px blank, matching the fixed indent of the face
		// row above.
		m_Sizer.InsertFlexHBlank(34);
		m_Sizer.Insert(WndSprite.CreateFunc, iwAtkIcon);
		// The power labels are right-aligned to fixed x positions 118, 217 and 316, one under each
		// face column.
		m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, iwPow1, 118, 6);

		m_Sizer.InsertHBlank(16);
		m_Sizer.Insert(WndSprite.CreateFunc, iwStrIcon);
		m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, iwPow2, 217, 6);

		m_Sizer.InsertHBlank(16);
		m_Sizer.Insert(WndSprite.CreateFunc, iwDefIcon);
		m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, iwPow3, 316, 6);
		m_Sizer.EndHorizontal();

		// 横線1
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(10);
		// Each rule is indented 10 px and built by GVWndHLine from its W_LINE by 10 window.
		m_Sizer.Insert(GVWndHLine.CreateFunc, iwLine1);
		m_Sizer.EndHorizontal();
		// -------

		m_Sizer.InsertVBlank(3);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(20);
		// The nested vertical block lowers the feature caption and text by 6 px relative to the
		// attribute icon that follows it in the same row.
		m_Sizer.BeginVertical();
		m_Sizer.InsertVBlank(6);
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, iwXxx);
		m_Sizer.InsertHBlank(20);
		m_Sizer.Insert(WndLbl.CreateFunc, iwYyy);
		m_Sizer.InsertFlexHBlank(300);
		m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();
		m_Sizer.Insert(WndSprite.CreateFunc, iwIcon);
		m_Sizer.EndHorizontal();
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(10);
		m_Sizer.Insert(GVWndHLine.CreateFunc, iwLine2);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertVBlank(6);
		m_Sizer.BeginHorizontal();
		// Both stats rows use the same 60 px indent, the same flexible 204 blank and the same
		// right edges, so captions and values line up in columns across the two rows.
		m_Sizer.InsertHBlank(60);
		m_Sizer.Insert(WndLbl.CreateFunc, iwXxx1);
		// The values are right-aligned at 155 and 299, so numbers of any width line up in two
		// columns.
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, iwYyy1, 155);
		m_Sizer.InsertFlexHBlank(204);
		m_Sizer.Insert(WndLbl.CreateFunc, iwXxx2);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, iwYyy2, 299);
		m_Sizer.EndHorizontal();
		// The negative blank pulls the second stats row up so the two rows sit tighter than the
		// label height.
		m_Sizer.InsertVBlank(-3);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(60);
		m_Sizer.Insert(WndLbl.CreateFunc, iwXxx3);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, iwYyy3, 155);
		m_Sizer.InsertFlexHBlank(204);
		m_Sizer.Insert(WndLbl.CreateFunc, iwXxx4);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, iwYyy4, 299);
		m_Sizer.EndHorizontal();

		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(10);
		m_Sizer.Insert(GVWndHLine.CreateFunc, iwLine3);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank(3);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(28);
		// A part slot is laid out whenever its id is nonzero. The parts sit in two rows of four,
		// with an 8px gap after each of the first three and none after the fourth, so the row does
		// not end in a gap.
		if (param.UT_MATCH.SHIP1_PARTS1[param.INDEX] != 0) {
			// This test is != 0, while the image lookup above used > 0, so a negative part id is
			// still laid out, showing image id 0.
			m_Sizer.Insert(GVWndFStill.CreateFunc, sps1);
			m_Sizer.InsertHBlank(8);
		}
		if (param.UT_MATCH.SHIP1_PARTS2[param.INDEX] != 0) {
			m_Sizer.Insert(GVWndFStill.CreateFunc, sps2);
			m_Sizer.InsertHBlank(8);
		}
		if (param.UT_MATCH.SHIP1_PARTS3[param.INDEX] != 0) {
			m_Sizer.Insert(GVWndFStill.CreateFunc, sps3);
			m_Sizer.InsertHBlank(8);
		}
		if (param.UT_MATCH.SHIP1_PARTS4[param.INDEX] != 0) {
			m_Sizer.Insert(GVWndFStill.CreateFunc, sps4);
		}
		m_Sizer.EndHorizontal();
		// The second row repeats the 28 px indent so slots 5 to 8 start under slots 1 to 4; an
		// empty slot is skipped, so later parts in its row shift left rather than leaving a hole.
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(28);
		if (param.UT_MATCH.SHIP1_PARTS5[param.INDEX] != 0) {
			m_Sizer.Insert(GVWndFStill.CreateFunc, sps5);
			m_Sizer.InsertHBlank(8);
		}
		if (param.UT_MATCH.SHIP1_PARTS6[param.INDEX] != 0) {
			m_Sizer.Insert(GVWndFStill.CreateFunc, sps6);
			m_Sizer.InsertHBlank(8);
		}
		if (param.UT_MATCH.SHIP1_PARTS7[param.INDEX] != 0) {
			m_Sizer.Insert(GVWndFStill.CreateFunc, sps7);
			m_Sizer.InsertHBlank(8);
		}
		if (param.UT_MATCH.SHIP1_PARTS8[param.INDEX] != 0) {
			m_Sizer.Insert(GVWndFStill.CreateFunc, sps8);
		}
		m_Sizer.EndHorizontal();
		
		// Closes the outer vertical block opened at the top; by this point each Begin call has its
		// matching End.
		m_Sizer.EndVertical();
		
		// 作成
		m_Sizer.Create(0, 0);

		// base.OnCreate runs last, after the sizer has created all child windows; the two early
		// exits above also call it, leaving an empty panel.
		base.OnCreate();
	}

	/// <summary>
	/// Fixed size that must fit the sizer layout above, whose widest row is about W_LINE plus its
	/// margins.
	/// </summary>
	static public int CalcWidth() {
		return 360;
	}
	/// <summary>
	/// Like CalcWidth, the height is fixed and ignores the param, so the panel does not shrink when
	/// cards or part slots are missing.
	/// </summary>
	static public int CalcHeight() {
		return 410;
	}
}

/// <summary>
/// Builds a modal window for one card, in one of four modes. Two modes show the result of an
/// awakening or a break, and two ask the player to confirm one. OnCreate reads the GVWPAwakeResult
/// parameter and looks up the player's card and the fixed card and officer data. It then calls one
/// builder for the mode. Each builder creates labels and icons, arranges most of them with m_Sizer
/// and registers button handlers against the two per-instance button IDs. The preview modes post
/// PREVIEW_YES or CLOSE, and the result modes post CLOSE. CalcWidth and CalcHeight give the window
/// size for each mode.
/// </summary>
public class GVWndCharaAwakeResult : WndBase
{
	/// <summary>
	/// Allocated from MgrWnd when the instance is constructed, so every window gets its own ID. It
	/// is used only by the yes button of the two preview modes and its RegCommand entry.
	/// </summary>
	private int ID_BTN_YES = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Shared by the no button in the preview modes and the single confirm button in the result
	/// modes. Only one of these is created per window, so the handler tied to it depends on the
	/// builder that ran: FUNC_BTN_NO or FUNC_BTN_CLOSE.
	/// </summary>
	private int ID_BTN_NO = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Nothing is set up here; all content is built in OnCreate, when the parameter object can be
	/// read.
	/// </summary>
	public GVWndCharaAwakeResult()
	{
	}

	/// ------------------------------------------------------
	/// <summary>
	/// 初期化
	/// </summary>
	/// ------------------------------------------------------
	public void Start()
	{
		// Adds no behaviour of its own beyond the base start-up.
		base.Start();
	}
	
	/// ------------------------------------------------------
	/// <summary>
	/// 更新
	/// </summary>
	/// ------------------------------------------------------
	public void Update()
	{
		// Adds no per-frame work of its own; the window's content stays fixed once it is built.
		base.Update();
	}
	
	/// ------------------------------------------------------
	/// <summary>
	/// 画面生成
	/// </summary>
	/// ------------------------------------------------------
	public override void OnCreate()
	{
		// The parameter must be attached before creation; every builder reads it again through
		// GetParam instead of receiving it as an argument.
		GVWPAwakeResult param = this.GetParam<GVWPAwakeResult>();
		// When the card UID is not in the player's card list, no content is built, but
		// base.OnCreate still runs so the window finishes creating.
		S_INFO_CARD cardInfo = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
		if (cardInfo == null)
		{
			base.OnCreate();
			return;
		}
		// Only the two awakening modes need the old card and its officer. The break modes skip
		// this check: MakeBreakResult repeats the lookups itself, and MakeBreakPreview only uses
		// the new card.
		if (param.MODE == E_MODE.RESULT || param.MODE == E_MODE.PREVIEW)
		{
			S_FIX_CARD old_card = MgrGVFix.FindDataCard(param.OLD_ID);
			if (old_card == null)
			{
				base.OnCreate();
				return;
			}
			S_FIX_OFFICER old_off = MgrGVFix.FindDataOfficer(old_card.OFFICER_ID);
			if (old_off == null)
			{
				base.OnCreate();
				return;
			}
		}
		// There is no default case, so a MODE value outside the four members builds no content and
		// falls through to base.OnCreate below.
		switch(param.MODE)
		{
		case E_MODE.RESULT:			MakeResult();			break;
		case E_MODE.PREVIEW:		MakePreview();			break;
		case E_MODE.BREAK_RESULT:	MakeBreakResult();		break;
		case E_MODE.BREAK_PREVIEW:	MakeBreakPreview();		break;
		}
		// Runs after the builder, so the child windows it created exist before the base creation
		// step. MakeResult repeats the lookups checked above, so its early-return branches
		// normally are not reached from here.
		base.OnCreate();
	}

	/// <summary>
	/// Static, so a caller can size the window from the mode before creating it. For example,
	/// PREVIEW and BREAK_PREVIEW give 611, and RESULT and BREAK_RESULT give 811.
	/// </summary>
	public static int CalcWidth(E_MODE _mode)
	{
		switch (_mode) {
		// All four E_MODE members have their own case, so 450 is returned only for a value cast
		// from outside the enum.
		default:				return 450;
		case E_MODE.PREVIEW:
		case E_MODE.BREAK_PREVIEW:
			return 611;
		case E_MODE.RESULT:
		case E_MODE.BREAK_RESULT:
			return 811;
		}
	}

	/// <summary>
	/// Pairs with CalcWidth. For example, a preview is 611 by 580, a result is 811 by 480, and an
	/// unknown value gives 450 by 400.
	/// </summary>
	public static int CalcHeight(E_MODE _mode)
	{
		switch (_mode) {
		default:				return 400;
		case E_MODE.PREVIEW:
		case E_MODE.BREAK_PREVIEW:
			return 580;
		case E_MODE.RESULT:
		case E_MODE.BREAK_RESULT:
			return 480;
		}
	}

	/// ------------------------------------------------------
	/// <summary>
	/// 結果画面生成
	/// </summary>
	/// ------------------------------------------------------
	protected void MakeResult()
	{
		// Re-reads the parameter and repeats OnCreate's lookups, because it builds everything from
		// locals instead of shared fields.
		GVWPAwakeResult param = this.GetParam<GVWPAwakeResult>();
		S_INFO_CARD cardInfo = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
		if (cardInfo == null)
		{
			base.OnCreate();
			return;
		}
		S_FIX_CARD old_card = MgrGVFix.FindDataCard(param.OLD_ID);
		if (old_card == null)
		{
			base.OnCreate();
			return;
		}
		S_FIX_OFFICER old_off = MgrGVFix.FindDataOfficer(old_card.OFFICER_ID);
		if (old_off == null)
		{
			base.OnCreate();
			return;
		}
		// The card data after awakening. It provides the new rank icon, the new level cap and the
		// new stat values, while old_card provides the values before.
		S_FIX_CARD new_card = MgrGVFix.FindDataCard(param.NEW_ID);

		// ヘッダー
		InfoWndLbl      l = new InfoWndLbl(old_off.NAME_FULL, DefsCol.UI, 50, 28, MgrSystem.FS_W20, this);
		// The header is placed at fixed coordinates (50, 28) outside the sizer and uses the
		// officer name from the old card's data.
		MgrWnd.CreateLbl(l);

		// 士官
		InfoWnd         op = new InfoWnd(        MgrWnd.GetNewWindowID(), 50, 54, 260, 345, this);
		// Officer panel at (50, 54), 260 by 345, with frame and effect switched on. The commission
		// info passes the new card ID.
		GVWPOfficer      p = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
		p.SetCommissionInfo(param.UID, 1, new_card.ID);  // アニメ用. 新しいアビリティをあたかも習得したかのように見せる
		op.PARAM = p;
		MgrWnd.CreateWindow<GVWndOfficer>(op);

		// 覚醒成功
		string	mes = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_HEADER_001);
		// Decorated label drawn at a fixed position, using the RATIO_UP and SYS colours.
		GVWndDecoLbl.CreateFunc(new InfoWndLbl(mes, DefsCol.UI,  450, 73, MgrSystem.FS_W12, this) {PARAM = new GVWPDecoLbl(DefsCol.RATIO_UP, DefsCol.SYS)});

		// （艦船Skill図 xxx／Max ooo）
		IWIconSpr	shid = new IWIconSprFlex(E_SYS_ICON.SHIP_SKILL, 550, 69, this);
		// Ship skill icon at (550, 69); the point count label is placed 24 pixels to its right at
		// x 574.
		WndSprite.CreateFunc(shid);
		S_INFO_CARD	ci = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
		string		skil = "0";
		// When the card cannot be found, the count shows "0" instead of failing.
		if (ci != null)	skil = ci.SKILL_POINT.ToString();
		InfoWndLbl	shgu = new InfoWndLbl(skil, DefsCol.UI, 574, 69, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(shgu);

		// 艦船アビリティ発動！
		if (param.SKILL_EVOLVED)
		{
			string		sklev = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_HEADER_002);
			GVWndDecoLbl.CreateFunc(new InfoWndLbl(sklev, DefsCol.UI,  606, 215, MgrSystem.FS_W12, this) {PARAM = new GVWPDecoLbl(DefsCol.RATIO_UP, DefsCol.SYS)});
		}

		// 艦船アビリティ習得！
		if (param.GET_NEW_SKILL)
		{
			string		sk = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_HEADER_003);
			GVWndDecoLbl.CreateFunc(new InfoWndLbl(sk, DefsCol.UI,  606, 215, MgrSystem.FS_W16, this) {PARAM = new GVWPDecoLbl(DefsCol.RATIO_UP, DefsCol.SYS)});
		}

		// Child frame origin. The sizer content below is created relative to this point, offset by
		// (5, 16).
		int		framx = 318;
		int		framy =  54;
		// framh = 318 + 127 = 445 and framw = 54 + 269 = 323. They are passed to InfoWnd in that
		// order as the last two size arguments.
		int		framh = framx + 127;
		int		framw = framy + 269;
		// The frame is drawn from the atlas and child-frame path held by the MgrWnd instance.
		string	frcp  = MgrWnd.Inst.PATH_FRAME_CHILD;
		InfoWnd	ofpfv = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, frcp, framx, framy, framh, framw, this);
		MgrWnd.CreateWindow<WndBase>(ofpfv);

		// 0.
		string		uplim = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_UPPER_LIMIT);
		string		rarw  = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);
		// The rank icon sprite index is 80 + RANK. For example, RANK 3 gives sprite 83 and RANK 4
		// gives sprite 84.
		int oldrar = 81 + old_card.RANK - 1;
		int newrar = 81 + new_card.RANK - 1;
		InfoWndLbl	rar_w = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W14, this);
		IWIconSpr_SP	rar_o = new IWIconSpr_SP(oldrar, this);
		IWIconSpr_SP	rar_n = new IWIconSpr_SP(newrar, this);

		// 0'. 回数
		IWIconSpr		breakSec = new IWIconSprFlex(E_SYS_ICON.LEVEL_BREAK, 50, 426, this);
		// Shows the card's current break count and its maximum. This uses ci, the card looked up a
		// second time above.
		string			breakStr = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_NUM01, ci.BREAK_COUNT, ci.GetMaxBreakCount());
		// The label starts 8 pixels after the break icon. For example, an icon 24 wide puts the
		// text at x 82.
		InfoWndLbl		breakNum = new InfoWndLbl(breakStr, DefsCol.UI, 50 + breakSec.WIDTH + 8, 425, MgrSystem.FS_W16, this);
		WndSprite.CreateFunc(breakSec);
		WndLbl.CreateFunc(breakNum);

		// RANK % 3 picks the warning text. For example, ranks 3 and 6 give 0 and use message 005,
		// while rank 4 gives 1 and uses message 006.
		int				newLvMax   = new_card.RANK % 3;
		string			pvComment  = string.Empty;
		if (newLvMax == 0) {
			pvComment = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_WARNING_005);
		} else {
			pvComment = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_WARNING_006);
		}

		// Both level caps use the same current break count, so any difference between them comes
		// only from the old and new card data.
		int				oldLv      = old_card.GetMaxLevelBySpecialBreakCount(cardInfo.BREAK_COUNT);
		int				newLv      = new_card.GetMaxLevelBySpecialBreakCount(cardInfo.BREAK_COUNT);
		InfoWndLbl		aplv  = new InfoWndLbl("Lv." , DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		uplim_ap  = new InfoWndLbl(uplim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		ap_o  = new InfoWndLbl(oldLv.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		rarw_ap  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		ap_n  = new InfoWndLbl(newLv.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		// Each stat is the card's value at its level cap and break count, scaled by (1 + bonus /
		// 100) in double arithmetic. The int cast then truncates the result. For example, a base
		// of 1000 with a bonus of 15 gives 1150, and a base of 999 with a bonus of 5 gives 1048.
		int				apraw = (int)(old_card.GetParam(E_OFFICER_POW_KIND.AP, oldLv, cardInfo.BREAK_COUNT) * (1.0 + param.OLD_BONUS/100.0));
		int				apran = (int)(new_card.GetParam(E_OFFICER_POW_KIND.AP, newLv, cardInfo.BREAK_COUNT) * (1.0 + param.NEW_BONUS/100.0));
		// The bonus text on every row shows NEW_BONUS, the bonus after awakening.
		int				abn   = param.NEW_BONUS;
		string			apres = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_AWAKE_PRM_007, abn.ToString());
		InfoWndLbl		apl  = new InfoWndLbl(uplim, DefsCol.UI, MgrSystem.FS_W16, this);
		// Old and new values pass through Util.PowVal before display, so the labels show its
		// formatting, not the raw ints.
		InfoWndLbl		aplo  = new InfoWndLbl(Util.PowVal(apraw), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		aplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		aps  = new InfoWndLbl(Util.PowVal(apran), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		apb  = new InfoWndLbl(apres, DefsCol.UI, MgrSystem.FS_W16, this);

		int				bpo   = (int)(old_card.GetParam(E_OFFICER_POW_KIND.BP, oldLv, cardInfo.BREAK_COUNT) * (1.0 + param.OLD_BONUS/100.0));
		int				bpn   = (int)(new_card.GetParam(E_OFFICER_POW_KIND.BP, newLv, cardInfo.BREAK_COUNT) * (1.0 + param.NEW_BONUS/100.0));
		int				bpbres= param.NEW_BONUS;
		string			bpres = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_AWAKE_PRM_007, bpbres.ToString());
		InfoWndLbl		bpl  = new InfoWndLbl(uplim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bplo  = new InfoWndLbl(Util.PowVal(bpo), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bps  = new InfoWndLbl(Util.PowVal(bpn), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bpb  = new InfoWndLbl(bpres, DefsCol.UI, MgrSystem.FS_W16, this);

		int				cpraw = (int)(old_card.GetParam(E_OFFICER_POW_KIND.CP, oldLv, cardInfo.BREAK_COUNT) * (1.0 + param.OLD_BONUS/100.0));
		int				cpran = (int)(new_card.GetParam(E_OFFICER_POW_KIND.CP, newLv, cardInfo.BREAK_COUNT) * (1.0 + param.NEW_BONUS/100.0));
		int				cbn   = param.NEW_BONUS;
		string			cpres = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_AWAKE_PRM_007, cbn.ToString());
		InfoWndLbl		cpl  = new InfoWndLbl(uplim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cplo  = new InfoWndLbl(Util.PowVal(cpraw), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cps  = new InfoWndLbl(Util.PowVal(cpran), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cpb  = new InfoWndLbl(cpres, DefsCol.UI, MgrSystem.FS_W16, this);

		// Sprite indices for the AP, BP and CP row icons, in that order: 53, 55, 54.
		IWIconSpr_SP	apico = new IWIconSpr_SP(53, this);
		IWIconSpr_SP	bpico = new IWIconSpr_SP(55, this);
		IWIconSpr_SP	cpico = new IWIconSpr_SP(54, this);

		// 15.
		int     fw = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION);
		int     fh = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION);
		InfoWnd	fw_ = new InfoWnd(0, 0, fw, fh, this);
		fw_.PARAM = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION, cardInfo.UID);

		// Each sizer is built fresh for one screen. Every BeginVertical or BeginHorizontal needs a
		// matching End before Create. The same column offsets 75, 155, 178 and 260 repeat on every
		// stat row, so the values line up in columns.
		m_Sizer = new WndSizer();
//*************************************************
m_Sizer.BeginVertical();

// Rank row: old rank icon, arrow, then new rank icon.
m_Sizer.BeginHorizontal();
m_Sizer.Insert(WndSprite.CreateFunc, rar_o);
m_Sizer.InsertFlexHBlank(47);
m_Sizer.InsertVBlock(WndLbl.CreateFunc, rar_w, 2);
m_Sizer.InsertFlexHBlank(70);
m_Sizer.Insert(WndSprite.CreateFunc, rar_n);
m_Sizer.EndHorizontal();

m_Sizer.InsertFlexHBlank(3);
// The numbers given to InsertFlexVBlank grow row by row (28, 53, 78, 103, 141). Moving one row
// means changing its number without breaking that order.
m_Sizer.InsertFlexVBlank(28);
m_Sizer.BeginHorizontal();
m_Sizer.Insert(WndLbl.CreateFunc, aplv);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, uplim_ap, 75);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, ap_o, 155);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, rarw_ap, 178);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, ap_n, 260);
m_Sizer.EndHorizontal();
m_Sizer.InsertFlexVBlank(53);

m_Sizer.BeginHorizontal();
m_Sizer.InsertVBlock(WndSprite.CreateFunc, apico);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, apl, 75);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, aplo,  155);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, aplr, 178);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, aps, 260);
m_Sizer.InsertFlexHBlank(260);
// Each stat row ends with the bonus text, placed after a blank at offset 260.
m_Sizer.Insert(WndLbl.CreateFunc, apb);
m_Sizer.EndHorizontal();
m_Sizer.InsertFlexVBlank(78);

m_Sizer.BeginHorizontal();
m_Sizer.InsertVBlock(WndSprite.CreateFunc, bpico);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, bpl, 75);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, bplo,  155);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, bplr, 178);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, bps, 260);
m_Sizer.InsertFlexHBlank(260);
m_Sizer.Insert(WndLbl.CreateFunc, bpb);
m_Sizer.EndHorizontal();
m_Sizer.InsertFlexVBlank(103);

m_Sizer.BeginHorizontal();
m_Sizer.InsertVBlock(WndSprite.CreateFunc, cpico);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, cpl, 75);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, cplo,  155);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, cplr, 178);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, cps, 260);
m_Sizer.InsertFlexHBlank(260);
m_Sizer.Insert(WndLbl.CreateFunc, cpb);
m_Sizer.EndHorizontal();
m_Sizer.InsertFlexVBlank(141);

// The skill child comes last in the vertical group, below the three stat rows.
m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, fw_);

m_Sizer.EndVertical();
		// Creates every queued child at (323, 70), the frame origin shifted by (5, 16), so the
		// rows sit inside the frame drawn above.
		m_Sizer.Create(framx + 5, framy + 16);

		// Warning chosen from the new rank, placed at a fixed spot below the frame and outside the
		// sizer.
		InfoWndLbl			warnLbl = new InfoWndLbl(pvComment, DefsCol.UI, 318, 385, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(warnLbl);

		// OK
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_NO, 626, 417, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM))});

		// The confirm button reuses ID_BTN_NO but is tied to FUNC_BTN_CLOSE, which closes the
		// modal and posts CLOSE.
		RegCommand(ID_BTN_NO  ,  FUNC_BTN_CLOSE);
	}

	/// ------------------------------------------------------
	/// <summary>
	/// プレビュー画面生成
	/// </summary>
	/// ------------------------------------------------------
	protected void MakePreview()
	{
		// Unlike MakeResult, a failed lookup here returns without calling base.OnCreate, because
		// OnCreate calls it after the switch.
		GVWPAwakeResult param = this.GetParam<GVWPAwakeResult>();
		S_INFO_CARD cardInfo = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
		// The material card comes from Find, not FindAll, and is needed for its carry-over bonus.
		// If either card is missing, nothing is built.
		S_INFO_CARD cardInfo2 = MgrGVPlayer.CARD_LIST.Find(param.MATERIAL);
		if (cardInfo == null || cardInfo2 == null)
		{
			return;
		}
		S_FIX_CARD old_card = MgrGVFix.FindDataCard(param.OLD_ID);
		if (old_card == null) return;
		S_FIX_OFFICER old_off = MgrGVFix.FindDataOfficer(old_card.OFFICER_ID);
		if (old_off == null) return;
		S_FIX_CARD new_card = MgrGVFix.FindDataCard(param.NEW_ID);

		// Added to the x offsets of the rows inside the inner vertical group. At the time of use
		// it is 93, so column 75 becomes 168.
		int line=0;
		// ヘッダー
		InfoWndLbl	mes3 = new InfoWndLbl(old_off.NAME_FULL, DefsCol.UI, MgrSystem.FS_W16, this);
		// An 84 by 84 face icon, shown with the card's image, rarity, level and captain order,
		// plus its ship skill points and break count.
		InfoWnd     i   = new InfoWnd(        84, 84, this);
		int         plr = MgrGVPlayer.FLEET.GetCaptainOrder(cardInfo.UID);
		GVWPFFace   p   = new GVWPFFace(cardInfo.GetImageID(), cardInfo.GetRarity(), cardInfo.LV, plr);
		p.SetShipSkillPoint(cardInfo.SKILL_POINT);
		p.SetBreakCount(cardInfo.BREAK_COUNT);
		i.PARAM = p;
		string uprLim = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_UPPER_LIMIT);
		string rarw  = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);
		int oldrar = 81 + old_card.RANK - 1;
		int newrar = 81 + new_card.RANK - 1;
		InfoWndLbl	rar_w = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		IWIconSpr	rar_bk= new IWIconSprFlex(E_SYS_ICON.LEVEL_BREAK, this);
		// The break count label uses a left pivot, unlike the other labels on this row.
		InfoWndLbl	rar_bn= new InfoWndLbl(cardInfo.BREAK_COUNT.ToString(), DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT);
		IWIconSpr_SP	rar_o = new IWIconSpr_SP(oldrar, this);
		IWIconSpr_SP	rar_n = new IWIconSpr_SP(newrar, this);

		// The old cap is the card's current level cap, and the new cap comes from the awakened
		// card data at the same break count.
		int				oldLv      = cardInfo.GetMaxLevel();
		int				newLv      = new_card.GetMaxLevelBySpecialBreakCount(cardInfo.BREAK_COUNT);
		InfoWndLbl		aplv  = new InfoWndLbl("Lv." , DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		uplim_ap  = new InfoWndLbl(uprLim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		ap_o  = new InfoWndLbl(oldLv.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		rarw_ap  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		ap_n  = new InfoWndLbl(newLv.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		// The bonus after awakening is the larger of the current bonus and the material's
		// carry-over. For example, current 10 and material 25 give 25, while current 30 and
		// material 25 give 30.
		int				newBonus = cardInfo2.GetCarryOverBonusAsMaterial();
		newBonus = UnityEngine.Mathf.Max((int)cardInfo.BONUS, newBonus);
		// Old values use the card's current BONUS and new values use newBonus, so a preview can
		// show a stat rise from the bonus alone.
		int				apraw = (int)(old_card.GetParam(E_OFFICER_POW_KIND.AP, oldLv, cardInfo.BREAK_COUNT) * (1.0 + cardInfo.BONUS/100.0));
		int				apran = (int)(new_card.GetParam(E_OFFICER_POW_KIND.AP, newLv, cardInfo.BREAK_COUNT) * (1.0 + newBonus/100.0));
		int				abn   = newBonus;
		string			apres = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_AWAKE_PRM_007, abn.ToString());
		InfoWndLbl		apl  = new InfoWndLbl(uprLim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		aplo  = new InfoWndLbl(Util.PowVal(apraw), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		aplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		aps  = new InfoWndLbl(Util.PowVal(apran), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		apb  = new InfoWndLbl(apres, DefsCol.UI, MgrSystem.FS_W16, this);

		int				bpo   = (int)(old_card.GetParam(E_OFFICER_POW_KIND.BP, oldLv, cardInfo.BREAK_COUNT) * (1.0 + cardInfo.BONUS/100.0));
		int				bpn   = (int)(new_card.GetParam(E_OFFICER_POW_KIND.BP, newLv, cardInfo.BREAK_COUNT) * (1.0 + newBonus/100.0));
		int				bpbres= newBonus;
		string			bpres = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_AWAKE_PRM_007, bpbres.ToString());
		InfoWndLbl		bpl  = new InfoWndLbl(uprLim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bplo  = new InfoWndLbl(Util.PowVal(bpo), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bps  = new InfoWndLbl(Util.PowVal(bpn), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bpb  = new InfoWndLbl(bpres, DefsCol.UI, MgrSystem.FS_W16, this);

		int				cpraw = (int)(old_card.GetParam(E_OFFICER_POW_KIND.CP, oldLv, cardInfo.BREAK_COUNT) * (1.0 + cardInfo.BONUS/100.0));
		int				cpran = (int)(new_card.GetParam(E_OFFICER_POW_KIND.CP, newLv, cardInfo.BREAK_COUNT) * (1.0 + newBonus/100.0));
		int				cbn   = newBonus;
		string			cpres = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_AWAKE_PRM_007, cbn.ToString());
		InfoWndLbl		cpl  = new InfoWndLbl(uprLim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cplo  = new InfoWndLbl(Util.PowVal(cpraw), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cps  = new InfoWndLbl(Util.PowVal(cpran), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cpb  = new InfoWndLbl(cpres, DefsCol.UI, MgrSystem.FS_W16, this);

		IWIconSpr_SP	apico = new IWIconSpr_SP(53, this);
		IWIconSpr_SP	bpico = new IWIconSpr_SP(55, this);
		IWIconSpr_SP	cpico = new IWIconSpr_SP(54, this);

		// 15.
		int ofp_x = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION);
		int ofp_y = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION);
		InfoWnd ofp = new InfoWnd(0, 0, ofp_x, ofp_y, this);
		ofp.PARAM = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION, cardInfo.UID);

		// The confirmation text is filled with the officer name, the awakened rank string and the
		// card's awakening cost.
		string				sz  = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_006, old_off.NAME, new_card.GetAwakeRankStr(), cardInfo.AWAKE_COST.ToString());
		InfoWndLbl			szo = new InfoWndLbl(sz, DefsCol.UI, MgrSystem.FS_W16, this);
		szo.PARAM = new GVWPTextArea(24, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);

		string		szee = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_WARNING_007);
		InfoWndLbl	szeo = new InfoWndLbl(szee, DefsCol.UI, MgrSystem.FS_W16, this);
		szeo.PARAM = new GVWPTextArea(24, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		bool		szed = false;
		InfoWndLbl	szeh = null;
		// First case: the new card's first skill ID is positive and differs from both the old
		// card's and the skill the card holds now. Message 008 then names that new skill.
		if (0 < new_card.GetSkillID(0) && new_card.GetSkillID(0) != old_card.GetSkillID(0) && new_card.GetSkillID(0) != cardInfo.SKILL) {
			S_FIX_SKILL fixSkill = MgrGVFix.FindDataSkill(new_card.GetSkillID(0));
			szed = true;
			string		szel = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_008, fixSkill.NAME);
			szeh = new InfoWndLbl(szel, DefsCol.RATIO_UP, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		} else if (0 < cardInfo.SKILL && new_card.GetSkillID(0) == cardInfo.SKILL) {
			S_FIX_SKILL fixSkill = MgrGVFix.FindDataSkill(cardInfo.SKILL);
			if (0 < fixSkill.LINAGE) {
				S_FIX_SKILL fixSkill2 = MgrGVFix.FindDataSkill(fixSkill.LINAGE);
				szed = true;
				string		szel = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_005, fixSkill2.NAME);
				szeh = new InfoWndLbl(szel, DefsCol.RATIO_UP, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
			}
		}

		// This closing warning is shown in every preview, whatever the skill outcome.
		string		sze = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_WARNING_008);
		InfoWndLbl	szeg = new InfoWndLbl(sze, DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);

// Outer vertical group: name, then a horizontal row holding the face icon and a nested vertical
// group of rank, level and stat rows, then text rows below.
m_Sizer = new WndSizer();
//*************************************************
m_Sizer.BeginVertical();
m_Sizer.Insert(WndLbl.CreateFunc, mes3);
m_Sizer.InsertFlexVBlank(25);
m_Sizer.BeginHorizontal();

	m_Sizer.InsertFlexHBlank(3);
	line=3;
	m_Sizer.Insert(GVWndFFace.CreateFunc, i);
	m_Sizer.InsertFlexVBlank(28);
	m_Sizer.InsertFlexHBlank(102);
	line=93;
	m_Sizer.BeginVertical();
		m_Sizer.BeginHorizontal();

		// The rank row also carries the break icon and count, at offsets 218 and 232 after a wide
		// blank.
		m_Sizer.Insert(WndSprite.CreateFunc, rar_o);
		m_Sizer.InsertFlexHBlank(140);
		m_Sizer.InsertVBlock(WndLbl.CreateFunc, rar_w, 2);
		m_Sizer.InsertFlexHBlank(164);
		m_Sizer.Insert(WndSprite.CreateFunc, rar_n);
		m_Sizer.InsertFlexHBlank(249);

		m_Sizer.InsertFlexR(WndSprite.CreateFunc, rar_bk, 218);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, rar_bn, 232);

		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(55);

		m_Sizer.BeginHorizontal();

		m_Sizer.Insert(WndLbl.CreateFunc, aplv);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, uplim_ap, 75+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, ap_o, 155+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, rarw_ap, 178+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, ap_n, 260+line);

		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(80);

		m_Sizer.BeginHorizontal();

		m_Sizer.InsertVBlock(WndSprite.CreateFunc, apico);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, apl,  75+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, aplo,  155+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, aplr, 178+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, aps,  260+line);
		// The bonus text sits after a blank of 354 on each stat row, wider than the 260 used on
		// the result screen.
		m_Sizer.InsertFlexHBlank(354);
		m_Sizer.Insert(WndLbl.CreateFunc, apb);

		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(105);

		m_Sizer.BeginHorizontal();

		m_Sizer.InsertVBlock(WndSprite.CreateFunc, bpico);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, bpl,  75+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, bplo,  155+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, bplr, 178+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, bps,  260+line);
		m_Sizer.InsertFlexHBlank(354);
		m_Sizer.Insert(WndLbl.CreateFunc, bpb);

		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(130);

		m_Sizer.BeginHorizontal();

		m_Sizer.InsertVBlock(WndSprite.CreateFunc, cpico);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, cpl,  75+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, cplo,  155+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, cplr, 178+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, cps,  260+line);
		m_Sizer.InsertFlexHBlank(354);
		m_Sizer.Insert(WndLbl.CreateFunc, cpb);

		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(166);

m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, ofp);

m_Sizer.EndVertical();

m_Sizer.EndHorizontal();
// After the upper block, a 520 by 10 horizontal line and the text rows follow at growing vertical
// offsets: 334, 356, 406 and 450.
m_Sizer.InsertFlexVBlank(334);
		m_Sizer.Insert(GVWndHLine.CreateFunc,		new InfoWnd(520, 10, this));
		m_Sizer.InsertFlexVBlank(356);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(260);
		m_Sizer.Insert(GVWndTextArea.CreateFunc, szeo);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(406);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(260);
		m_Sizer.Insert(GVWndTextArea.CreateFunc, szo);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(450);
		// With a skill message, it takes the 450 slot and the closing warning moves to 476;
		// without one, the warning takes the 450 slot.
		if (szed) {
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertHBlank(260);
			m_Sizer.Insert(WndLbl.CreateFunc, szeh);
			m_Sizer.EndHorizontal();
			m_Sizer.InsertFlexVBlank(476);
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertHBlank(260);
			m_Sizer.Insert(WndLbl.CreateFunc, szeg);
			m_Sizer.EndHorizontal();
		} else {
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertHBlank(260);
			m_Sizer.Insert(WndLbl.CreateFunc, szeg);
			m_Sizer.EndHorizontal();
		}
m_Sizer.EndVertical();
		// Unlike the result screens, there is no child frame, and the sizer content starts at (46,
		// 20) in window coordinates.
		m_Sizer.Create(46, 20);

		// はい
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_YES, 146, 518, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES))});
		// いいえ
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_NO , 311, 518, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO))});

		// Yes posts PREVIEW_YES and no posts CLOSE; both close the modal first.
		RegCommand(ID_BTN_YES ,  FUNC_BTN_YES);
		RegCommand(ID_BTN_NO  ,  FUNC_BTN_NO);
	}

	/// ------------------------------------------------------
	/// <summary>
	/// 突破結果画面生成
	/// </summary>
	/// ------------------------------------------------------
	protected void MakeBreakResult()
	{
		// Same validation as MakeResult, including the base.OnCreate call on failure, and here it
		// covers the old card and officer.
		GVWPAwakeResult param = this.GetParam<GVWPAwakeResult>();
		S_INFO_CARD cardInfo = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
		if (cardInfo == null)
		{
			base.OnCreate();
			return;
		}
		S_FIX_CARD old_card = MgrGVFix.FindDataCard(param.OLD_ID);
		if (old_card == null)
		{
			base.OnCreate();
			return;
		}
		S_FIX_OFFICER old_off = MgrGVFix.FindDataOfficer(old_card.OFFICER_ID);
		if (old_off == null)
		{
			base.OnCreate();
			return;
		}
		S_FIX_CARD new_card = MgrGVFix.FindDataCard(param.NEW_ID);
		// A second lookup of the same UID as cardInfo. The break-count parts below read this one.
		S_INFO_CARD ci = MgrGVPlayer.CARD_LIST.FindAll(param.UID);

		// ヘッダー
		InfoWndLbl l = new InfoWndLbl(old_off.NAME_FULL, DefsCol.UI, 50, 28, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl(l);

		// 士官
		InfoWnd					op = new InfoWnd(MgrWnd.GetNewWindowID(), 50, 54, 260, 345, this);
	GVWPOfficer					p = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
	p.SetCommissionInfo(param.UID, 1, new_card.ID);  // アニメ用. 新しいアビリティをあたかも習得したかのように見せる
	op.PARAM = p;
		MgrWnd.CreateWindow<GVWndOfficer>(op);

		// 突破成功
		string		mes = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_SUCCESS);
		// Only prepared here; it is created later, when the sizer inserts it at offset 260 in the
		// rank row.
		InfoWndLbl	mesl = new InfoWndLbl(mes, DefsCol.UI,  450, 73, MgrSystem.FS_W12, this);
		mesl.PARAM = new GVWPDecoLbl(DefsCol.RATIO_UP, DefsCol.SYS);

		string		rarw  = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);
		IWIconSpr	rsec  = new IWIconSprFlex(E_SYS_ICON.LEVEL_BREAK, 50, 429, this);
		WndSprite.CreateFunc(rsec);
		// The card's break count is taken to be already raised, so BREAK_COUNT - 1 is the value
		// before. For example, a count of 2 shows a change from 1 to 2.
		string		brek  = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_NUM02, ci.BREAK_COUNT, ci.GetMaxBreakCount(), ci.BREAK_COUNT-1);
		string		bres  = (ci.BREAK_COUNT-1).ToString();
		string		aftr  = (ci.BREAK_COUNT).ToString();
		// The maximum is shown as the slash message followed by the number, next to the new count
		// drawn in UI_BLUE.
		string		aftm  = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_SLASH) + ci.GetMaxBreakCount().ToString();
		InfoWndLbl	brekl = new InfoWndLbl(brek, DefsCol.UI, 78, 428, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(brekl);
		InfoWndLbl	bresl = new InfoWndLbl(bres, DefsCol.UI, 214, 428, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(bresl);
		InfoWndLbl	rarwl = new InfoWndLbl(rarw, DefsCol.UI, 233, 428, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(rarwl);
		InfoWndLbl	afterl = new InfoWndLbl(aftr, DefsCol.UI_BLUE, 256, 428, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(afterl);
		InfoWndLbl	afteml = new InfoWndLbl(aftm, DefsCol.UI, 270, 428, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(afteml);

		int				framx = 318;
		int				framy =  54;
		int				framh = framx + 127;
		int				framw = framy + 269;
		string			frcp  = MgrWnd.Inst.PATH_FRAME_CHILD;
		InfoWnd			ofpfv = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, frcp, framx, framy, framh, framw, this);
		MgrWnd.CreateWindow<WndBase>(ofpfv);

		// 0.
		string		uplim = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_UPPER_LIMIT);
		int oldrar = 81 + old_card.RANK - 1;
		IWIconSpr_SP	rar_o = new IWIconSpr_SP(oldrar, this);

		// 0'. 回数
		string			curmax = "";
		// When breaks remain, the OK message gets the number left. For example, max 4 and count 2
		// give 2. At or above the maximum, the NG message is used instead.
		if (ci.BREAK_COUNT < ci.GetMaxBreakCount())	curmax = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_LIMITNUM_OK, (ci.GetMaxBreakCount() - ci.BREAK_COUNT));
		else								curmax = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_LIMITNUM_NG                                  );

		// The old cap is rebuilt from the previous break count, and the new cap is the card's
		// current maximum level.
		int				oldLv  = ci.GetMaxLevelBySpecialBreakCount(ci.BREAK_COUNT-1);
		int				newLv  = ci.GetMaxLevel();
		InfoWndLbl		aplv  = new InfoWndLbl("Lv." , DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		uplim_ap  = new InfoWndLbl(uplim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		ap_o  = new InfoWndLbl(oldLv.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		rarw_ap  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		ap_n  = new InfoWndLbl(newLv.ToString(), DefsCol.UI_BLUE, MgrSystem.FS_W16, this);
		// Old values use the old card at the previous break count with OLD_BONUS. New values use
		// the new card at the current count with NEW_BONUS.
		int				apo = (int)(old_card.GetParam(E_OFFICER_POW_KIND.AP, oldLv, ci.BREAK_COUNT-1) * (1.0 + param.OLD_BONUS/100.0));
		int				apn = (int)(new_card.GetParam(E_OFFICER_POW_KIND.AP, newLv, ci.BREAK_COUNT  ) * (1.0 + param.NEW_BONUS/100.0));
		InfoWndLbl		apl  = new InfoWndLbl(uplim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		aplo  = new InfoWndLbl(Util.PowVal(apo), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		aplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		aps  = new InfoWndLbl(Util.PowVal(apn), DefsCol.UI, MgrSystem.FS_W16, this);

		int				bpo   = (int)(old_card.GetParam(E_OFFICER_POW_KIND.BP, oldLv, ci.BREAK_COUNT-1) * (1.0 + param.OLD_BONUS/100.0));
		int				bpn   = (int)(new_card.GetParam(E_OFFICER_POW_KIND.BP, newLv, ci.BREAK_COUNT  ) * (1.0 + param.NEW_BONUS/100.0));
		InfoWndLbl		bpl  = new InfoWndLbl(uplim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bplo  = new InfoWndLbl(Util.PowVal(bpo), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bps  = new InfoWndLbl(Util.PowVal(bpn), DefsCol.UI, MgrSystem.FS_W16, this);

		int				cpo   = (int)(old_card.GetParam(E_OFFICER_POW_KIND.CP, oldLv, ci.BREAK_COUNT-1) * (1.0 + param.OLD_BONUS/100.0));
		int				cpn   = (int)(new_card.GetParam(E_OFFICER_POW_KIND.CP, newLv, ci.BREAK_COUNT  ) * (1.0 + param.NEW_BONUS/100.0));
		InfoWndLbl		cpl  = new InfoWndLbl(uplim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cplo  = new InfoWndLbl(Util.PowVal(cpo), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cps  = new InfoWndLbl(Util.PowVal(cpn), DefsCol.UI, MgrSystem.FS_W16, this);

		// Same AP, BP and CP icons as the other screens.
		IWIconSpr_SP	apico = new IWIconSpr_SP(53, this);
		IWIconSpr_SP	bpico = new IWIconSpr_SP(55, this);
		IWIconSpr_SP	cpico = new IWIconSpr_SP(54, this);

		// 15.
		int ofp_x = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION);
		int ofp_y = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION);
		InfoWnd ofp = new InfoWnd(0, 0, ofp_x, ofp_y, this);
		ofp.PARAM = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION, cardInfo.UID);

m_Sizer = new WndSizer();
//*************************************************
m_Sizer.BeginVertical();

// The rank row shows only the current rank icon and the success label; a break does not change the
// rank here.
m_Sizer.BeginHorizontal();
m_Sizer.Insert(WndSprite.CreateFunc, rar_o);
m_Sizer.InsertFlexR(GVWndDecoLbl.CreateFunc, mesl, 260);
m_Sizer.EndHorizontal();

m_Sizer.InsertFlexHBlank(3);
m_Sizer.InsertFlexVBlank(28);
m_Sizer.BeginHorizontal();
m_Sizer.Insert(WndLbl.CreateFunc, aplv);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, uplim_ap, 75);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, ap_o, 155);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, rarw_ap, 178);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, ap_n, 260);
m_Sizer.EndHorizontal();
m_Sizer.InsertFlexVBlank(53);

m_Sizer.BeginHorizontal();
m_Sizer.InsertVBlock(WndSprite.CreateFunc, apico);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, apl, 75);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, aplo,  155);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, aplr, 178);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, aps, 260);
// Unlike the awakening result, the stat rows end without a bonus label.
m_Sizer.InsertFlexHBlank(260);
m_Sizer.EndHorizontal();
m_Sizer.InsertFlexVBlank(78);

m_Sizer.BeginHorizontal();
m_Sizer.InsertVBlock(WndSprite.CreateFunc, bpico);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, bpl, 75);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, bplo,  155);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, bplr, 178);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, bps, 260);
m_Sizer.InsertFlexHBlank(260);
m_Sizer.EndHorizontal();
m_Sizer.InsertFlexVBlank(103);

m_Sizer.BeginHorizontal();
m_Sizer.InsertVBlock(WndSprite.CreateFunc, cpico);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, cpl, 75);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, cplo,  155);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, cplr, 178);
m_Sizer.InsertFlexR(WndLbl.CreateFunc, cps, 260);
m_Sizer.InsertFlexHBlank(260);
m_Sizer.EndHorizontal();
m_Sizer.InsertFlexVBlank(141);

m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, ofp);

m_Sizer.EndVertical();
		// Placed inside the child frame at the same (323, 70) origin as MakeResult.
		m_Sizer.Create(framx + 5, framy + 16);

		// Shows how many breaks remain, or that the limit has been reached.
		InfoWndLbl			warnLbl = new InfoWndLbl(curmax, DefsCol.UI, 318, 385, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(warnLbl);

		// OK
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_NO, 626, 417, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM))});

		RegCommand(ID_BTN_NO  ,  FUNC_BTN_CLOSE);
	}

	/// ------------------------------------------------------
	/// <summary>
	/// プレビュー画面生成
	/// </summary>
	/// ------------------------------------------------------
	protected void MakeBreakPreview()
	{
		// This mode checks the new card and its officer, not the old ones, and returns without
		// building anything if either is missing.
		GVWPAwakeResult param = this.GetParam<GVWPAwakeResult>();
		S_INFO_CARD cardInfo = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
		if (cardInfo == null)
		{
			return;
		}
		S_FIX_CARD new_card = MgrGVFix.FindDataCard(param.NEW_ID);
		if (new_card == null) return;
		S_FIX_OFFICER new_off = MgrGVFix.FindDataOfficer(new_card.OFFICER_ID);
		if (new_off == null) return;

		int line=0;
		// ヘッダー
		InfoWndLbl	mes3 = new InfoWndLbl(new_off.NAME_FULL, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWnd     i   = new InfoWnd(        84, 84, this);
		int         plr = MgrGVPlayer.FLEET.GetCaptainOrder(cardInfo.UID);
		GVWPFFace   p   = new GVWPFFace(cardInfo.GetImageID(), cardInfo.GetRarity(), cardInfo.LV, plr);
		p.SetShipSkillPoint(cardInfo.SKILL_POINT);
		p.SetBreakCount(cardInfo.BREAK_COUNT);
		i.PARAM = p;
		string uprLim = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_UPPER_LIMIT);
		string rarw  = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);
		int newrar = 81 + new_card.RANK - 1;
		InfoWndLbl		rar_w = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		IWIconSpr_SP	rar_n = new IWIconSpr_SP(newrar, this);
		IWIconSpr		rar_b	= new IWIconSprFlex(E_SYS_ICON.LEVEL_BREAK, this);
		// Current break count, then the next count (+1) in UI_BLUE, then the slash and the
		// maximum.
		InfoWndLbl		rar_bn= new InfoWndLbl(cardInfo.BREAK_COUNT.ToString()    , DefsCol.UI     , MgrSystem.FS_W16, this);
		InfoWndLbl		rar_ba= new InfoWndLbl((cardInfo.BREAK_COUNT+1).ToString(), DefsCol.UI_BLUE, MgrSystem.FS_W16, this);
		InfoWndLbl		rar_bm= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_SLASH) + cardInfo.GetMaxBreakCount(), DefsCol.UI, MgrSystem.FS_W16, this);

		// The new cap is evaluated at BREAK_COUNT + 1. Both stat columns use new_card and the
		// current BONUS, so only the level cap and break count differ between them.
		int				oldLv      = cardInfo.GetMaxLevel();
		int				newLv      = cardInfo.GetMaxLevelBySpecialBreakCount(cardInfo.BREAK_COUNT+1);
		InfoWndLbl		aplv  = new InfoWndLbl("Lv." , DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		uplim_ap  = new InfoWndLbl(uprLim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		ap_o  = new InfoWndLbl(oldLv.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		rarw_ap  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		ap_n  = new InfoWndLbl(newLv.ToString(), DefsCol.UI_BLUE, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT);
		// For example, with a base of 800 at the old cap and 900 at the new one and BONUS 10, the
		// row shows 880 going to 990.
		int				apraw = (int)(new_card.GetParam(E_OFFICER_POW_KIND.AP, oldLv, cardInfo.BREAK_COUNT) * (1.0 + cardInfo.BONUS/100.0));
		int				apran = (int)(new_card.GetParam(E_OFFICER_POW_KIND.AP, newLv, cardInfo.BREAK_COUNT+1) * (1.0 + cardInfo.BONUS/100.0));
		InfoWndLbl		apl  = new InfoWndLbl(uprLim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		aplo  = new InfoWndLbl(Util.PowVal(apraw), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		aplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		aps  = new InfoWndLbl(Util.PowVal(apran), DefsCol.UI, MgrSystem.FS_W16, this);

		int				bpo   = (int)(new_card.GetParam(E_OFFICER_POW_KIND.BP, oldLv, cardInfo.BREAK_COUNT) * (1.0 + cardInfo.BONUS/100.0));
		int				bpn   = (int)(new_card.GetParam(E_OFFICER_POW_KIND.BP, newLv, cardInfo.BREAK_COUNT+1) * (1.0 + cardInfo.BONUS/100.0));
		InfoWndLbl		bpl  = new InfoWndLbl(uprLim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bplo  = new InfoWndLbl(Util.PowVal(bpo), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		bps  = new InfoWndLbl(Util.PowVal(bpn), DefsCol.UI, MgrSystem.FS_W16, this);

		int				cpo   = (int)(new_card.GetParam(E_OFFICER_POW_KIND.CP, oldLv, cardInfo.BREAK_COUNT) * (1.0 + cardInfo.BONUS/100.0));
		int				cpn   = (int)(new_card.GetParam(E_OFFICER_POW_KIND.CP, newLv, cardInfo.BREAK_COUNT+1) * (1.0 + cardInfo.BONUS/100.0));
		InfoWndLbl		cpl  = new InfoWndLbl(uprLim, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cplo  = new InfoWndLbl(Util.PowVal(cpo), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cplr  = new InfoWndLbl(rarw, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl		cps  = new InfoWndLbl(Util.PowVal(cpn), DefsCol.UI, MgrSystem.FS_W16, this);

		IWIconSpr_SP	apico = new IWIconSpr_SP(53, this);
		IWIconSpr_SP	bpico = new IWIconSpr_SP(55, this);
		IWIconSpr_SP	cpico = new IWIconSpr_SP(54, this);

		// 15.
		int ofp_x = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION);
		int ofp_y = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION);
		InfoWnd ofp = new InfoWnd(0, 0, ofp_x, ofp_y, this);
		ofp.PARAM = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION, cardInfo.UID);

		// The item needed for the next break is looked up by the card's rarity, cast to
		// E_OFFICER_RANK, and the break count + 1.
		S_FIX_ARRAY_OFFICER_BREAK	dataBreak = MgrGVFix.GetArrayOfficerBreak();
		int							items = dataBreak.GetBreakItemID((E_OFFICER_RANK)cardInfo.GetRarity(), cardInfo.BREAK_COUNT+1);
		int							itemnum = dataBreak.GetBreakItemNum((E_OFFICER_RANK)cardInfo.GetRarity(), cardInfo.BREAK_COUNT+1);
		// The count the player holds of that item appears in the message, next to the required
		// amount.
		int							itemct = MgrGVPlayer.ITEM_LIST.GetItemCount(items);
		string						itemname = string.Empty;
		S_FIX_ITEM					dataItem = MgrGVFix.FindDataItem(items);
		// If no item data is found, the name stays empty and the message still formats.
		if (dataItem != null)	itemname = dataItem.NAME;
		string						szComment1 = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_COMMENT01);
		string						szComment2 = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_ITEMCHECK_OK, itemname, itemnum, itemct);
		InfoWndLbl					szComment1L = new InfoWndLbl(szComment1, DefsCol.UI, MgrSystem.FS_W16, this);
		// The first comment's text area is created with 30 and the second with 24.
		szComment1L.PARAM = new GVWPTextArea(30, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		InfoWndLbl					szComment2L = new InfoWndLbl(szComment2, DefsCol.UI, MgrSystem.FS_W16, this);
		szComment2L.PARAM = new GVWPTextArea(24, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);

m_Sizer = new WndSizer();
//*************************************************
m_Sizer.BeginVertical();
m_Sizer.Insert(WndLbl.CreateFunc, mes3);
m_Sizer.InsertFlexVBlank(25);
m_Sizer.BeginHorizontal();

	m_Sizer.InsertFlexHBlank(3);
	line=3;
	m_Sizer.Insert(GVWndFFace.CreateFunc, i);
	m_Sizer.InsertFlexVBlank(28);
	m_Sizer.InsertFlexHBlank(102);
	line=93;
	m_Sizer.BeginVertical();
		m_Sizer.BeginHorizontal();

		// The rank row uses offsets from 113 + line up to 197 + line. The next count and the
		// maximum both use offset 197.
		m_Sizer.InsertVBlock(WndSprite.CreateFunc, rar_n);
		m_Sizer.InsertFlexR(WndSprite.CreateFunc, rar_b, 113+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, rar_bn, 155+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, rar_w, 178+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, rar_ba, 197+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, rar_bm, 197+line);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(55);

		m_Sizer.BeginHorizontal();

		m_Sizer.Insert(WndLbl.CreateFunc, aplv);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, uplim_ap, 75+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, ap_o, 155+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, rarw_ap, 178+line);
		// The new level cap sits at 225 + line with a left pivot, not 260 like the stat rows.
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, ap_n, 225+line);

		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(80);

		m_Sizer.BeginHorizontal();

		m_Sizer.InsertVBlock(WndSprite.CreateFunc, apico);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, apl,  75+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, aplo,  155+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, aplr, 178+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, aps,  260+line);
		m_Sizer.InsertFlexHBlank(354);

		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(105);

		m_Sizer.BeginHorizontal();

		m_Sizer.InsertVBlock(WndSprite.CreateFunc, bpico);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, bpl,  75+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, bplo,  155+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, bplr, 178+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, bps,  260+line);
		m_Sizer.InsertFlexHBlank(354);

		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(130);

		m_Sizer.BeginHorizontal();

		m_Sizer.InsertVBlock(WndSprite.CreateFunc, cpico);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, cpl,  75+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, cplo,  155+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, cplr, 178+line);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, cps,  260+line);
		m_Sizer.InsertFlexHBlank(354);

		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(166);

m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, ofp);

m_Sizer.EndVertical();

m_Sizer.EndHorizontal();
m_Sizer.InsertFlexVBlank(334);
m_Sizer.Insert(GVWndHLine.CreateFunc,  new InfoWnd(520, 10, this));
m_Sizer.InsertFlexVBlank(356);
// The item check message comes first, at 356, and the general comment follows at 470.
m_Sizer.BeginHorizontal();
m_Sizer.InsertHBlank(260);
m_Sizer.Insert(GVWndTextArea.CreateFunc, szComment2L);
m_Sizer.EndHorizontal();
m_Sizer.InsertFlexVBlank(470);
m_Sizer.BeginHorizontal();
m_Sizer.InsertHBlank(260);
m_Sizer.Insert(GVWndTextArea.CreateFunc, szComment1L);
m_Sizer.EndHorizontal();

m_Sizer.EndVertical();
		// Same outer origin as MakePreview, with the yes and no buttons at the same positions.
		m_Sizer.Create(46, 20);

		// はい
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_YES, 146, 518, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES))});
		// いいえ
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_NO , 311, 518, 0, 0, this) {PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO))});

		RegCommand(ID_BTN_YES ,  FUNC_BTN_YES);
		RegCommand(ID_BTN_NO  ,  FUNC_BTN_NO);
	}

	/// <summary>
	/// Acts only when the command type is 0 and returns true to show it was handled. The modal is
	/// closed before PREVIEW_YES is posted with this window's ID and the incoming parameter.
	/// </summary>
	protected bool FUNC_BTN_YES(int _type, object _param)
	{
		if (_type == 0)
		{
			MgrWnd.CloseModal(true);
			PostCommand(ID, (int)E_COM.PREVIEW_YES, _param);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same flow as FUNC_BTN_YES, but posts CLOSE so the receiver sees the preview as declined.
	/// </summary>
	protected bool FUNC_BTN_NO(int _type, object _param)
	{
		if (_type == 0)
		{
			MgrWnd.CloseModal(true);
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same body as FUNC_BTN_NO. It is registered by the result screens for their single confirm
	/// button.
	/// </summary>
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == 0)
		{
			MgrWnd.CloseModal(true);
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Numbering starts at 22, so PREVIEW_YES is 23 and CLOSE is 24. These values go through
	/// PostCommand, so reordering the members changes what is received.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		PREVIEW_YES,
		CLOSE,
	}

	/// <summary>
	/// Values 0 to 3 choose the builder in OnCreate and the size in CalcWidth and CalcHeight. A new
	/// mode needs a case in all three.
	/// </summary>
	public enum E_MODE
	{
		RESULT     , //!< 結果画面
		PREVIEW    , //!< 確認画面
		BREAK_RESULT , //!< 結果画面
		BREAK_PREVIEW    , //!< 確認画面
	}
}

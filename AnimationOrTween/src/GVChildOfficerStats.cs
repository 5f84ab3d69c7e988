/*
 * Builds the statistics panel of an officer detail window and, for the bring result, animates its
 * EXP bar, level and stat labels frame by frame. OnCreate calls MakeParts, which reads the
 * GVCPOfficerDetail parameter and picks exactly one layout builder by flag. Each builder resolves
 * card, officer and (mostly) card-group master data, returns without adding anything if a lookup
 * gives null, and fills the inherited m_Sizer with labels, icons and a skill child window. Only
 * MakeBringResultSP sets the BRING state and seeds the level and EXP fields. Update then drives
 * UpdateBring, which finds its bar and labels through the window IDs each instance allocates when
 * it is constructed.
 */
using UnityEngine;

/// <summary>
/// Each layout builder replaces the inherited m_Sizer with a new WndSizer. Items that must sit
/// outside the panel, such as the break icon and its label, are attached to the inherited PARENT
/// window.
/// </summary>
public class GVChildOfficerStats : WndBase
{
	/// <summary>
	/// Animation state for the bring result. NONE is the enum's zero value and so the field's
	/// starting value, which keeps every layout other than the bring result idle in Update.
	/// </summary>
	private enum E_STATE
	{
		NONE,
		/// <summary>
		/// Set at the start of MakeBringResultSP. While it holds, Update plays the meter sound and
		/// calls UpdateBring once per frame.
		/// </summary>
		BRING,
		/// <summary>
		/// Terminal state, reached when the target level and EXP are met or the card hits its max
		/// level. Update does nothing further in it.
		/// </summary>
		BRING_STOP,
		/// <summary>
		/// One-time hold at the premium midpoint. Update adds frame time to fPauseSecond until it
		/// reaches one second and then returns to BRING.
		/// </summary>
		PAUSE
	}

	/// <summary>
	/// Same value that UpdateBring divides the level's EXP span by for its per-frame step, so one
	/// level fills in about twenty steps.
	/// </summary>
	private const int UP_RATIO = 20;

	/// <summary>
	/// Length of the PAUSE hold in seconds; Update compares fPauseSecond against 1f, the same
	/// value.
	/// </summary>
	private const float BRING_PAUSE_TIME = 1f;

	/// <summary>
	/// These four values equal the x, y, width and height of the officer comment frame that
	/// MakeCommission, MakeAlbum, MakeReward and MakeURScout build from literals. MakeLottery uses
	/// y 203 instead.
	/// </summary>
	private const int X_OFFICER_COMMENT = 0;

	private const int Y_OFFICER_COMMENT = 273;

	private const int W_OFFICER_COMMENT = 340;

	private const int H_OFFICER_COMMENT = 68;

	private const int X_BREAK = 45;

	private const int Y_BREAK = 405;

	/// <summary>
	/// Side length of the square stat icons. The scout and reward layouts pass 22 by 22 to SetRect,
	/// and the lottery layouts pass it to the icon constructor.
	/// </summary>
	private const int SIZE_ICON = 22;

	/// <summary>
	/// Per-instance window IDs drawn from MgrWnd when the object is constructed. MakeBringResultSP
	/// gives them to the bar, labels and icons, and UpdateBring later finds those windows again
	/// with MgrWnd.Find.
	/// </summary>
	private int ID_WND_BAR = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID of the current-level label, rewritten on each level up.
	/// </summary>
	private int ID_LBL_LV = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID of the max-level label, moved sideways when the current-level text changes width.
	/// </summary>
	private int ID_LBL_LV_MAX = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID of the EXP percentage label, rewritten on every animation step.
	/// </summary>
	private int ID_LBL_EXP = MgrWnd.GetNewWindowID();

	/// <summary>
	/// IDs of the right-pivoted after-value labels for AP, BP and CP. UpdateBring overwrites them
	/// with the card's power on a level up.
	/// </summary>
	private int ID_LBL_UPAP = MgrWnd.GetNewWindowID();

	private int ID_LBL_UPBP = MgrWnd.GetNewWindowID();

	private int ID_LBL_UPCP = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Lets UpdateBring create the level-up icon only once, by checking this ID with MgrWnd.Find
	/// before creating it.
	/// </summary>
	private int ID_ICON_LEVELUP = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Skill-up icon that MakeBringResultSP shows when the result reports a skill up and the card
	/// has a non-zero first skill.
	/// </summary>
	private int ID_ICON_SKILLUP = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Passed to every GVWPTextArea. In the bring layout it is also the horizontal blank between
	/// the level labels and the skill point icon.
	/// </summary>
	private int m_nTextWidth = 16;

	/// <summary>
	/// Starts as NONE. It is changed only by MakeBringResultSP, by UpdateBring, and by Update's
	/// switch from PAUSE back to BRING.
	/// </summary>
	private GVChildOfficerStats.E_STATE m_eState;

	/// <summary>
	/// Level the animation currently shows. It starts at BEFORE_LV and goes up by one each time the
	/// bar fills.
	/// </summary>
	private int m_nNowLV;

	/// <summary>
	/// Running EXP total on display. It is compared against the absolute min and max that the
	/// level-up table gives for m_nNowLV, so it is not reset on a level up.
	/// </summary>
	private int m_nNowEXP;

	/// <summary>
	/// EXP bounds of the level in m_nNowLV. Their difference sets both the percentage shown and the
	/// size of each animation step.
	/// </summary>
	private int m_nMinEXP;

	private int m_nMaxEXP;

	/// <summary>
	/// Seconds spent in PAUSE. It stays non-zero after the first pause, and that keeps UpdateBring
	/// from pausing a second time.
	/// </summary>
	private float fPauseSecond;

	public void Start()
	{
		base.Start();
	}

	/// <summary>
	/// The PAUSE check runs before the BRING check, so the frame that ends a pause also plays the
	/// sound and advances the bar. NONE and BRING_STOP fall through both checks.
	/// </summary>
	public void Update()
	{
		base.Update();
		if (this.m_eState == GVChildOfficerStats.E_STATE.PAUSE)
		{
			// Adds the frame time from MgrSystem.DeltaTime. If that is 1/60 per frame, the
			// one-second hold lasts about 60 frames.
			this.fPauseSecond += MgrSystem.DeltaTime();
			if (this.fPauseSecond >= 1f)
			{
				this.m_eState = GVChildOfficerStats.E_STATE.BRING;
			}
		}
		if (this.m_eState == GVChildOfficerStats.E_STATE.BRING)
		{
			// The meter sound is requested on every BRING frame, including the frame in which
			// UpdateBring switches to BRING_STOP or PAUSE.
			MgrGVSE.Play(E_SE.METER_UP, 1f);
			this.UpdateBring();
		}
	}

	/// <summary>
	/// Parts are built before base.OnCreate is called, so m_Sizer and the child windows created
	/// directly already exist when the base class runs.
	/// </summary>
	public override void OnCreate()
	{
		this.MakeParts();
		base.OnCreate();
	}

	/// <summary>
	/// Panel size when no flag is given; the flag overloads below vary it per layout.
	/// </summary>
	public static int CalcWidth()
	{
		return 330;
	}

	public static int CalcHeight()
	{
		return 266;
	}

	/// <summary>
	/// Width for one layout flag: 330 for lottery, 350 for bring and 280 for any other value. The
	/// switch matches a single flag value, while MakeParts tests flags in its own priority order.
	/// </summary>
	public static int CalcWidth(E_FLAG_PARAM_OD eFlag)
	{
		switch (eFlag)
		{
		case E_FLAG_PARAM_OD.LOTTERY:
			return 330;
		case E_FLAG_PARAM_OD.BRING:
			return 350;
		default:
			return 280;
		}
	}

	/// <summary>
	/// Height for one layout flag: scout, reward, UR scout and lottery share 186, organize uses
	/// 230, bring 340 and any other flag 254.
	/// </summary>
	public static int CalcHeight(E_FLAG_PARAM_OD eFlag)
	{
		switch (eFlag)
		{
		case E_FLAG_PARAM_OD.SCOUT:
		case E_FLAG_PARAM_OD.REWARD:
		case E_FLAG_PARAM_OD.UR_SCOUT:
			return 186;
		case E_FLAG_PARAM_OD.ORGANIZE:
			return 230;
		case E_FLAG_PARAM_OD.BRING:
			return 340;
		case E_FLAG_PARAM_OD.LOTTERY:
			return 186;
		default:
			return 254;
		}
	}

	/// <summary>
	/// Tests flags in this priority: album, scout, lottery, bring, organize, reward, UR scout, and
	/// otherwise the commission layout. When several flags are set the first match wins, so ALBUM
	/// together with SCOUT gives the album layout.
	/// </summary>
	protected void MakeParts()
	{
		GVCPOfficerDetail param = base.GetParam<GVCPOfficerDetail>();
		if (param.IsFlagOn(E_FLAG_PARAM_OD.ALBUM))
		{
			this.MakeAlbum();
		}
		else if (param.IsFlagOn(E_FLAG_PARAM_OD.SCOUT))
		{
			this.MakeScout();
		}
		else if (param.IsFlagOn(E_FLAG_PARAM_OD.LOTTERY))
		{
			this.MakeLottery();
		}
		else if (param.IsFlagOn(E_FLAG_PARAM_OD.BRING))
		{
			this.MakeBringResultSP();
		}
		else if (param.IsFlagOn(E_FLAG_PARAM_OD.ORGANIZE))
		{
			this.MakeOrganize();
		}
		else if (param.IsFlagOn(E_FLAG_PARAM_OD.REWARD))
		{
			this.MakeReward();
		}
		else if (param.IsFlagOn(E_FLAG_PARAM_OD.UR_SCOUT))
		{
			this.MakeURScout();
		}
		else
		{
			this.MakeCommission();
		}
	}

	/// <summary>
	/// Commission layout for an owned card. It finds the card with FindAll, or with FindHomebase
	/// when HOMEBASE_ADJUTANT is set, then resolves the master card, officer and card group. A null
	/// at any step stops the build before anything is added.
	/// </summary>
	protected void MakeCommission()
	{
		GVCPOfficerDetail param = base.GetParam<GVCPOfficerDetail>();
		S_INFO_CARD s_INFO_CARD = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
		// The homebase lookup replaces the FindAll result rather than serving as a fallback. For
		// an adjutant, a card found by FindAll is not used.
		if (param.IsFlagOn(E_FLAG_PARAM_OD.HOMEBASE_ADJUTANT))
		{
			s_INFO_CARD = MgrGVPlayer.CARD_LIST.FindHomebase(param.UID);
		}
		if (s_INFO_CARD == null)
		{
			return;
		}
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(s_INFO_CARD.ID);
		if (s_FIX_CARD == null)
		{
			return;
		}
		S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
		if (s_FIX_OFFICER == null)
		{
			return;
		}
		S_FIX_CARD_GROUP s_FIX_CARD_GROUP = MgrGVFix.FindDataCardGroup(s_FIX_CARD.GROUP_ID);
		if (s_FIX_CARD_GROUP == null)
		{
			return;
		}
		// One font size, read once and used for the labels built from it below.
		int fS_W = MgrSystem.FS_W16;
		// Level and max level are separate labels so the max can be coloured on its own. The slash
		// goes on the current level, so level 12 passes "12/" to the message.
		string strLv = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, s_INFO_CARD.LV + "/");
		InfoWndLbl lblLv = new InfoWndLbl(strLv, DefsCol.UI, fS_W, this);
		string strLvMax = s_INFO_CARD.GetMaxLevel().ToString();
		// Max level turns blue once BREAK_COUNT is non-zero, that is after at least one break.
		InfoWndLbl lblLvMax = new InfoWndLbl(strLvMax, (s_INFO_CARD.BREAK_COUNT != 0) ? DefsCol.UI_BLUE : DefsCol.UI, fS_W, this);
		string strDeeds = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_007) + " " + s_INFO_CARD.DEEDS;
		InfoWndLbl lblDeeds = new InfoWndLbl(strDeeds, DefsCol.UI, fS_W, this);
		string strPeerage = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_008) + " " + s_INFO_CARD.GetPeerageName();
		InfoWndLbl lblPeerage = new InfoWndLbl(strPeerage, DefsCol.UI, fS_W, this);
		int nAP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.AP);
		InfoWndLbl lblAP = new InfoWndLbl(Util.PowVal(nAP), DefsCol.UI, fS_W, this);
		int nBP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.BP);
		InfoWndLbl lblBP = new InfoWndLbl(Util.PowVal(nBP), DefsCol.UI, fS_W, this);
		int nCP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.CP);
		InfoWndLbl lblCP = new InfoWndLbl(Util.PowVal(nCP), DefsCol.UI, fS_W, this);
		IWIconSpr_SP iconAP = new IWIconSpr_SP(53, this);
		IWIconSpr_SP iconBP = new IWIconSpr_SP(55, this);
		IWIconSpr_SP iconCP = new IWIconSpr_SP(54, this);
		// HIDE_HIDDEN_SKILL wins over HOMEBASE_ADJUTANT when both are set. With neither flag the
		// full commission mode is kept.
		GVCPOfficerSkill.E_MODE mode = GVCPOfficerSkill.E_MODE.LARGE_COMMISSION;
		if (param.IsFlagOn(E_FLAG_PARAM_OD.HIDE_HIDDEN_SKILL))
		{
			mode = GVCPOfficerSkill.E_MODE.LARGE_COMMISSION_MAIN;
		}
		else if (param.IsFlagOn(E_FLAG_PARAM_OD.HOMEBASE_ADJUTANT))
		{
			mode = GVCPOfficerSkill.E_MODE.LARGE_CONQUEST_MAIN;
		}
		// The skill child window is sized from the same mode that goes into its parameter, so its
		// size and its content agree.
		int x = GVChildOfficerSkill.CalcWidth(mode);
		int y = GVChildOfficerSkill.CalcHeight(mode);
		InfoWnd childInfo = new InfoWnd(0, 0, x, y, this);
		childInfo.PARAM = new GVCPOfficerSkill(mode, s_INFO_CARD.UID);
		// The comment frame is created right away as its own window at 0,273, 340 by 68, and is
		// not part of the sizer.
		InfoWnd infoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, 0, 273, 340, 68, this, null);
		WndBase wnd = MgrWnd.CreateWindow<WndBase>(infoWnd);
		int nTextX = 8;
		int textWidth = this.m_nTextWidth;
		// The comment text is parented to the frame window wnd, not to this panel.
		InfoWndLbl textarea = new InfoWndLbl(s_FIX_CARD_GROUP.OFFICER_COMMENT, DefsCol.UI, nTextX, textWidth, fS_W, wnd);
		GVWPTextArea gVWPTextArea = new GVWPTextArea(this.m_nTextWidth, -20);
		textarea.PARAM = gVWPTextArea;
		// The GVWPTextArea parameter is attached before CreateFunc runs, so the text area is built
		// with it.
		GVWndTextArea.CreateFunc(textarea);
		string strSkillPointHead = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_013, s_INFO_CARD.SKILL_POINT.ToString());
		InfoWndLbl lblSkillPointHead = new InfoWndLbl(strSkillPointHead, DefsCol.UI, fS_W, this);
		IWIconSpr iconSkillPoint = new IWIconSprFlex(E_SYS_ICON.SHIP_SKILL, 0, 0, this);
		string strSkillPoint = s_INFO_CARD.SKILL_POINT.ToString();
		InfoWndLbl lblSkillPoint = new InfoWndLbl(strSkillPoint, DefsCol.UI, MgrSystem.FS_W16, this);
		// Break count uses the training message by default. The CHARA_LIST flag switches to the
		// general fraction message with the same two numbers, for example 2 of 4.
		string strBreak = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_NUM01, s_INFO_CARD.BREAK_COUNT, s_INFO_CARD.GetMaxBreakCount());
		// The break icon is placed on PARENT at set coordinates and created directly, outside this
		// panel's sizer.
		IWIconSpr iconBreak = new IWIconSprFlex(E_SYS_ICON.LEVEL_BREAK, 50, 409, base.PARENT);
		if (param.IsFlagOn(E_FLAG_PARAM_OD.CHARA_LIST))
		{
			strBreak = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRACTION, s_INFO_CARD.BREAK_COUNT, s_INFO_CARD.GetMaxBreakCount());
		}
		// The label starts 8 to the right of the icon: an icon 30 wide puts it at x 50 + 30 + 8 =
		// 88.
		InfoWndLbl lblBreak = new InfoWndLbl(strBreak, DefsCol.UI, 50 + iconBreak.WIDTH + 8, 409, fS_W, base.PARENT);
		// Icon and label are created now. The items below are handed to the sizer together with
		// their create functions instead.
		WndSprite.CreateFunc(iconBreak);
		WndLbl.CreateFunc(lblBreak);
		// Rows stack vertically: level and deeds, AP and peerage, BP and skill points, CP, then
		// the skill window. The flexible vertical blanks take 24, 48, 72 and 102 down the column.
		base.m_Sizer = new WndSizer();
		base.m_Sizer.BeginVertical();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblLv);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblLvMax);
		base.m_Sizer.InsertFlexHBlank(161);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblDeeds);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(24);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconAP);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblAP, 96, 1);
		base.m_Sizer.InsertFlexHBlank(161);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblPeerage);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(48);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconBP);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblBP, 96, 1);
		base.m_Sizer.InsertFlexHBlank(161);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblSkillPointHead);
		base.m_Sizer.InsertHBlank(8);
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconSkillPoint);
		base.m_Sizer.InsertHBlank(2);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblSkillPoint);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(72);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconCP);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblCP, 96, 1);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(102);
		base.m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, childInfo);
		base.m_Sizer.EndVertical();
		base.m_Sizer.Create(8, 8);
	}

	/// <summary>
	/// Album layout. The album entry is found by the parameter's GROUP_ID, and the card shown is
	/// the group's card for the entry's AWAKE value. Powers are the card's master values at level
	/// 1, and the skill child is set to skill level 1.
	/// </summary>
	protected void MakeAlbum()
	{
		GVCPOfficerDetail param = base.GetParam<GVCPOfficerDetail>();
		S_INFO_ALBUM_OFFICER s_INFO_ALBUM_OFFICER = MgrGVPlayer.ALBUM_LIST.FindOfficer(param.GROUP_ID);
		if (s_INFO_ALBUM_OFFICER == null)
		{
			return;
		}
		S_FIX_CARD_GROUP s_FIX_CARD_GROUP = MgrGVFix.FindDataCardGroup(s_INFO_ALBUM_OFFICER.GROUP_ID);
		if (s_FIX_CARD_GROUP == null)
		{
			return;
		}
		// The album entry holds a group and an awake value rather than a card ID, so the concrete
		// card comes from the group.
		int cardID = s_FIX_CARD_GROUP.GetCardID(s_INFO_ALBUM_OFFICER.AWAKE);
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(cardID);
		if (s_FIX_CARD == null)
		{
			return;
		}
		S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
		if (s_FIX_OFFICER == null)
		{
			return;
		}
		IWIconSpr_SP iconAP = new IWIconSpr_SP(53, this);
		IWIconSpr_SP iconBP = new IWIconSpr_SP(55, this);
		IWIconSpr_SP iconCP = new IWIconSpr_SP(54, this);
		int nAP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.AP, 1, 0);
		InfoWndLbl lblAP = new InfoWndLbl(Util.PowVal(nAP), DefsCol.UI, MgrSystem.FS_W16, this);
		int nBP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.BP, 1, 0);
		InfoWndLbl lblBP = new InfoWndLbl(Util.PowVal(nBP), DefsCol.UI, MgrSystem.FS_W16, this);
		int nCP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.CP, 1, 0);
		InfoWndLbl lblCP = new InfoWndLbl(Util.PowVal(nCP), DefsCol.UI, MgrSystem.FS_W16, this);
		int x = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.LARGE_RESERVE);
		int y = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.LARGE_RESERVE);
		InfoWnd childInfo = new InfoWnd(0, 0, x, y, this);
		GVCPOfficerSkill gVCPOfficerSkill = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_RESERVE, s_FIX_CARD.ID);
		// Skill level 1 matches the level-1 powers shown above.
		gVCPOfficerSkill.SetSkillLv(1);
		childInfo.PARAM = gVCPOfficerSkill;
		InfoWnd infoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, 0, 273, 340, 68, this, null);
		WndBase wnd = MgrWnd.CreateWindow<WndBase>(infoWnd);
		InfoWndLbl textarea = new InfoWndLbl(s_FIX_CARD_GROUP.OFFICER_COMMENT, DefsCol.UI, 6, 17, MgrSystem.FS_W16, wnd);
		GVWPTextArea gVWPTextArea = new GVWPTextArea(this.m_nTextWidth, -20);
		textarea.PARAM = gVWPTextArea;
		GVWndTextArea.CreateFunc(textarea);
		base.m_Sizer = new WndSizer();
		base.m_Sizer.BeginVertical();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconAP);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblAP, 86, 1);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconBP);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblBP, 86, 1);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconCP);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblCP, 86, 1);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(82);
		base.m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, childInfo);
		base.m_Sizer.EndVertical();
		base.m_Sizer.Create(12, 12);
	}

	/// <summary>
	/// Scout preview built from master data only. The card is found by CHARA_ID, and stats are
	/// shown at the card's max level ignoring breaks, raised by a rank bonus whose text is appended
	/// to each value. A red alert sits in the header row, and skills are shown at level 10.
	/// </summary>
	protected void MakeScout()
	{
		GVCPOfficerDetail param = base.GetParam<GVCPOfficerDetail>();
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(param.CHARA_ID);
		if (s_FIX_CARD == null)
		{
			return;
		}
		S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
		if (s_FIX_OFFICER == null)
		{
			return;
		}
		S_FIX_CARD_GROUP s_FIX_CARD_GROUP = MgrGVFix.FindDataCardGroup(s_FIX_CARD.GROUP_ID);
		if (s_FIX_CARD_GROUP == null)
		{
			return;
		}
		int nLv = s_FIX_CARD.GetMaxLevelIgnoreBreak();
		int nRank = s_FIX_CARD.RANK;
		// Position of the rank within a cycle of three: rank 5 gives (5-1)%3 = 1, rank 6 gives 2
		// and rank 7 gives 0.
		int nRankStep = (nRank - 1) % 3;
		int nBonusRate = 0;
		// Ranks below 5 get no bonus. From rank 5, step 1 gives 17 percent, step 2 gives 22 and
		// step 0 none, so rank 5 gets 17, rank 6 gets 22 and rank 7 gets 0.
		if (nRank >= 5)
		{
			switch (nRankStep)
			{
			case 1:
				nBonusRate = 17;
				break;
			case 2:
				nBonusRate = 22;
				break;
			}
		}
		// The bonus suffix is built once and appended to all three values, but only when the rate
		// is above zero.
		string strBonus = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_BONUS001, nBonusRate.ToString());
		InfoWndLbl lblHead = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_HEAD_002), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblLv = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, nLv.ToString()), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblAlert = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_MSG_ALERT_OFFICER_SCOUT), DefsCol.UI_RED, MgrSystem.FS_W16, this);
		InfoWndLbl lblHeadAP = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_HEAD_002), DefsCol.UI, MgrSystem.FS_W16, this);
		int nAP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.AP, nLv, 0);
		if (nBonusRate > 0)
		{
			// The 100.0 literal makes this double division; in integer arithmetic 17/100 would be
			// 0. The cast truncates, so AP 1000 at 17 percent becomes 1170.
			nAP = (int)(nAP * (1.0 + nBonusRate / 100.0));
		}
		IWIconSpr iconAP = new IWIconSpr(53, this);
		iconAP.SetRect(0, 0, 22, 22);
		string strAP = Util.PowVal(nAP);
		if (nBonusRate > 0)
		{
			strAP += strBonus;
		}
		InfoWndLbl lblAP = new InfoWndLbl(strAP, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblHeadBP = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_HEAD_002), DefsCol.UI, MgrSystem.FS_W16, this);
		int nBP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.BP, nLv, 0);
		if (nBonusRate > 0)
		{
			nBP = (int)(nBP * (1.0 + nBonusRate / 100.0));
		}
		IWIconSpr iconBP = new IWIconSpr(55, this);
		iconBP.SetRect(0, 0, 22, 22);
		string strBP = Util.PowVal(nBP);
		if (nBonusRate > 0)
		{
			strBP += strBonus;
		}
		InfoWndLbl lblBP = new InfoWndLbl(strBP, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblHeadCP = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_HEAD_002), DefsCol.UI, MgrSystem.FS_W16, this);
		int nCP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.CP, nLv, 0);
		if (nBonusRate > 0)
		{
			nCP = (int)(nCP * (1.0 + nBonusRate / 100.0));
		}
		IWIconSpr iconCP = new IWIconSpr(54, this);
		iconCP.SetRect(0, 0, 22, 22);
		string strCP = Util.PowVal(nCP);
		if (nBonusRate > 0)
		{
			strCP += strBonus;
		}
		InfoWndLbl lblCP = new InfoWndLbl(strCP, DefsCol.UI, MgrSystem.FS_W16, this);
		int x = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN);
		int y = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN);
		InfoWnd childInfo = new InfoWnd(0, 0, x, y, this);
		GVCPOfficerSkill gVCPOfficerSkill = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN, s_FIX_CARD.ID);
		// Skill level 10 here, against level 1 in the album, lottery and UR scout layouts.
		gVCPOfficerSkill.SetSkillLv(10);
		childInfo.PARAM = gVCPOfficerSkill;
		// Spacing shared by the header row and the three stat rows so their columns line up.
		int nGapW = 49;
		int nPowW = 161;
		int nAlertGapW = 129;
		base.m_Sizer = new WndSizer();
		base.m_Sizer.BeginVertical();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblHead);
		base.m_Sizer.InsertFlexHBlank(nGapW);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblLv);
		base.m_Sizer.InsertFlexHBlank(nAlertGapW);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblAlert);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(26);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblHeadAP);
		base.m_Sizer.InsertFlexHBlank(nGapW);
		base.m_Sizer.InsertVBlock(WndSprite.CreateFunc, iconAP, -1);
		base.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblAP, nPowW);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(48);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblHeadBP);
		base.m_Sizer.InsertFlexHBlank(nGapW);
		base.m_Sizer.InsertVBlock(WndSprite.CreateFunc, iconBP, -1);
		base.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblBP, nPowW);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(70);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblHeadCP);
		base.m_Sizer.InsertFlexHBlank(nGapW);
		base.m_Sizer.InsertVBlock(WndSprite.CreateFunc, iconCP, -1);
		base.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblCP, nPowW);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(102);
		base.m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, childInfo);
		base.m_Sizer.EndVertical();
		base.m_Sizer.Create(12, 12);
	}

	/// <summary>
	/// Lottery preview of a new card: level 1 out of the max ignoring breaks, zero deeds, the name
	/// of peerage 1, and level-1 powers raised by the same rank bonus as the scout layout but with
	/// no suffix text. Skills are at level 1, and the comment frame sits higher, at y 203.
	/// </summary>
	protected void MakeLottery()
	{
		GVCPOfficerDetail param = base.GetParam<GVCPOfficerDetail>();
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(param.CHARA_ID);
		if (s_FIX_CARD == null)
		{
			return;
		}
		S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
		if (s_FIX_OFFICER == null)
		{
			return;
		}
		S_FIX_CARD_GROUP s_FIX_CARD_GROUP = MgrGVFix.FindDataCardGroup(s_FIX_CARD.GROUP_ID);
		if (s_FIX_CARD_GROUP == null)
		{
			return;
		}
		int nLv = 1;
		int nRank = s_FIX_CARD.RANK;
		int nRankStep = (nRank - 1) % 3;
		int nBonusRate = 0;
		if (nRank >= 5)
		{
			switch (nRankStep)
			{
			case 1:
				nBonusRate = 17;
				break;
			case 2:
				nBonusRate = 22;
				break;
			}
		}
		// Current and max level go into one two-argument message here, so the max level has no
		// separate colour.
		string strLv = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_001, nLv.ToString(), s_FIX_CARD.GetMaxLevelIgnoreBreak().ToString());
		InfoWndLbl lblLv = new InfoWndLbl(strLv, DefsCol.UI, MgrSystem.FS_W16, this);
		string strDeeds = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_007) + " " + 0;
		InfoWndLbl lblDeeds = new InfoWndLbl(strDeeds, DefsCol.UI, MgrSystem.FS_W16, this);
		// FindDataPeerage(1) is read directly, so this build expects peerage 1 to exist in master
		// data.
		string strPeerage = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_008) + " " + MgrGVFix.FindDataPeerage(1).NAME;
		InfoWndLbl lblPeerage = new InfoWndLbl(strPeerage, DefsCol.UI, MgrSystem.FS_W16, this);
		int nAP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.AP, nLv, 0);
		if (nBonusRate > 0)
		{
			nAP = (int)(nAP * (1.0 + nBonusRate / 100.0));
		}
		IWIconSpr iconAP = new IWIconSpr(53, 0, 0, 22, 22, this);
		InfoWndLbl lblAP = new InfoWndLbl(Util.PowVal(nAP), DefsCol.UI, MgrSystem.FS_W16, this);
		int nBP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.BP, nLv, 0);
		if (nBonusRate > 0)
		{
			nBP = (int)(nBP * (1.0 + nBonusRate / 100.0));
		}
		IWIconSpr iconBP = new IWIconSpr(55, 0, 0, 22, 22, this);
		InfoWndLbl lblBP = new InfoWndLbl(Util.PowVal(nBP), DefsCol.UI, MgrSystem.FS_W16, this);
		int nCP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.CP, nLv, 0);
		if (nBonusRate > 0)
		{
			nCP = (int)(nCP * (1.0 + nBonusRate / 100.0));
		}
		IWIconSpr iconCP = new IWIconSpr(54, 0, 0, 22, 22, this);
		InfoWndLbl lblCP = new InfoWndLbl(Util.PowVal(nCP), DefsCol.UI, MgrSystem.FS_W16, this);
		int x = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN);
		int y = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN);
		InfoWnd childInfo = new InfoWnd(0, 0, x, y, this);
		GVCPOfficerSkill gVCPOfficerSkill = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN, s_FIX_CARD.ID);
		gVCPOfficerSkill.SetSkillLv(1);
		childInfo.PARAM = gVCPOfficerSkill;
		int nCommentY = 203;
		InfoWnd infoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, 0, nCommentY, 340, 68, this, null);
		WndBase wnd = MgrWnd.CreateWindow<WndBase>(infoWnd);
		InfoWndLbl textarea = new InfoWndLbl(s_FIX_CARD_GROUP.OFFICER_COMMENT, DefsCol.UI, 6, 17, MgrSystem.FS_W16, wnd);
		GVWPTextArea gVWPTextArea = new GVWPTextArea(this.m_nTextWidth, -20);
		textarea.PARAM = gVWPTextArea;
		GVWndTextArea.CreateFunc(textarea);
		base.m_Sizer = new WndSizer();
		base.m_Sizer.BeginVertical();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblLv);
		base.m_Sizer.InsertFlexHBlank(179);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblDeeds);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.InsertHBlank(10);
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconAP);
		base.m_Sizer.InsertFlexHBlank(32);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblAP, 96, 1);
		base.m_Sizer.InsertFlexHBlank(179);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblPeerage);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.InsertHBlank(10);
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconBP);
		base.m_Sizer.InsertFlexHBlank(32);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblBP, 96, 1);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.InsertHBlank(10);
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconCP);
		base.m_Sizer.InsertFlexHBlank(32);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblCP, 96, 1);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(108);
		base.m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, childInfo);
		base.m_Sizer.EndVertical();
		base.m_Sizer.Create(12, 8);
	}

	/// <summary>
	/// Bring-result layout that starts the EXP animation. It seeds m_nNowLV, m_nNowEXP and the EXP
	/// bounds from the parameter's BEFORE values. It gives the bar, the level, EXP and after-value
	/// labels the per-instance IDs that UpdateBring looks up. Both the before and the after stat
	/// columns start from the power at BEFORE_LV.
	/// </summary>
	protected void MakeBringResultSP()
	{
		// Set before any lookup, so Update begins calling UpdateBring on the following frames.
		this.m_eState = GVChildOfficerStats.E_STATE.BRING;
		GVCPOfficerDetail param = base.GetParam<GVCPOfficerDetail>();
		S_INFO_CARD s_INFO_CARD = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
		if (s_INFO_CARD == null)
		{
			return;
		}
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(s_INFO_CARD.ID);
		if (s_FIX_CARD == null)
		{
			return;
		}
		S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
		if (s_FIX_OFFICER == null)
		{
			return;
		}
		S_FIX_CARD_GROUP s_FIX_CARD_GROUP = MgrGVFix.FindDataCardGroup(s_FIX_CARD.GROUP_ID);
		if (s_FIX_CARD_GROUP == null)
		{
			return;
		}
		this.m_nNowLV = param.BEFORE_LV;
		// The skill-up icon needs both SKILL_UP and a non-zero first skill ID. It pulses with a
		// looping sine scale tween up to 1.2.
		if (param.SKILL_UP && s_FIX_CARD.GetSkillID(0) != 0)
		{
			IWIconSpr iconSkillUp = new IWIconSpr(this.ID_ICON_SKILLUP, 61, 281, 160, 115, 32, this);
			WndBase wndBase = MgrWnd.CreateSpr(iconSkillUp);
			wndBase.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f, 1.2f));
		}
		// A SUCCESS result adds a text sprite at a set position; other results add nothing here.
		if (param.RESULT == GVCPOfficerDetail.E_RESULT.SUCCESS)
		{
			IWTextCGSpr curIWText = new IWTextCGSpr(60, 237, 57, 169, 98, this);
			MgrWnd.CreateSpr(curIWText);
		}
		string strLv = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, this.m_nNowLV + "/");
		InfoWndLbl lblLv = new InfoWndLbl(this.ID_LBL_LV, strLv, DefsCol.UI, MgrSystem.FS_W16, this);
		string strLvMax = s_INFO_CARD.GetMaxLevel().ToString();
		Color colLvMax = (s_INFO_CARD.BREAK_COUNT != 0) ? DefsCol.UI_BLUE : DefsCol.UI;
		InfoWndLbl lblLvMax = new InfoWndLbl(this.ID_LBL_LV_MAX, strLvMax, colLvMax, MgrSystem.FS_W16, this);
		// Break icon and label go on PARENT at y 413 and are created immediately, outside the
		// sizer.
		IWIconSpr iconBreak = new IWIconSprFlex(E_SYS_ICON.LEVEL_BREAK, 50, 413, base.PARENT);
		WndSprite.CreateFunc(iconBreak);
		string strBreak = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_NUM01, s_INFO_CARD.BREAK_COUNT, s_INFO_CARD.GetMaxBreakCount());
		InfoWndLbl lblBreak = new InfoWndLbl(strBreak, DefsCol.UI, 50 + iconBreak.WIDTH + 8, 413, MgrSystem.FS_W16, base.PARENT);
		WndLbl.CreateFunc(lblBreak);
		IWIconSpr iconSkillPoint = new IWIconSprFlex(E_SYS_ICON.SHIP_SKILL, 0, 0, this);
		string strSkillPoint = s_INFO_CARD.SKILL_POINT.ToString();
		InfoWndLbl lblSkillPoint = new InfoWndLbl(strSkillPoint, DefsCol.UI, MgrSystem.FS_W16, this);
		this.m_nNowEXP = param.BEFORE_EXP;
		// EXP bounds of BEFORE_LV from the level-up table; x holds the minimum and y the maximum.
		Vector2 minMaxEXP = MgrGVFix.GetArrayLvUpTable().GetMinMaxEXP(param.BEFORE_LV);
		this.m_nMinEXP = (int)minMaxEXP.x;
		this.m_nMaxEXP = (int)minMaxEXP.y;
		// At the card's max level ignoring breaks, EXP is shown as the maximum so the bar starts
		// full.
		if (this.m_nNowLV == s_FIX_CARD.GetMaxLevelIgnoreBreak())
		{
			this.m_nNowEXP = this.m_nMaxEXP;
		}
		// Starting percentage within the level: min 1000, max 2000 and EXP 1500 give 100*500/1000
		// = 50. Multiplying before dividing keeps integer precision.
		int nExpRate = 100 * (this.m_nNowEXP - this.m_nMinEXP) / (this.m_nMaxEXP - this.m_nMinEXP);
		int x = 165;
		int height = 19;
		// Bar 165 wide and 19 high, holding the bounds and the current EXP that UpdateBring
		// advances.
		InfoWndBar curIBar = new InfoWndBar(this.ID_WND_BAR, x, height, this.m_nMinEXP, this.m_nNowEXP, this.m_nMaxEXP, this);
		string strExpRate = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_RARITYBASE, nExpRate.ToString());
		InfoWndLbl lblExp = new InfoWndLbl(this.ID_LBL_EXP, strExpRate, DefsCol.UI, MgrSystem.FS_W14, this);
		string strArrow = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);
		// Power at the starting level rather than the card's current one. It is clamped to
		// 0..65535 so the ushort cast cannot wrap: 70000 shows as 65535 and -5 as 0.
		int nAP = s_INFO_CARD.GetPowerByLevel(E_OFFICER_POW_KIND.AP, this.m_nNowLV);
		nAP = (ushort)Mathf.Clamp(nAP, 0, 65535);
		string strAP = Util.PowVal(nAP);
		// The after column starts equal to the before column and changes only on a level up in
		// UpdateBring.
		string strUpAP = strAP;
		IWIconSpr iconAP = new IWIconSpr(53, this);
		iconAP.SetRect(0, 0, 23, 22);
		InfoWndLbl lblAP = new InfoWndLbl(strAP, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblArrowAP = new InfoWndLbl(strArrow, DefsCol.UI, MgrSystem.FS_W16, this);
		// Right inner pivot; the ID lets UpdateBring find and rewrite this label.
		InfoWndLbl lblUpAP = new InfoWndLbl(this.ID_LBL_UPAP, strUpAP, DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		int nBP = s_INFO_CARD.GetPowerByLevel(E_OFFICER_POW_KIND.BP, this.m_nNowLV);
		nBP = (ushort)Mathf.Clamp(nBP, 0, 65535);
		string strBP = Util.PowVal(nBP);
		string strUpBP = strBP;
		IWIconSpr iconBP = new IWIconSpr(55, this);
		iconBP.SetRect(0, 0, 23, 22);
		InfoWndLbl lblBP = new InfoWndLbl(strBP, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblArrowBP = new InfoWndLbl(strArrow, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblUpBP = new InfoWndLbl(this.ID_LBL_UPBP, strUpBP, DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		int nCP = s_INFO_CARD.GetPowerByLevel(E_OFFICER_POW_KIND.CP, this.m_nNowLV);
		nCP = (ushort)Mathf.Clamp(nCP, 0, 65535);
		string strCP = Util.PowVal(nCP);
		string strUpCP = strCP;
		IWIconSpr iconCP = new IWIconSpr(54, this);
		iconCP.SetRect(0, 0, 23, 22);
		InfoWndLbl lblCP = new InfoWndLbl(strCP, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblArrowCP = new InfoWndLbl(strArrow, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblUpCP = new InfoWndLbl(this.ID_LBL_UPCP, strUpCP, DefsCol.UI, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		int nSkillW = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION_MAIN);
		int nSkillH = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION_MAIN);
		InfoWnd childInfo = new InfoWnd(0, 0, nSkillW, nSkillH, this);
		childInfo.PARAM = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION_MAIN, s_INFO_CARD.UID);
		base.m_Sizer = new WndSizer();
		base.m_Sizer.BeginVertical();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblLv);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblLvMax);
		// Header row: current level, max level, a blank of m_nTextWidth, then the skill point icon
		// and count.
		base.m_Sizer.InsertHBlank(this.m_nTextWidth);
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconSkillPoint);
		base.m_Sizer.InsertHBlank(2);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblSkillPoint);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.InsertHBlank(-4);
		base.m_Sizer.Insert(GVWndBarLarge.CreateFunc, curIBar);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblExp);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(54);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.InsertHBlank(6);
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconAP);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblAP, 114, 1);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblArrowAP, 138, 1);
		base.m_Sizer.InsertFlexHBlank(221);
		base.m_Sizer.InsertVBlock(WndLbl.CreateFunc, lblUpAP, 1);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(82);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.InsertHBlank(6);
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconBP);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblBP, 114, 1);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblArrowBP, 138, 1);
		base.m_Sizer.InsertFlexHBlank(221);
		base.m_Sizer.InsertVBlock(WndLbl.CreateFunc, lblUpBP, 1);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(110);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.InsertHBlank(6);
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconCP);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblCP, 114, 1);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblArrowCP, 138, 1);
		base.m_Sizer.InsertFlexHBlank(221);
		base.m_Sizer.InsertVBlock(WndLbl.CreateFunc, lblUpCP, 1);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(151);
		base.m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, childInfo);
		base.m_Sizer.EndVertical();
		base.m_Sizer.Create(15, 15);
	}

	/// <summary>
	/// Compact organize layout: name and skill points, then the face portrait beside a column of
	/// AP, BP and CP with level, deeds and peerage. The card is the parameter's RENTAL object when
	/// the RENTAL flag is set, otherwise CARD_LIST.Find by UID. No card group is looked up because
	/// no comment is shown.
	/// </summary>
	protected void MakeOrganize()
	{
		GVCPOfficerDetail param = base.GetParam<GVCPOfficerDetail>();
		S_INFO_CARD s_INFO_CARD = null;
		if (param.IsFlagOn(E_FLAG_PARAM_OD.RENTAL))
		{
			s_INFO_CARD = param.RENTAL;
		}
		else
		{
			s_INFO_CARD = MgrGVPlayer.CARD_LIST.Find(param.UID);
		}
		if (s_INFO_CARD == null)
		{
			return;
		}
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(s_INFO_CARD.ID);
		if (s_FIX_CARD == null)
		{
			return;
		}
		S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
		if (s_FIX_OFFICER == null)
		{
			return;
		}
		InfoWndLbl lblName = new InfoWndLbl(s_FIX_OFFICER.NAME, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWnd faceInfo = new InfoWnd(88, 88, this);
		// The portrait parameter carries image, rarity and level, then lock state, skill points
		// and break count through the setters below.
		GVWPFFace gVWPFFace = new GVWPFFace(s_FIX_CARD.IMAGE_ID, s_FIX_CARD.GetRareRank(), s_INFO_CARD.LV, 0, true, false);
		gVWPFFace.SetLock(s_INFO_CARD.IS_LOCK);
		gVWPFFace.SetShipSkillPoint(s_INFO_CARD.SKILL_POINT);
		gVWPFFace.SetBreakCount(s_INFO_CARD.BREAK_COUNT);
		faceInfo.PARAM = gVWPFFace;
		int nAP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.AP);
		Color colAP = DefsCol.UI;
		// During a category event, AP is scaled by the killer-card ratio for the current event and
		// this card. AP 1000 at ratio 150 gives 1500 coloured RATIO_UP, at 80 gives 800 coloured
		// RATIO_DOWN, and exactly 100 keeps the value and the default colour.
		if (MgrGVPlayer.EVENT_LIST.IsCateEventEffect())
		{
			S_FIX_ARRAY_EVENT_KILLERCARD arrayEventKillerCard = MgrGVFix.GetArrayEventKillerCard();
			S_FIX_EVENT_KILLERCARD rAdvKillerCard = arrayEventKillerCard.FindByEventID(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
			int nAdvRatio = rAdvKillerCard.GetKillerCardRatio((ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID, s_INFO_CARD.ID);
			if (nAdvRatio != 100)
			{
				nAP = nAP * nAdvRatio / 100;
				if (nAdvRatio > 100)
				{
					colAP = DefsCol.RATIO_UP;
				}
				else
				{
					colAP = DefsCol.RATIO_DOWN;
				}
			}
		}
		IWIconSprFlex iconAP = new IWIconSprFlex(E_SYS_ICON.GEN_ADV, this);
		InfoWndLbl lblAP = new InfoWndLbl(Util.NumToFormatedString(nAP), colAP, MgrSystem.FS_W16, this);
		int nBP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.BP);
		Color colBP = DefsCol.UI;
		// BP gets the same treatment during a battle event, but its ratio record comes from
		// FindDataEventKillerCard rather than the array lookup used for AP. CP is never adjusted.
		if (MgrGVPlayer.EVENT_LIST.IsBattleEventEffect())
		{
			S_FIX_EVENT_KILLERCARD rBtlKillerCard = MgrGVFix.FindDataEventKillerCard(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
			int nBtlRatio = rBtlKillerCard.GetKillerCardRatio((ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID, s_INFO_CARD.ID);
			if (nBtlRatio != 100)
			{
				nBP = nBP * nBtlRatio / 100;
				if (nBtlRatio > 100)
				{
					colBP = DefsCol.RATIO_UP;
				}
				else
				{
					colBP = DefsCol.RATIO_DOWN;
				}
			}
		}
		IWIconSprFlex iconBP = new IWIconSprFlex(E_SYS_ICON.GEN_BTL, this);
		InfoWndLbl lblBP = new InfoWndLbl(Util.NumToFormatedString(nBP), colBP, MgrSystem.FS_W16, this);
		int nCP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.CP);
		IWIconSprFlex iconCP = new IWIconSprFlex(E_SYS_ICON.GEN_TRD, this);
		InfoWndLbl lblCP = new InfoWndLbl(Util.NumToFormatedString(nCP), DefsCol.UI, MgrSystem.FS_W16, this);
		string strLv = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, s_INFO_CARD.LV + "/");
		InfoWndLbl lblLv = new InfoWndLbl(strLv, DefsCol.UI, MgrSystem.FS_W16, this);
		string strLvMax = s_INFO_CARD.GetMaxLevel().ToString();
		Color colLvMax = (s_INFO_CARD.BREAK_COUNT != 0) ? DefsCol.UI_BLUE : DefsCol.UI;
		InfoWndLbl lblLvMax = new InfoWndLbl(strLvMax, colLvMax, MgrSystem.FS_W16, this);
		string strDeedsHead = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_007);
		InfoWndLbl lblDeedsHead = new InfoWndLbl(strDeedsHead, DefsCol.UI, MgrSystem.FS_W16, this);
		string strDeeds = s_INFO_CARD.DEEDS.ToString();
		InfoWndLbl lblDeeds = new InfoWndLbl(strDeeds, DefsCol.UI, MgrSystem.FS_W16, this);
		string strPeerageHead = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_008);
		InfoWndLbl lblPeerageHead = new InfoWndLbl(strPeerageHead, DefsCol.UI, MgrSystem.FS_W16, this);
		string strPeerage = s_INFO_CARD.GetPeerageName();
		InfoWndLbl lblPeerage = new InfoWndLbl(strPeerage, DefsCol.UI, MgrSystem.FS_W16, this);
		int x = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.SMALL_COMMISSION);
		int y = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.SMALL_COMMISSION);
		InfoWnd childInfo = new InfoWnd(0, 0, x, y, this);
		// Rental cards pass the card object itself to the skill view; owned cards pass their UID.
		if (param.IsFlagOn(E_FLAG_PARAM_OD.RENTAL))
		{
			childInfo.PARAM = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_RENTAL, s_INFO_CARD);
		}
		else
		{
			childInfo.PARAM = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_COMMISSION, s_INFO_CARD.UID);
		}
		IWIconSpr iconSkillPoint = new IWIconSprFlex(E_SYS_ICON.SHIP_SKILL, 0, 0, this);
		string strSkillPoint = s_INFO_CARD.SKILL_POINT.ToString();
		InfoWndLbl lblSkillPoint = new InfoWndLbl(strSkillPoint, DefsCol.UI, MgrSystem.FS_W16, this);
		base.m_Sizer = new WndSizer();
		// A header row first, then a horizontal row holding the face and a nested vertical column
		// of three stat rows separated by blanks of 5, then the skill window.
		base.m_Sizer.BeginVertical();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblName);
		base.m_Sizer.InsertFlexR(WndSprite.CreateFunc, iconSkillPoint, 258);
		base.m_Sizer.InsertHBlank(2);
		base.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblSkillPoint, 268);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(GVWndFFace.CreateFunc, faceInfo);
		base.m_Sizer.InsertHBlank(4);
		base.m_Sizer.BeginVertical();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconAP);
		base.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblAP, 196);
		base.m_Sizer.InsertHBlank(10);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblLv);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblLvMax);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertVBlank(5);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconBP);
		base.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblBP, 196);
		base.m_Sizer.InsertHBlank(10);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblDeedsHead);
		base.m_Sizer.InsertHBlank(10);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblDeeds);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertVBlank(5);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconCP);
		base.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblCP, 196);
		base.m_Sizer.InsertHBlank(10);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblPeerageHead);
		base.m_Sizer.InsertHBlank(10);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblPeerage);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.EndVertical();
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertVBlank(8);
		base.m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, childInfo);
		base.m_Sizer.EndVertical();
		base.m_Sizer.Create(10, 10);
	}

	/// <summary>
	/// Reward preview laid out like the scout preview. It shows header and level rows, then AP, BP
	/// and CP at the card's max level ignoring breaks. It has no rank bonus and no alert label,
	/// shows skills at level 10, and puts the comment frame at y 273.
	/// </summary>
	protected void MakeReward()
	{
		GVCPOfficerDetail param = base.GetParam<GVCPOfficerDetail>();
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(param.CHARA_ID);
		if (s_FIX_CARD == null)
		{
			return;
		}
		S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
		if (s_FIX_OFFICER == null)
		{
			return;
		}
		S_FIX_CARD_GROUP s_FIX_CARD_GROUP = MgrGVFix.FindDataCardGroup(s_FIX_CARD.GROUP_ID);
		if (s_FIX_CARD_GROUP == null)
		{
			return;
		}
		int nLv = s_FIX_CARD.GetMaxLevelIgnoreBreak();
		InfoWndLbl lblHead = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_HEAD_002), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblLv = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, nLv.ToString()), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblHeadAP = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_HEAD_002), DefsCol.UI, MgrSystem.FS_W16, this);
		int nAP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.AP, nLv, 0);
		IWIconSpr iconAP = new IWIconSpr(53, this);
		iconAP.SetRect(0, 0, 22, 22);
		InfoWndLbl lblAP = new InfoWndLbl(Util.PowVal(nAP), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblHeadBP = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_HEAD_002), DefsCol.UI, MgrSystem.FS_W16, this);
		int nBP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.BP, nLv, 0);
		IWIconSpr iconBP = new IWIconSpr(55, this);
		iconBP.SetRect(0, 0, 22, 22);
		InfoWndLbl lblBP = new InfoWndLbl(Util.PowVal(nBP), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblHeadCP = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_HEAD_002), DefsCol.UI, MgrSystem.FS_W16, this);
		int nCP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.CP, nLv, 0);
		IWIconSpr iconCP = new IWIconSpr(54, this);
		iconCP.SetRect(0, 0, 22, 22);
		InfoWndLbl lblCP = new InfoWndLbl(Util.PowVal(nCP), DefsCol.UI, MgrSystem.FS_W16, this);
		int x = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN);
		int y = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN);
		InfoWnd childInfo = new InfoWnd(0, 0, x, y, this);
		GVCPOfficerSkill gVCPOfficerSkill = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN, s_FIX_CARD.ID);
		gVCPOfficerSkill.SetSkillLv(10);
		childInfo.PARAM = gVCPOfficerSkill;
		int nCommentY = 273;
		InfoWnd infoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, 0, nCommentY, 340, 68, this, null);
		WndBase wnd = MgrWnd.CreateWindow<WndBase>(infoWnd);
		InfoWndLbl textarea = new InfoWndLbl(s_FIX_CARD_GROUP.OFFICER_COMMENT, DefsCol.UI, 6, 17, MgrSystem.FS_W16, wnd);
		GVWPTextArea gVWPTextArea = new GVWPTextArea(this.m_nTextWidth, -20);
		textarea.PARAM = gVWPTextArea;
		GVWndTextArea.CreateFunc(textarea);
		int nGapW = 49;
		int nPowW = 161;
		base.m_Sizer = new WndSizer();
		base.m_Sizer.BeginVertical();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblHead);
		base.m_Sizer.InsertFlexHBlank(nGapW);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblLv);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(26);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblHeadAP);
		base.m_Sizer.InsertFlexHBlank(nGapW);
		base.m_Sizer.InsertVBlock(WndSprite.CreateFunc, iconAP, -1);
		base.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblAP, nPowW);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(48);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblHeadBP);
		base.m_Sizer.InsertFlexHBlank(nGapW);
		base.m_Sizer.InsertVBlock(WndSprite.CreateFunc, iconBP, -1);
		base.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblBP, nPowW);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(70);
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblHeadCP);
		base.m_Sizer.InsertFlexHBlank(nGapW);
		base.m_Sizer.InsertVBlock(WndSprite.CreateFunc, iconCP, -1);
		base.m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblCP, nPowW);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(102);
		base.m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, childInfo);
		base.m_Sizer.EndVertical();
		base.m_Sizer.Create(12, 12);
	}

	/// <summary>
	/// UR scout preview laid out like the lottery preview: level 1 of the max, zero deeds, peerage
	/// 1, level-1 powers and skill level 1, with the comment frame at y 273 instead of 203.
	/// </summary>
	protected void MakeURScout()
	{
		GVCPOfficerDetail param = base.GetParam<GVCPOfficerDetail>();
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(param.CHARA_ID);
		if (s_FIX_CARD == null)
		{
			return;
		}
		S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
		if (s_FIX_OFFICER == null)
		{
			return;
		}
		S_FIX_CARD_GROUP s_FIX_CARD_GROUP = MgrGVFix.FindDataCardGroup(s_FIX_CARD.GROUP_ID);
		if (s_FIX_CARD_GROUP == null)
		{
			return;
		}
		int nLv = 1;
		int nBonusRate = 0;
		string strLv = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_001, nLv.ToString(), s_FIX_CARD.GetMaxLevelIgnoreBreak().ToString());
		InfoWndLbl lblLv = new InfoWndLbl(strLv, DefsCol.UI, MgrSystem.FS_W16, this);
		string strDeeds = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_007) + " " + 0;
		InfoWndLbl lblDeeds = new InfoWndLbl(strDeeds, DefsCol.UI, MgrSystem.FS_W16, this);
		string strPeerage = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_008) + " " + MgrGVFix.FindDataPeerage(1).NAME;
		InfoWndLbl lblPeerage = new InfoWndLbl(strPeerage, DefsCol.UI, MgrSystem.FS_W16, this);
		int nAP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.AP, nLv, 0);
		if (nBonusRate > 0)
		{
			nAP = (int)(nAP * (1f + nBonusRate / 100f));
		}
		IWIconSpr iconAP = new IWIconSpr(53, 0, 0, 22, 22, this);
		InfoWndLbl lblAP = new InfoWndLbl(Util.PowVal(nAP), DefsCol.UI, MgrSystem.FS_W16, this);
		int nBP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.BP, nLv, 0);
		if (nBonusRate > 0)
		{
			nBP = (int)(nBP * (1f + nBonusRate / 100f));
		}
		IWIconSpr iconBP = new IWIconSpr(55, 0, 0, 22, 22, this);
		InfoWndLbl lblBP = new InfoWndLbl(Util.PowVal(nBP), DefsCol.UI, MgrSystem.FS_W16, this);
		int nCP = s_FIX_CARD.GetParam(E_OFFICER_POW_KIND.CP, nLv, 0);
		if (nBonusRate > 0)
		{
			nCP = (int)(nCP * (1f + nBonusRate / 100f));
		}
		IWIconSpr iconCP = new IWIconSpr(54, 0, 0, 22, 22, this);
		InfoWndLbl lblCP = new InfoWndLbl(Util.PowVal(nCP), DefsCol.UI, MgrSystem.FS_W16, this);
		int x = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN);
		int y = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN);
		InfoWnd childInfo = new InfoWnd(0, 0, x, y, this);
		GVCPOfficerSkill gVCPOfficerSkill = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN, s_FIX_CARD.ID);
		gVCPOfficerSkill.SetSkillLv(1);
		childInfo.PARAM = gVCPOfficerSkill;
		int nCommentY = 273;
		InfoWnd infoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, 0, nCommentY, 340, 68, this, null);
		WndBase wnd = MgrWnd.CreateWindow<WndBase>(infoWnd);
		InfoWndLbl textarea = new InfoWndLbl(s_FIX_CARD_GROUP.OFFICER_COMMENT, DefsCol.UI, 6, 17, MgrSystem.FS_W16, wnd);
		GVWPTextArea gVWPTextArea = new GVWPTextArea(this.m_nTextWidth, -20);
		textarea.PARAM = gVWPTextArea;
		GVWndTextArea.CreateFunc(textarea);
		base.m_Sizer = new WndSizer();
		base.m_Sizer.BeginVertical();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblLv);
		base.m_Sizer.InsertFlexHBlank(179);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblDeeds);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.InsertHBlank(10);
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconAP);
		base.m_Sizer.InsertFlexHBlank(32);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblAP, 96, 1);
		base.m_Sizer.InsertFlexHBlank(179);
		base.m_Sizer.Insert(WndLbl.CreateFunc, lblPeerage);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.InsertHBlank(10);
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconBP);
		base.m_Sizer.InsertFlexHBlank(32);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblBP, 96, 1);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.BeginHorizontal();
		base.m_Sizer.InsertHBlank(10);
		base.m_Sizer.Insert(WndSprite.CreateFunc, iconCP);
		base.m_Sizer.InsertFlexHBlank(32);
		base.m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, lblCP, 96, 1);
		base.m_Sizer.EndHorizontal();
		base.m_Sizer.InsertFlexVBlank(108);
		base.m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, childInfo);
		base.m_Sizer.EndVertical();
		base.m_Sizer.Create(12, 8);
	}

	/// <summary>
	/// Formats the animated level over the card's max level, so m_nNowLV 12 with max 50 gives
	/// "12/50". Returns an empty string when the owned card or its master card is not found.
	/// </summary>
	protected string GetLvString()
	{
		GVCPOfficerDetail param = base.GetParam<GVCPOfficerDetail>();
		S_INFO_CARD s_INFO_CARD = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
		if (s_INFO_CARD == null)
		{
			return string.Empty;
		}
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(s_INFO_CARD.ID);
		if (s_FIX_CARD == null)
		{
			return string.Empty;
		}
		return $"{this.m_nNowLV}/{s_INFO_CARD.GetMaxLevel()}";
	}

	/// <summary>
	/// Performs one animation step. It re-resolves the card and finds the bar and labels by ID on
	/// every call, then stops, pauses or advances EXP. When EXP crosses the bar's maximum it raises
	/// the level, refreshes the labels and loads the next level's EXP range.
	/// </summary>
	protected void UpdateBring()
	{
		GVCPOfficerDetail param = base.GetParam<GVCPOfficerDetail>();
		S_INFO_CARD s_INFO_CARD = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
		if (s_INFO_CARD == null)
		{
			return;
		}
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(s_INFO_CARD.ID);
		if (s_FIX_CARD == null)
		{
			return;
		}
		GVWndBarLarge gVWndBarLarge = MgrWnd.Find(this.ID_WND_BAR) as GVWndBarLarge;
		WndLbl lblExp = MgrWnd.Find(this.ID_LBL_EXP) as WndLbl;
		WndLbl lblLv = MgrWnd.Find(this.ID_LBL_LV) as WndLbl;
		WndLbl lblLvMax = MgrWnd.Find(this.ID_LBL_LV_MAX) as WndLbl;
		// If a window is not found, the step ends without a state change, so Update tries again on
		// the next frame.
		if (gVWndBarLarge == null || lblExp == null || lblLv == null || lblLvMax == null)
		{
			return;
		}
		WndLbl lblUpAP = MgrWnd.Find(this.ID_LBL_UPAP) as WndLbl;
		WndLbl lblUpBP = MgrWnd.Find(this.ID_LBL_UPBP) as WndLbl;
		WndLbl lblUpCP = MgrWnd.Find(this.ID_LBL_UPCP) as WndLbl;
		if (lblUpAP == null || lblUpBP == null || lblUpCP == null)
		{
			return;
		}
		// The animation ends only when both targets are met: level at least AFTER_LV and EXP at
		// least AFTER_EXP.
		if (this.m_nNowLV >= param.AFTER_LV && this.m_nNowEXP >= param.AFTER_EXP)
		{
			this.m_eState = GVChildOfficerStats.E_STATE.BRING_STOP;
			return;
		}
		// Pauses once at the premium midpoint, and only when PREMIUM_MIDDLE_EXP is set. The
		// fPauseSecond == 0 test limits this to the first arrival, since after the hold
		// fPauseSecond is at least 1.
		if (param.PREMIUM_MIDDLE_EXP != 0 && this.m_nNowLV >= param.PREMIUM_MIDDLE_LV && this.m_nNowEXP >= param.PREMIUM_MIDDLE_EXP && this.fPauseSecond == 0f)
		{
			this.m_eState = GVChildOfficerStats.E_STATE.PAUSE;
			return;
		}
		// The step is one twentieth of the level's EXP span, at least 1: a span of 1000 gives 50
		// per step and a span of 15 gives 1. The cap at AFTER_EXP makes the last step land exactly
		// on the target.
		this.m_nNowEXP += Mathf.Max(1, (this.m_nMaxEXP - this.m_nMinEXP) / 20);
		this.m_nNowEXP = Mathf.Min(this.m_nNowEXP, param.AFTER_EXP);
		int nExpRate = 100 * (this.m_nNowEXP - this.m_nMinEXP) / (this.m_nMaxEXP - this.m_nMinEXP);
		// Clamped so the label stays within 0..100 even when EXP sits outside the level's bounds.
		nExpRate = Mathf.Clamp(nExpRate, 0, 100);
		string strExpRate = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_RARITYBASE, nExpRate.ToString());
		lblExp.SetText(strExpRate);
		// Reaching the bar's current MAX counts as a level up. EXP keeps its running total and is
		// compared against the next level's absolute range.
		if (this.m_nNowEXP >= gVWndBarLarge.MAX)
		{
			this.m_nNowLV++;
			// The level-up icon is created on the first level up only; later level ups find it
			// already present.
			if (MgrWnd.Find(this.ID_ICON_LEVELUP) == null)
			{
				int x = 230;
				int y = 6;
				int width = 115;
				int height = 32;
				IWIconSpr iconLevelUp = new IWIconSpr(this.ID_ICON_LEVELUP, 61, x, y, width, height, this);
				WndBase wndBase = MgrWnd.CreateSpr(iconLevelUp);
				wndBase.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f, 1.2f));
			}
			// Widths read before and after SetText move the max label so it stays right after the
			// current level. A label growing from 40 to 48 moves it 8 to the right.
			int nOldLvWidth = lblLv.INIT_INFO.WIDTH;
			Vector3 topLeftLocal = lblLvMax.GetTopLeftLocal();
			// Reaching the card's max level ends the animation even if AFTER_LV or AFTER_EXP is
			// higher. The bar is filled and the card's current powers are shown.
			if (this.m_nNowLV >= s_INFO_CARD.GetMaxLevel())
			{
				this.m_eState = GVChildOfficerStats.E_STATE.BRING_STOP;
				lblLv.SetText(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, this.m_nNowLV + "/"));
				lblLvMax.SetPos(new Vector2(topLeftLocal.x - nOldLvWidth + lblLv.INIT_INFO.WIDTH, topLeftLocal.y));
				gVWndBarLarge.SetValue(gVWndBarLarge.MAX);
				// GetPower without a level argument, clamped to 0..65535 as in the builder.
				int nLastAP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.AP);
				nLastAP = (ushort)Mathf.Clamp(nLastAP, 0, 65535);
				int nLastBP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.BP);
				nLastBP = (ushort)Mathf.Clamp(nLastBP, 0, 65535);
				int nLastCP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.CP);
				nLastCP = (ushort)Mathf.Clamp(nLastCP, 0, 65535);
				string strLastAP = Util.PowVal(nLastAP);
				string strLastBP = Util.PowVal(nLastBP);
				string strLastCP = Util.PowVal(nLastCP);
				lblUpAP.SetText(strLastAP);
				lblUpBP.SetText(strLastBP);
				lblUpCP.SetText(strLastCP);
				return;
			}
			lblLv.SetText(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, this.m_nNowLV + "/"));
			lblLvMax.SetPos(new Vector2(topLeftLocal.x - nOldLvWidth + lblLv.INIT_INFO.WIDTH, topLeftLocal.y));
			// The new level's range goes into both the bar and the fields, so the next step's size
			// and percentage use the new span.
			Vector2 minMaxEXP = MgrGVFix.GetArrayLvUpTable().GetMinMaxEXP(this.m_nNowLV);
			gVWndBarLarge.SetMinMaxValue((int)minMaxEXP.x, (int)minMaxEXP.y);
			this.m_nMinEXP = (int)minMaxEXP.x;
			this.m_nMaxEXP = (int)minMaxEXP.y;
			// After-values use GetPower, the card's current power, while the before column was
			// built with GetPowerByLevel at the starting level.
			int nAP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.AP);
			nAP = (ushort)Mathf.Clamp(nAP, 0, 65535);
			int nBP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.BP);
			nBP = (ushort)Mathf.Clamp(nBP, 0, 65535);
			int nCP = s_INFO_CARD.GetPower(E_OFFICER_POW_KIND.CP);
			nCP = (ushort)Mathf.Clamp(nCP, 0, 65535);
			string strAP = Util.PowVal(nAP);
			string strBP = Util.PowVal(nBP);
			string strCP = Util.PowVal(nCP);
			lblUpAP.SetText(strAP);
			lblUpBP.SetText(strBP);
			lblUpCP.SetText(strCP);
		}
		// Reached on every step that does not stop, pause or hit the max level, including a level
		// up, which has loaded the new bounds just before.
		gVWndBarLarge.SetValue(this.m_nNowEXP);
	}
}

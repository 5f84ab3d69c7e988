/*
 * Builds one selectable lottery panel that shows either an officer scout or a parts lottery,
 * chosen by the TYPE of its GVSPItemLottery parameter. MakeLayerChild sends a SCOUT panel to
 * MakeContentsScout and a LOT panel to MakeContentsPartsLot. Each looks up the single and multi
 * lottery records from the parameter's group ID, builds the draw buttons, banner, explanation,
 * sale text and preview, then hands off to a rule-button builder for its category. Scout panels
 * also start a five-second repeating refresh through RefreshRecommnedCard, which cycles pick-up
 * officers unless m_bRotate is set. Button handlers post EXEC commands carrying a lottery ID, or
 * send probability requests whose protocol callbacks open modal chance tables; m_nTargetScoutID,
 * m_nTargetLotID and m_nLastRecommend carry state between these steps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GVSelItemLottery : SelItemBase
{
	/// <summary>
	/// Font sizes taken from MgrSystem. FS_HINT is used for the hint, privilege-price and scout
	/// sale labels, and FS_NAME for the officer name.
	/// </summary>
	private int FS_HINT = MgrSystem.FS_W12;

	private int FS_NAME = MgrSystem.FS_W16;

	/// <summary>
	/// Each window ID here is drawn from MgrWnd.GetNewWindowID when the instance is constructed, so
	/// every panel owns its own set. Pieces are rebuilt by calling FindDestroy on an ID and then
	/// creating a new window under that same ID.
	/// </summary>
	private int ID_WND_CARD = MgrWnd.GetNewWindowID();

	private int ID_SPR_PICKUP = MgrWnd.GetNewWindowID();

	private int ID_BTN_SCOUT_SP_TABLE_S = MgrWnd.GetNewWindowID();

	private int ID_BTN_SCOUT_SP_TABLE_M = MgrWnd.GetNewWindowID();

	private int ID_BTN_SCOUT_SP_TABLE_S_PRIVILEGE = MgrWnd.GetNewWindowID();

	private int ID_BTN_SCOUT_SP_RULE = MgrWnd.GetNewWindowID();

	private int ID_BTN_SCOUT_TICKET_RULE = MgrWnd.GetNewWindowID();

	private int ID_BTN_SCOUT_EVENT_SP = MgrWnd.GetNewWindowID();

	private int ID_BTN_EXEC_SINGLE = MgrWnd.GetNewWindowID();

	private int ID_BTN_EXEC_MULTI = MgrWnd.GetNewWindowID();

	private int ID_CHILD_PROB_TABLE = MgrWnd.GetNewWindowID();

	private int ID_CHILD_LOT_PROB_TABLE = MgrWnd.GetNewWindowID();

	private int ID_WND_SHIP_DETAIL = MgrWnd.GetNewWindowID();

	private int ID_BTN_PARTS_1 = MgrWnd.GetNewWindowID();

	private int ID_BTN_PARTS_SP = MgrWnd.GetNewWindowID();

	private int ID_BTN_PARTS_SP_RULE = MgrWnd.GetNewWindowID();

	private int ID_BTN_PARTS_TICKET_RULE = MgrWnd.GetNewWindowID();

	private int ID_FEVER_GAUGE = MgrWnd.GetNewWindowID();

	private int ID_SPR_MAX = MgrWnd.GetNewWindowID();

	private int ID_TXT_MAX = MgrWnd.GetNewWindowID();

	private int ID_BTN_CHARGE_SCOUT_DETAIL = MgrWnd.GetNewWindowID();

	private int ID_WND_CHARGE_SCOUT_DETAIL = MgrWnd.GetNewWindowID();

	private int ID_BTN_CARD_SWITCH = MgrWnd.GetNewWindowID();

	private int ID_TXT_CARD_NAME = MgrWnd.GetNewWindowID();

	private int ID_WND_CARD_STATUS = MgrWnd.GetNewWindowID();

	private int ID_TXT_SCOUT_EXPLAIN = MgrWnd.GetNewWindowID();

	private int ID_TXT_SALE = MgrWnd.GetNewWindowID();

	private int ID_TXT_RATIO = MgrWnd.GetNewWindowID();

	private int ID_TXT_RATIO2 = MgrWnd.GetNewWindowID();

	private int ID_TXT_PROB_INFO = MgrWnd.GetNewWindowID();

	private int ID_BTN_PAYMENT_INFO = MgrWnd.GetNewWindowID();

	/// <summary>
	/// PARTS_ROW times PARTS_COL gives PARTS_NUM. The sample loops use the literal 9 and divide or
	/// take modulo by 3 instead of reading these, so a different grid needs those loops changed
	/// too.
	/// </summary>
	private const int PARTS_ROW = 3;

	private const int PARTS_COL = 3;

	private const int PARTS_NUM = 9;

	/// <summary>
	/// Size of the charge-scout gauge. MakeContentsScout passes the same 220 and 52 as literals.
	/// </summary>
	private const int GAUGE_W = 220;

	private const int GAUGE_H = 52;

	/// <summary>
	/// Layout positions in panel pixels. The builders below pass identical literals rather than
	/// reading these constants, so moving an element means editing the call site as well.
	/// </summary>
	private const int BANNER_X = 4;

	private const int BANNER_Y = 0;

	private const int CARD_X = 4;

	private const int CARD_Y = 134;

	private const int HINT_SCOUT_X = 696;

	private const int HINT_SCOUT_Y = 86;

	private const int HINT_LOT_X = 696;

	private const int HINT_LOT_Y = 232;

	private const int GAUGE_X = 582;

	private const int GAUGE_Y = 10;

	private const int SPR_MAX_X = 632;

	private const int SPR_MAX_Y = 4;

	/// <summary>
	/// Offset of the text under the gauge, relative to the gauge window. MakeContentsScout passes 0
	/// and 30 directly.
	/// </summary>
	private const int GAUGE_TXT_ADJ_X = 0;

	private const int GAUGE_TXT_ADJ_Y = 30;

	private const int EXPLAIN_X = 277;

	private const int EXPLAIN_Y = 25;

	private const int SALE_X = 689;

	private const int SALE_Y = 111;

	private const int OFFICER_STATS_X = 277;

	private const int OFFICER_STATS_Y = 134;

	private const int OFFICER_NAME_X = 4;

	private const int OFFICER_NAME_Y = 106;

	private const int SHIP_NAME_X = 4;

	private const int SHIP_NAME_Y = 400;

	private const int SHIP_DETAILL_X = 4;

	private const int SHIP_DETAILL_Y = 108;

	private const int PARTS_CUBE_X = 390;

	private const int PARTS_CUBE_Y = 131;

	private const int BTN_EXEC_SINGLE_X = 583;

	private const int BTN_EXEC_SINGLE_Y = 131;

	private const int BTN_EXEC_MULTI_X = 583;

	private const int BTN_EXEC_MULTI_Y = 211;

	/// <summary>
	/// The rule and table buttons form one column at x 532, stepping 48 pixels from 324 down to
	/// 516, and each is 299 by 41. The builders repeat these values as literals.
	/// </summary>
	private const int BTN_RULE_X = 532;

	private const int BTN_RULE_1_Y = 324;

	private const int BTN_RULE_2_Y = 372;

	private const int BTN_RULE_3_Y = 420;

	private const int BTN_RULE_4_Y = 468;

	private const int BTN_RULE_5_Y = 516;

	private const int BTN_RULE_W = 299;

	private const int BTN_RULE_H = 41;

	/// <summary>
	/// Window IDs for the nine preview slots. They stay zero until MakeLayerChild allocates them
	/// for a LOT panel, and that must happen before MakeLotterySample or MakeLotterySampleBlueprint
	/// destroys and reuses them.
	/// </summary>
	private int[] ID_SLOT_DISP = new int[9];

	/// <summary>
	/// Card ID shown in the scout preview. Once it is nonzero, MakeContentsScout reuses it on every
	/// pass, so a non-pick-up scout keeps its first random card. Pick-up scouts overwrite it with
	/// the next recommended officer on each pass.
	/// </summary>
	private int m_nLastRecommend;

	/// <summary>
	/// FUNC_WND_CARD sets this to true on card command 24 and to false on 23. While it is true,
	/// RefreshRecommnedCard does nothing and MakeLayerChild skips building the scout contents.
	/// </summary>
	private bool m_bRotate;

	/// <summary>
	/// ID of the group's single scout record, set in MakeContentsScout. GetRecommendedCard, the
	/// charge-gauge texts and the charge-scout rule window look the lottery up through it.
	/// </summary>
	private int m_nTargetScoutID;

	/// <summary>
	/// Cursor into the pick-up officer list. GetRecommendedCard keeps it in 0..count-1 and advances
	/// it by one per call.
	/// </summary>
	private int m_nRecommendedArrayIndex;

	/// <summary>
	/// Records which parts table button was pressed last. CB_LOT_PROB_S passes it as an int to
	/// GVCPPartsLotTable, because both buttons send the same request.
	/// </summary>
	private GVSelItemLottery.E_LOT_PART_MODE m_nLotPartMode = GVSelItemLottery.E_LOT_PART_MODE.NORMAL;

	/// <summary>
	/// Set only in MakeContentsPartsLot, so on a scout panel it keeps its default 0.
	/// FUNC_BTN_SCOUT_SP_RULE checks it for a blueprint lot.
	/// </summary>
	private int m_nTargetLotID;

	public GVSelItemLottery()
	{
	}

	/// <summary>
	/// Unity lifecycle entry points. Both only forward to SelItemBase.
	/// </summary>
	private void Start()
	{
		base.Start();
	}

	private void Update()
	{
		base.Update();
	}

	/// <summary>
	/// Fixed panel width. CalcHeight gives the matching height, and the layout literals in this
	/// class are placed within 825 by 555.
	/// </summary>
	public static int CalcWidth()
	{
		return 825;
	}

	public static int CalcHeight()
	{
		return 555;
	}

	/// <summary>
	/// These return the IDs under which CB_SCOUT_PROB_S and CB_LOT_PROB_S create their modal chance
	/// tables, so other code can find those windows.
	/// </summary>
	public int ScoutChanceWndID()
	{
		return this.ID_CHILD_PROB_TABLE;
	}

	public int PartsChanceWndID()
	{
		return this.ID_CHILD_LOT_PROB_TABLE;
	}

	/// <summary>
	/// Registers handlers for the rule, table and event buttons before the MakeRuleButton* methods
	/// create those windows. The parts SP rule button shares FUNC_BTN_SCOUT_SP_RULE, which reads
	/// the E_KIND that each rule button stores with SetParam. The draw buttons and the card window
	/// are registered later, and the draw buttons only when a draw is allowed.
	/// </summary>
	protected override void MakeContents()
	{
		base.RegCommand(this.ID_BTN_PARTS_1, new WndBase.CmdTable(this.FUNC_PARTS_GACHA_TABLE));
		base.RegCommand(this.ID_BTN_PARTS_SP, new WndBase.CmdTable(this.FUNC_PARTS_GACHA_TABLE_SP));
		base.RegCommand(this.ID_BTN_SCOUT_SP_TABLE_S, new WndBase.CmdTable(this.FUNC_SCOUT_SP_TABLE_SINGLE));
		base.RegCommand(this.ID_BTN_SCOUT_SP_TABLE_M, new WndBase.CmdTable(this.FUNC_SCOUT_SP_TABLE_MULTI));
		base.RegCommand(this.ID_BTN_SCOUT_SP_TABLE_S_PRIVILEGE, new WndBase.CmdTable(this.FUNC_SCOUT_SP_TABLE_SINGLE_PRIVILEGE));
		base.RegCommand(this.ID_BTN_SCOUT_SP_RULE, new WndBase.CmdTable(this.FUNC_BTN_SCOUT_SP_RULE));
		base.RegCommand(this.ID_BTN_SCOUT_TICKET_RULE, new WndBase.CmdTable(this.FUNC_BTN_SCOUT_TICKET_RULE));
		base.RegCommand(this.ID_BTN_SCOUT_EVENT_SP, new WndBase.CmdTable(this.FUNC_BTN_SCOUT_EVENT_SP));
		base.RegCommand(this.ID_BTN_PARTS_SP_RULE, new WndBase.CmdTable(this.FUNC_BTN_SCOUT_SP_RULE));
		base.RegCommand(this.ID_BTN_PARTS_TICKET_RULE, new WndBase.CmdTable(this.FUNC_BTN_PARTS_TICKET_RULE));
	}

	/// <summary>
	/// Builds or refreshes the scout view. With bRefresh false it creates everything. With true it
	/// skips the draw buttons, hints, banner and explanation, and rebuilds the name, sale label,
	/// status block and, for pick-up scouts, the card and pick-up sprite. A missing group, single
	/// record, card or officer ends the build early and leaves whatever was already made.
	/// </summary>
	protected void MakeContentsScout(bool bRefresh = false)
	{
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		S_FIX_SCOUT_MANAGE_GROUP s_FIX_SCOUT_MANAGE_GROUP = MgrGVFix.FindDataScoutManageGroup(param.GROUP_ID);
		if (s_FIX_SCOUT_MANAGE_GROUP == null)
		{
			return;
		}
		// Collects the group IDs of active charge-scout campaigns. It takes the first TARGET_ARRAY
		// entry of each campaign and skips values of zero or less.
		List<S_INFO_CAMPAIGN> activeChargeScoutList = MgrGVPlayer.CAMPAIGN_LIST.GetActiveChargeScoutList();
		List<int> chargeGroupIDList = new List<int>();
		foreach (S_INFO_CAMPAIGN rCampaign in activeChargeScoutList)
		{
			int nGroupID = rCampaign.TARGET_ARRAY[0];
			if (nGroupID > 0)
			{
				chargeGroupIDList.Add(nGroupID);
			}
		}
		S_FIX_SCOUT_MANAGE s_FIX_SCOUT_MANAGE = MgrGVFix.FindDataScoutManage(s_FIX_SCOUT_MANAGE_GROUP.SINGLE);
		bool bHasGauge = false;
		if (s_FIX_SCOUT_MANAGE != null)
		{
			this.m_nTargetScoutID = s_FIX_SCOUT_MANAGE.ID;
			// A gauge is built only when this panel's group ID appears among the charge groups.
			// Each matching entry in the list runs the block once.
			using (List<int>.Enumerator groupEnumerator = chargeGroupIDList.GetEnumerator())
			{
				while (groupEnumerator.MoveNext())
				{
					int nChargeGroupID = groupEnumerator.Current;
					if (nChargeGroupID == param.GROUP_ID)
					{
						bHasGauge = true;
						int point = MgrGVPlayer.CHARGE_SCOUT.GetPoint(nChargeGroupID);
						// The bar is created with a range of 0 to 1000 at GAUGE_X/Y, and the label
						// below it is parented to this gauge window.
						InfoWndBar gaugeInfo = new InfoWndBar(this.ID_FEVER_GAUGE, 582, 10, 220, 52, 0, 0, 1000, this);
						WndBase gaugeWnd = GVWndBarChargeScout.CreateFunc(gaugeInfo);
						GVWndBarChargeScout gVWndBarChargeScout = MgrWnd.Find(this.ID_FEVER_GAUGE) as GVWndBarChargeScout;
						if (gVWndBarChargeScout != null)
						{
							// The shown value is clamped to 0..1000. A total of 1200 points fills
							// the bar and then takes the max branch below.
							gVWndBarChargeScout.SetValue(Mathf.Clamp(point, 0, 1000));
						}
						// At 1000 points or more, a blinking CHARGE_MAX sprite is drawn 10 above
						// the gauge in Z. A notice with the scout's max-rarity text goes 30 pixels
						// below the gauge.
						if (point >= 1000)
						{
							E_SYS_TEXTCG pCGID = E_SYS_TEXTCG.CHARGE_MAX;
							IWTextCGSpr maxSprInfo = new IWTextCGSpr(this.ID_SPR_MAX, (int)pCGID, 632, 4, this);
							WndBase maxSprWnd = MgrWnd.CreateSpr(maxSprInfo);
							if (maxSprWnd != null)
							{
								maxSprWnd.SetZ(gVWndBarChargeScout.GetZ() + 10);
								maxSprWnd.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 2f, null, 0f);
							}
							int size = MgrSystem.FS_W12;
							// The notice stays an empty string when the target record or the
							// special-scout array is missing, and an empty label is still created.
							string noticeMes = string.Empty;
							S_FIX_SCOUT_MANAGE rTargetManage = MgrGVFix.FindDataScoutManage(this.m_nTargetScoutID);
							if (rTargetManage != null)
							{
								S_FIX_ARRAY_SCOUT_SPECIAL arrayScoutSpecial = MgrGVFix.GetArrayScoutSpecial();
								if (arrayScoutSpecial != null)
								{
									noticeMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CHARGESCOUT_CHARGE_MAX_NOTICE, new object[]
									{
										arrayScoutSpecial.GetMaxRarityStr(rTargetManage.OPTION_KIND, rTargetManage.OPTION_ID)
									});
								}
							}
							WndLbl.CreateFunc(new InfoWndLblC(this.ID_TXT_MAX, noticeMes, DefsCol.UI_BLUE, 0, 30, size, gaugeWnd));
						}
						else
						{
							// Below the cap, the label shows the points still needed. For example,
							// 640 points gives 1000 - 640 = 360. Here size holds that remainder,
							// not a font size.
							int nRemain = 1000 - point;
							int size = Mathf.Clamp(nRemain, 0, 1000);
							int nFontSize = MgrSystem.FS_W12;
							string mes = string.Empty;
							S_FIX_SCOUT_MANAGE rTargetManage = MgrGVFix.FindDataScoutManage(this.m_nTargetScoutID);
							if (rTargetManage != null)
							{
								S_FIX_ARRAY_SCOUT_SPECIAL arrayScoutSpecial = MgrGVFix.GetArrayScoutSpecial();
								if (arrayScoutSpecial != null)
								{
									mes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CHARGESCOUT_CHARGE_MAX_SHORT, new object[]
									{
										arrayScoutSpecial.GetMaxRarityStr(rTargetManage.OPTION_KIND, rTargetManage.OPTION_ID),
										size.ToString()
									});
								}
							}
							WndLbl.CreateFunc(new InfoWndLblC(this.ID_TXT_MAX, mes, DefsCol.UI_BLUE, 0, 30, nFontSize, gaugeWnd));
						}
					}
				}
			}
			// Draw buttons, hints and the privilege price are built only on the first pass.
			// FindDestroy first removes any earlier button under the same ID.
			if (!bRefresh)
			{
				MgrWnd.FindDestroy(this.ID_BTN_EXEC_SINGLE);
				InfoWnd singleBtnInfo = new InfoWnd(this.ID_BTN_EXEC_SINGLE, 583, 131, 0, 0, this);
				GVCPGachaBtn singleBtnParam = new GVCPGachaBtn((GVCPChildLot.E_TYPE)param.TYPE, s_FIX_SCOUT_MANAGE.ID);
				singleBtnInfo.PARAM = singleBtnParam;
				GVChildGachaButton singleBtn = GVChildGachaButton.CreateFunc(singleBtnInfo);
				// During the lottery tutorial an arrow points at the single draw button. The multi
				// button and the SP rule buttons are left out in that mode.
				if (TBL_TUTORIAL.IsLotteryTutorial())
				{
					TBL_TUTORIAL.SetArrow(singleBtn, true, 30);
				}
				bool bCanDraw = true;
				string hintMes = string.Empty;
				// CheckGachaButtonStatus reports through its ref arguments whether a draw is
				// allowed, along with an optional hint. The click handler is registered only when
				// a draw is allowed; otherwise the button is shown disabled and has no command.
				GVWndLot.CheckGachaButtonStatus((E_LOTTERY_CATEGORY)s_FIX_SCOUT_MANAGE.CATEGORY, s_FIX_SCOUT_MANAGE.ID, ref bCanDraw, ref hintMes, 0);
				if (bCanDraw)
				{
					base.RegCommand(this.ID_BTN_EXEC_SINGLE, new WndBase.CmdTable(this.FUNC_BTN_EXEC_SINGLE));
				}
				else
				{
					singleBtn.SetEnable(false, true);
				}
				// The hint goes at HINT_SCOUT 696,86 under a freshly allocated ID, in a text area
				// whose first argument is 15.
				if (hintMes != string.Empty)
				{
					int nHintY = 86;
					GVWPTextArea hintAreaParam = new GVWPTextArea(15, 0, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
					InfoWnd hintInfo = new InfoWndLbl(MgrWnd.GetNewWindowID(), hintMes, DefsCol.UI, 696, nHintY, this.FS_HINT, this);
					hintInfo.PARAM = hintAreaParam;
					GVWndTextArea.CreateFunc(hintInfo);
				}
				// For records whose OPTION_KIND is 8, a price line from PAYMENT is placed 155
				// pixels below the hint, at y 241. It appears only when the scout is a privilege
				// scout and its price is above zero.
				if (s_FIX_SCOUT_MANAGE.OPTION_KIND == 8)
				{
					int nPrivilegePrice = 0;
					if (MgrGVPlayer.PAYMENT.IsPrivilegeScout(s_FIX_SCOUT_MANAGE.ID))
					{
						nPrivilegePrice = MgrGVPlayer.PAYMENT.GetPrivilegeScoutPrice(s_FIX_SCOUT_MANAGE.ID);
					}
					if (nPrivilegePrice > 0)
					{
						int nPriceY = 86 + 155;
						GVWPTextArea priceAreaParam = new GVWPTextArea(15, 0, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
						string priceMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URBOXSCOUT_2, new object[]
						{
							nPrivilegePrice
						});
						InfoWnd priceInfo = new InfoWndLbl(MgrWnd.GetNewWindowID(), priceMes, DefsCol.UI, 696, nPriceY, this.FS_HINT, this);
						priceInfo.PARAM = priceAreaParam;
						GVWndTextArea.CreateFunc(priceInfo);
					}
				}
			}
		}
		// The multi record is looked up only when the parameter asks for it. Otherwise it stays
		// null, and the multi button and multi table button are skipped.
		S_FIX_SCOUT_MANAGE rMultiManage = null;
		if (param.NEED_MULTI)
		{
			rMultiManage = MgrGVFix.FindDataScoutManage(s_FIX_SCOUT_MANAGE_GROUP.MULTI);
		}
		if (!bRefresh && rMultiManage != null)
		{
			// Outside the tutorial, the multi button is created when a multi draw is allowed or
			// the category is not 3. Its enabled state follows bCanDrawMulti, and its command is
			// registered even when it is disabled. In category 3, a disallowed multi draw gets no
			// button at all.
			if (!TBL_TUTORIAL.IsLotteryTutorial())
			{
				bool bCanDrawMulti = true;
				string multiHintMes = string.Empty;
				GVWndLot.CheckGachaButtonStatus((E_LOTTERY_CATEGORY)rMultiManage.CATEGORY, rMultiManage.ID, ref bCanDrawMulti, ref multiHintMes, 0);
				if (bCanDrawMulti || rMultiManage.CATEGORY != 3)
				{
					MgrWnd.FindDestroy(this.ID_BTN_EXEC_MULTI);
					InfoWnd multiBtnInfo = new InfoWnd(this.ID_BTN_EXEC_MULTI, 583, 211, 0, 0, this);
					GVCPGachaBtn multiBtnParam = new GVCPGachaBtn((GVCPChildLot.E_TYPE)param.TYPE, rMultiManage.ID);
					multiBtnInfo.PARAM = multiBtnParam;
					GVChildGachaButton multiBtn = GVChildGachaButton.CreateFunc(multiBtnInfo);
					multiBtn.SetEnable(bCanDrawMulti, true);
					base.RegCommand(this.ID_BTN_EXEC_MULTI, new WndBase.CmdTable(this.FUNC_BTN_EXEC_MULTI));
				}
			}
		}
		// Everything below needs the single record, so a missing one ends the build after the
		// multi-button step.
		if (s_FIX_SCOUT_MANAGE == null)
		{
			return;
		}
		// The default preview is a random card ID from the record. The stored m_nLastRecommend
		// takes precedence over it when it is nonzero.
		int nCardID = s_FIX_SCOUT_MANAGE.GetRandID();
		bool bPickUp = false;
		if (MgrGVPlayer.CAMPAIGN_LIST.IsPickUpScout(s_FIX_SCOUT_MANAGE.ID))
		{
			// For pick-up offers, each refresh moves to the next recommended officer. bPickUp then
			// makes the card window rebuild and spin below.
			nCardID = this.GetRecommendedCard();
			this.m_nLastRecommend = nCardID;
			bPickUp = true;
		}
		// A shown card is reused on later passes. If the first pass picks card 5012, every
		// non-pick-up refresh keeps 5012. An empty pick-up list makes GetRecommendedCard return 0,
		// which clears the stored value and leaves 0 as the card ID passed to FindDataCard.
		nCardID = ((this.m_nLastRecommend == 0) ? nCardID : this.m_nLastRecommend);
		this.m_nLastRecommend = nCardID;
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(nCardID);
		if (s_FIX_CARD == null)
		{
			return;
		}
		S_FIX_OFFICER s_FIX_OFFICER = MgrGVFix.FindDataOfficer(s_FIX_CARD.OFFICER_ID);
		if (s_FIX_OFFICER == null)
		{
			return;
		}
		// Banner and explanation are created only on the first pass, with the banner at BANNER_X/Y
		// 4,0 and the text at EXPLAIN_X/Y 277,25.
		if (!bRefresh)
		{
			IWScout bannerInfo = new IWScout(s_FIX_SCOUT_MANAGE.BANNER_CGID, 4, 0, this);
			MgrWnd.CreateSpr(bannerInfo);
			MgrWnd.FindDestroy(this.ID_TXT_SCOUT_EXPLAIN);
			string explainMes = Util.ReplaceMsg(s_FIX_SCOUT_MANAGE.EXP);
			// Paid category-3 scouts fill the template's placeholders with the price and
			// GetNum(true); every other case passes only the end date. The template comes from
			// data, so its placeholders must match these arguments or string.Format throws.
			if (s_FIX_SCOUT_MANAGE.CATEGORY == 3 && !s_FIX_SCOUT_MANAGE.IsFree())
			{
				explainMes = string.Format(explainMes, s_FIX_SCOUT_MANAGE.GetPrice(), s_FIX_SCOUT_MANAGE.GetNum(true));
			}
			else
			{
				explainMes = string.Format(explainMes, param.GetEndDate());
			}
			GVWPTextArea explainAreaParam = new GVWPTextArea(16, MgrWnd.E_INNER_PIVOT.LEFT);
			GVWndTextArea.CreateFunc(new InfoWndLbl(this.ID_TXT_SCOUT_EXPLAIN, explainMes, DefsCol.UI, 277, 25, MgrSystem.FS_W14, this)
			{
				PARAM = explainAreaParam
			});
		}
		// The name label is rebuilt on every pass because the preview card can change between
		// refreshes.
		MgrWnd.FindDestroy(this.ID_TXT_CARD_NAME);
		InfoWndLbl nameInfo = new InfoWndLbl(this.ID_TXT_CARD_NAME, s_FIX_OFFICER.NAME_FULL, DefsCol.UI, 4, 106, this.FS_NAME, this);
		MgrWnd.CreateLbl(nameInfo);
		// The sale text first uses VARIOUS_NUM and SALE_PRICE. A discount sale replaces it with a
		// message built only from GetPrice.
		if (s_FIX_SCOUT_MANAGE.IsSale())
		{
			int variousNum = s_FIX_SCOUT_MANAGE.VARIOUS_NUM;
			int nSalePrice = s_FIX_SCOUT_MANAGE.SALE_PRICE;
			string saleMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_DISPENCER_DISCOUNTMSG_1, new object[]
			{
				variousNum,
				nSalePrice
			});
			if (s_FIX_SCOUT_MANAGE.IsDiscountSale())
			{
				nSalePrice = s_FIX_SCOUT_MANAGE.GetPrice();
				saleMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_DISPENCER_DISCOUNTMSG_2, new object[]
				{
					nSalePrice
				});
			}
			MgrWnd.FindDestroy(this.ID_TXT_SALE);
			InfoWndLbl saleInfo = new InfoWndLbl(this.ID_TXT_SALE, saleMes, DefsCol.UI_BLUE, 689, 111, this.FS_HINT, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
			MgrWnd.CreateLbl(saleInfo);
		}
		// On a pick-up refresh the card window is destroyed, so the lookup below misses and a
		// window for the new card is made. On any other pass an existing card window is kept as it
		// is.
		if (bRefresh && bPickUp)
		{
			MgrWnd.FindDestroy(this.ID_WND_CARD);
		}
		WndBase cardWnd = MgrWnd.Find<GVWndOfficer>(this.ID_WND_CARD);
		if (cardWnd == null)
		{
			// The card goes at CARD_X/Y 4,134 with size 260 by 345. An officer that the event list
			// names as a designated killer officer gets the event SP flag.
			InfoWnd cardInfo = new InfoWnd(this.ID_WND_CARD, 4, 134, 260, 345, this);
			GVWPOfficer gVWPOfficer = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
			gVWPOfficer.SetScoutInfo(s_FIX_CARD.ID);
			if (MgrGVPlayer.EVENT_LIST.IsDesignatedKillerOfficer(s_FIX_CARD.ID))
			{
				gVWPOfficer.SetEventSPFlag(true);
			}
			cardInfo.PARAM = gVWPOfficer;
			cardWnd = MgrWnd.CreateWindow<GVWndOfficer>(cardInfo);
		}
		// The new card spins 360 degrees about Y in 0.3 s and pulses to 1.2x scale. The pick-up
		// sprite is destroyed here so the block below recreates it above the new card.
		if (bRefresh && bPickUp)
		{
			cardWnd.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0f, 360f, 0f), 0.3f, null, 0f);
			cardWnd.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, new Vector2(1.2f, 1.2f), 0.5f, null, 0f);
			MgrWnd.FindDestroy(this.ID_SPR_PICKUP);
		}
		// Card commands 23 and 24 go to FUNC_WND_CARD, which fades the pick-up sprite and toggles
		// m_bRotate.
		base.RegCommand(this.ID_WND_CARD, new WndBase.CmdTable(this.FUNC_WND_CARD));
		// The officer status block is rebuilt on every pass at OFFICER_STATS 277,134, sized by
		// GVChildOfficerStats for the SCOUT type.
		MgrWnd.FindDestroy(this.ID_WND_CARD_STATUS);
		E_FLAG_PARAM_OD type = E_FLAG_PARAM_OD.SCOUT;
		int pWidth = GVChildOfficerStats.CalcWidth(type);
		int pHeight = GVChildOfficerStats.CalcHeight(type);
		InfoWnd statusInfo = new InfoWnd(this.ID_WND_CARD_STATUS, 277, 134, pWidth, pHeight, this);
		GVCPOfficerDetail gVCPOfficerDetail = new GVCPOfficerDetail((int)type);
		gVCPOfficerDetail.SetScoutData(s_FIX_CARD.ID);
		statusInfo.PARAM = gVCPOfficerDetail;
		MgrWnd.CreateWindow<GVChildOfficerStats>(statusInfo);
		// The pick-up sprite is created only when missing and placed 10 above the card in Z. Only
		// pick-up scouts get the looping 1.25x scale pulse; on other scouts it is made once and
		// then left in place.
		WndBase pickUpWnd = MgrWnd.Find(this.ID_SPR_PICKUP);
		if (pickUpWnd == null)
		{
			IWIconSpr pickUpSprInfo = new IWIconSpr(this.ID_SPR_PICKUP, 76, 53, 300, this);
			pickUpWnd = MgrWnd.CreateSpr(pickUpSprInfo);
			if (cardWnd != null)
			{
				pickUpWnd.SetZ(cardWnd.GetZ() + 10);
			}
			if (bPickUp && pickUpWnd != null)
			{
				pickUpWnd.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.25f, 1.25f), 0.5f, null, 0f);
			}
		}
		// These are cleared before the category builders run. The multi table, ticket rule and
		// event buttons are cleared inside the builders instead.
		MgrWnd.FindDestroy(this.ID_BTN_SCOUT_SP_TABLE_S);
		MgrWnd.FindDestroy(this.ID_BTN_SCOUT_SP_RULE);
		MgrWnd.FindDestroy(this.ID_BTN_SCOUT_SP_TABLE_S_PRIVILEGE);
		// Only the three listed categories get rule buttons; any other category gets none.
		switch ((E_LOTTERY_CATEGORY)s_FIX_SCOUT_MANAGE.CATEGORY)
		{
		case E_LOTTERY_CATEGORY.OFFICER_SP:
		{
			// When there is no multi record, 0 is passed, and MakeRuleButtonScoutSP reads 0 as "no
			// multi table".
			int nLotIDMulti = (rMultiManage != null) ? rMultiManage.ID : 0;
			if (!TBL_TUTORIAL.IsLotteryTutorial())
			{
				this.MakeRuleButtonScoutSP(s_FIX_SCOUT_MANAGE.ID, nLotIDMulti);
			}
			break;
		}
		case E_LOTTERY_CATEGORY.OFFICER_CKT:
			this.MakeRuleButtonScoutTicket(s_FIX_SCOUT_MANAGE, rMultiManage);
			break;
		case E_LOTTERY_CATEGORY.OFFICER:
			this.MakeRuleButtonScout();
			break;
		}
	}

	/// <summary>
	/// Returns the next pick-up officer in turn, or 0 when the target scout is not pick-up or its
	/// list is empty. With three officers and the cursor at 2, it returns entry 2 and sets the
	/// cursor to 3 % 3 = 0, so the next call starts over.
	/// </summary>
	protected int GetRecommendedCard()
	{
		int result = 0;
		int num = 0;
		if (MgrGVPlayer.CAMPAIGN_LIST.IsPickUpScout(this.m_nTargetScoutID))
		{
			List<int> pickUpOfficerList = MgrGVPlayer.CAMPAIGN_LIST.GetPickUpOfficerList(this.m_nTargetScoutID);
			if (pickUpOfficerList.Count > 0)
			{
				num = this.m_nRecommendedArrayIndex % pickUpOfficerList.Count;
				result = pickUpOfficerList[num];
				this.m_nRecommendedArrayIndex++;
				this.m_nRecommendedArrayIndex %= pickUpOfficerList.Count;
			}
		}
		return result;
	}

	/// <summary>
	/// Builds the SP scout button column under the button layer. The single table goes at y 324. At
	/// 372 comes either the multi table or, for OPTION_KIND 8 without a multi lottery, the
	/// privilege table. The rule button goes at 420, and the event button at 516 when events are
	/// running and KILLER_BTN is set.
	/// </summary>
	protected void MakeRuleButtonScoutSP(int nLotIDSingle, int nLotIDMulti)
	{
		WndBase wndBase = MgrWnd.Find(this.ID_LAYER_BUTTON);
		if (wndBase == null)
		{
			return;
		}
		S_FIX_SCOUT_MANAGE s_FIX_SCOUT_MANAGE = MgrGVFix.FindDataScoutManage(nLotIDSingle);
		MgrWnd.FindDestroy(this.ID_BTN_SCOUT_SP_TABLE_S);
		string singleTableLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_COMNAME_01);
		// Records with OPTION_KIND 8 use a different label for the single table.
		if (s_FIX_SCOUT_MANAGE != null && s_FIX_SCOUT_MANAGE.OPTION_KIND == 8)
		{
			singleTableLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URBOXSCOUT_3);
		}
		InfoWnd singleTableInfo = new InfoWnd(this.ID_BTN_SCOUT_SP_TABLE_S, 532, 324, 0, 0, wndBase);
		GVWPComBtn singleTableParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, singleTableLabel);
		singleTableParam.SetSize(299, 41);
		singleTableInfo.PARAM = singleTableParam;
		GVWndComBtn singleTableBtn = GVWndComBtn.CreateFunc(singleTableInfo);
		singleTableBtn.SetParam(nLotIDSingle);
		// Registers the SCOUT_PROB response handlers. The request itself is sent only when a table
		// button is clicked.
		MgrGVProtcol.RegCallBack(E_PROTO.SCOUT_PROB, new MgrGVProtcol.CallBackProtocol(this.CB_SCOUT_PROB_S), new MgrGVProtcol.CallBackProtocol(this.CB_SCOUT_PROB_F));
		if (nLotIDMulti != 0)
		{
			MgrWnd.FindDestroy(this.ID_BTN_SCOUT_SP_TABLE_M);
			string multiTableLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_COMNAME_03);
			InfoWnd multiTableInfo = new InfoWnd(this.ID_BTN_SCOUT_SP_TABLE_M, 532, 372, 0, 0, wndBase);
			GVWPComBtn multiTableParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, multiTableLabel);
			multiTableParam.SetSize(299, 41);
			multiTableInfo.PARAM = multiTableParam;
			GVWndComBtn multiTableBtn = GVWndComBtn.CreateFunc(multiTableInfo);
			multiTableBtn.SetParam(nLotIDMulti);
		}
		else if (s_FIX_SCOUT_MANAGE != null && s_FIX_SCOUT_MANAGE.OPTION_KIND == 8)
		{
			MgrWnd.FindDestroy(this.ID_BTN_SCOUT_SP_TABLE_S_PRIVILEGE);
			string privilegeTableLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URBOXSCOUT_4);
			InfoWnd privilegeTableInfo = new InfoWnd(this.ID_BTN_SCOUT_SP_TABLE_S_PRIVILEGE, 532, 372, 0, 0, wndBase);
			GVWPComBtn privilegeTableParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, privilegeTableLabel);
			privilegeTableParam.SetSize(299, 41);
			privilegeTableInfo.PARAM = privilegeTableParam;
			GVWndComBtn privilegeTableBtn = GVWndComBtn.CreateFunc(privilegeTableInfo);
			privilegeTableBtn.SetParam(nLotIDSingle);
			// The privilege table button stays visible but is disabled unless PAYMENT reports the
			// scout as a privilege scout.
			if (!MgrGVPlayer.PAYMENT.IsPrivilegeScout(s_FIX_SCOUT_MANAGE.ID))
			{
				privilegeTableBtn.SetEnable(false, true);
			}
		}
		MgrWnd.FindDestroy(this.ID_BTN_SCOUT_SP_RULE);
		string ruleLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_LINK_002);
		InfoWnd ruleInfo = new InfoWnd(this.ID_BTN_SCOUT_SP_RULE, 532, 420, 0, 0, wndBase);
		GVWPComBtn ruleParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, ruleLabel);
		ruleParam.SetSize(299, 41);
		// The kind stored on the rule button decides which explanation FUNC_BTN_SCOUT_SP_RULE
		// opens. Charge scouts are checked first, then OPTION_KIND 8, and the fallback is
		// JEWEL_SCOUT.
		bool bChargeScout = MgrGVPlayer.CAMPAIGN_LIST.IsChargeScout(nLotIDSingle);
		ruleInfo.PARAM = ruleParam;
		GVWndComBtn ruleBtn = GVWndComBtn.CreateFunc(ruleInfo);
		if (bChargeScout)
		{
			ruleBtn.SetParam(GVWndLotAbout.E_KIND.CHARGE_SCOUT);
		}
		else if (s_FIX_SCOUT_MANAGE != null && s_FIX_SCOUT_MANAGE.OPTION_KIND == 8)
		{
			ruleBtn.SetParam(GVWndLotAbout.E_KIND.PRIVILEGE_SCOUT);
		}
		else
		{
			ruleBtn.SetParam(GVWndLotAbout.E_KIND.JEWEL_SCOUT);
		}
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		// FUNC_BTN_SCOUT_EVENT_SP later opens its modal with the same GetEventListBeforeEnd list
		// used in this check.
		if (MgrGVPlayer.EVENT_LIST.GetEventListBeforeEnd().Count > 0 && param.KILLER_BTN)
		{
			MgrWnd.FindDestroy(this.ID_BTN_SCOUT_EVENT_SP);
			string eventLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_EVBUTTON_001);
			InfoWnd eventInfo = new InfoWnd(this.ID_BTN_SCOUT_EVENT_SP, 532, 516, 0, 0, wndBase);
			GVWPComBtn eventParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, eventLabel);
			eventParam.SetSize(299, 41);
			eventInfo.PARAM = eventParam;
			GVWndComBtn eventBtn = GVWndComBtn.CreateFunc(eventInfo);
		}
	}

	/// <summary>
	/// Builds the ticket scout column. Table buttons appear only for records with LIST_BTN_FLAG and
	/// are labelled with the record's own NAME. The rule button at 420 is built in every case once
	/// the button layer exists.
	/// </summary>
	protected void MakeRuleButtonScoutTicket(S_FIX_SCOUT_MANAGE rFixScoutSingle, S_FIX_SCOUT_MANAGE rFixScoutMulti)
	{
		WndBase wndBase = MgrWnd.Find(this.ID_LAYER_BUTTON);
		if (wndBase == null)
		{
			return;
		}
		if (rFixScoutSingle != null && rFixScoutSingle.LIST_BTN_FLAG)
		{
			MgrWnd.FindDestroy(this.ID_BTN_SCOUT_SP_TABLE_S);
			string singleTableLabel = rFixScoutSingle.NAME;
			InfoWnd singleTableInfo = new InfoWnd(this.ID_BTN_SCOUT_SP_TABLE_S, 532, 324, 0, 0, wndBase);
			GVWPComBtn singleTableParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, singleTableLabel);
			singleTableParam.SetSize(299, 41);
			singleTableInfo.PARAM = singleTableParam;
			GVWndComBtn singleTableBtn = GVWndComBtn.CreateFunc(singleTableInfo);
			singleTableBtn.SetParam(rFixScoutSingle.ID);
			MgrGVProtcol.RegCallBack(E_PROTO.SCOUT_PROB, new MgrGVProtcol.CallBackProtocol(this.CB_SCOUT_PROB_S), new MgrGVProtcol.CallBackProtocol(this.CB_SCOUT_PROB_F));
		}
		if (rFixScoutMulti != null && rFixScoutMulti.LIST_BTN_FLAG)
		{
			MgrWnd.FindDestroy(this.ID_BTN_SCOUT_SP_TABLE_M);
			string multiTableLabel = rFixScoutMulti.NAME;
			InfoWnd multiTableInfo = new InfoWnd(this.ID_BTN_SCOUT_SP_TABLE_M, 532, 372, 0, 0, wndBase);
			GVWPComBtn multiTableParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, multiTableLabel);
			multiTableParam.SetSize(299, 41);
			multiTableInfo.PARAM = multiTableParam;
			GVWndComBtn multiTableBtn = GVWndComBtn.CreateFunc(multiTableInfo);
			multiTableBtn.SetParam(rFixScoutMulti.ID);
		}
		MgrWnd.FindDestroy(this.ID_BTN_SCOUT_TICKET_RULE);
		string ruleLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_LINK_004);
		InfoWnd ruleInfo = new InfoWnd(this.ID_BTN_SCOUT_TICKET_RULE, 532, 420, 0, 0, wndBase);
		GVWPComBtn ruleParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, ruleLabel);
		ruleParam.SetSize(299, 41);
		ruleInfo.PARAM = ruleParam;
		GVWndComBtn ruleBtn = GVWndComBtn.CreateFunc(ruleInfo);
		// ITEM_ID 23 selects the silver ticket explanation, and any other value keeps
		// TICKET_SCOUT. FUNC_BTN_SCOUT_TICKET_RULE moves TICKET_SCOUT up to y 83 and leaves the
		// silver one at 183.
		GVWndLotAbout.E_KIND eRuleKind = GVWndLotAbout.E_KIND.TICKET_SCOUT;
		if (rFixScoutSingle.ITEM_ID == 23)
		{
			eRuleKind = GVWndLotAbout.E_KIND.TICKET_SCOUT_SILVER;
		}
		ruleBtn.SetParam(eRuleKind);
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		if (MgrGVPlayer.EVENT_LIST.GetEventListBeforeEnd().Count > 0 && param.KILLER_BTN)
		{
			MgrWnd.FindDestroy(this.ID_BTN_SCOUT_EVENT_SP);
			string eventLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_EVBUTTON_001);
			InfoWnd eventInfo = new InfoWnd(this.ID_BTN_SCOUT_EVENT_SP, 532, 516, 0, 0, wndBase);
			GVWPComBtn eventParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, eventLabel);
			eventParam.SetSize(299, 41);
			eventInfo.PARAM = eventParam;
			GVWndComBtn eventBtn = GVWndComBtn.CreateFunc(eventInfo);
		}
	}

	/// <summary>
	/// Plain scouts get a single rule button in the top slot at 324. It reuses the SP rule ID, and
	/// with it the FUNC_BTN_SCOUT_SP_RULE handler, with the kind POINT_SCOUT.
	/// </summary>
	protected void MakeRuleButtonScout()
	{
		WndBase wndBase = MgrWnd.Find(this.ID_LAYER_BUTTON);
		if (wndBase == null)
		{
			return;
		}
		string text = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_LINK_003);
		InfoWnd infoWnd = new InfoWnd(this.ID_BTN_SCOUT_SP_RULE, 532, 324, 0, 0, wndBase);
		GVWPComBtn gVWPComBtn = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, text);
		gVWPComBtn.SetSize(299, 41);
		infoWnd.PARAM = gVWPComBtn;
		GVWndComBtn gVWndComBtn = GVWndComBtn.CreateFunc(infoWnd);
		gVWndComBtn.SetParam(GVWndLotAbout.E_KIND.POINT_SCOUT);
	}

	/// <summary>
	/// Builds the parts-lottery view in one pass with no refresh mode: draw buttons, banner,
	/// explanation, sale label, a ship detail preview, the 3x3 sample grid and the rule buttons. A
	/// missing group, button layer, single record or rarity table stops it before anything else is
	/// drawn.
	/// </summary>
	protected void MakeContentsPartsLot()
	{
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		S_FIX_LOT_MANAGE_GROUP s_FIX_LOT_MANAGE_GROUP = MgrGVFix.FindDataLotManageGroup(param.GROUP_ID);
		if (s_FIX_LOT_MANAGE_GROUP == null)
		{
			return;
		}
		WndBase wndBase = MgrWnd.Find(this.ID_LAYER_BUTTON);
		if (wndBase == null)
		{
			return;
		}
		S_FIX_LOT_RARITY s_FIX_LOT_RARITY = null;
		S_FIX_LOT_MANAGE s_FIX_LOT_MANAGE = MgrGVFix.FindDataLotManage(s_FIX_LOT_MANAGE_GROUP.SINGLE);
		if (s_FIX_LOT_MANAGE != null)
		{
			this.m_nTargetLotID = s_FIX_LOT_MANAGE.ID;
			s_FIX_LOT_RARITY = MgrGVFix.FindDataLotRarity(s_FIX_LOT_MANAGE.RARITY_TABLE_ID);
			if (s_FIX_LOT_RARITY == null)
			{
				return;
			}
			// Unlike the scout buttons, these draw buttons are parented to the button layer. The
			// same ID_BTN_EXEC_SINGLE and ID_BTN_EXEC_MULTI handlers serve both modes and tell
			// them apart by param.TYPE.
			InfoWnd singleBtnInfo = new InfoWnd(this.ID_BTN_EXEC_SINGLE, 583, 131, 0, 0, wndBase);
			GVCPGachaBtn singleBtnParam = new GVCPGachaBtn((GVCPChildLot.E_TYPE)param.TYPE, s_FIX_LOT_MANAGE.ID);
			singleBtnInfo.PARAM = singleBtnParam;
			GVChildGachaButton singleBtn = GVChildGachaButton.CreateFunc(singleBtnInfo);
			bool bCanDraw = true;
			string hintMes = string.Empty;
			GVWndLot.CheckGachaButtonStatus((E_LOTTERY_CATEGORY)s_FIX_LOT_MANAGE.CATEGORY, s_FIX_LOT_MANAGE.ID, ref bCanDraw, ref hintMes, 0);
			if (bCanDraw)
			{
				base.RegCommand(this.ID_BTN_EXEC_SINGLE, new WndBase.CmdTable(this.FUNC_BTN_EXEC_SINGLE));
			}
			else
			{
				singleBtn.SetEnable(false, true);
			}
			// The hint goes at HINT_LOT 696,232 in a text area whose first argument is 14.
			if (hintMes != string.Empty)
			{
				InfoWnd hintInfo = new InfoWndLbl(MgrWnd.GetNewWindowID(), hintMes, DefsCol.UI, 696, 232, this.FS_HINT, this);
				hintInfo.PARAM = new GVWPTextArea(14, 0, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
				GVWndTextArea.CreateFunc(hintInfo);
			}
		}
		else
		{
			return;
		}
		// The multi button is built whenever a multi record exists. It is disabled when a draw is
		// not allowed, and its command is registered only when one is.
		S_FIX_LOT_MANAGE rMultiManage = MgrGVFix.FindDataLotManage(s_FIX_LOT_MANAGE_GROUP.MULTI);
		if (rMultiManage != null)
		{
			InfoWnd multiBtnInfo = new InfoWnd(this.ID_BTN_EXEC_MULTI, 583, 211, 0, 0, wndBase);
			GVCPGachaBtn multiBtnParam = new GVCPGachaBtn((GVCPChildLot.E_TYPE)param.TYPE, rMultiManage.ID);
			multiBtnInfo.PARAM = multiBtnParam;
			GVChildGachaButton multiBtn = GVChildGachaButton.CreateFunc(multiBtnInfo);
			bool bCanDrawMulti = true;
			string multiHintMes = string.Empty;
			GVWndLot.CheckGachaButtonStatus((E_LOTTERY_CATEGORY)rMultiManage.CATEGORY, rMultiManage.ID, ref bCanDrawMulti, ref multiHintMes, 0);
			if (bCanDrawMulti)
			{
				base.RegCommand(this.ID_BTN_EXEC_MULTI, new WndBase.CmdTable(this.FUNC_BTN_EXEC_MULTI));
			}
			else
			{
				multiBtn.SetEnable(false, true);
			}
		}
		IWScout bannerInfo = new IWScout(s_FIX_LOT_MANAGE.BANNER_CGID, 4, 0, this);
		MgrWnd.CreateSpr(bannerInfo);
		// The parts explanation always gets the end date as its only format argument, and its
		// label takes an automatic ID.
		string explainMes = string.Format(s_FIX_LOT_MANAGE.EXP, param.GetEndDate());
		GVWPTextArea explainAreaParam = new GVWPTextArea(30, MgrWnd.E_INNER_PIVOT.LEFT);
		GVWndTextArea.CreateFunc(new InfoWndLbl(explainMes, DefsCol.UI, 277, 25, MgrSystem.FS_W14, this)
		{
			PARAM = explainAreaParam
		});
		if (s_FIX_LOT_MANAGE.IsSale())
		{
			int variousNum = s_FIX_LOT_MANAGE.VARIOUS_NUM;
			int nSalePrice = s_FIX_LOT_MANAGE.SALE_PRICE;
			string saleMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_DISPENCER_DISCOUNTMSG_1, new object[]
			{
				variousNum,
				nSalePrice
			});
			if (s_FIX_LOT_MANAGE.IsDiscountSale())
			{
				nSalePrice = s_FIX_LOT_MANAGE.GetPrice();
				saleMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_DISPENCER_DISCOUNTMSG_2, new object[]
				{
					nSalePrice
				});
			}
			// The parts sale label uses FS_W14 and an automatic ID, unlike the scout one, which
			// uses FS_HINT and ID_TXT_SALE.
			InfoWndLbl saleInfo = new InfoWndLbl(saleMes, DefsCol.UI_BLUE, 689, 111, MgrSystem.FS_W14, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
			MgrWnd.CreateLbl(saleInfo);
		}
		// Picks the blueprint whose ship is previewed. A campaign's extra blueprint comes first,
		// then a random recommended ID, and otherwise a random search.
		int id = 0;
		S_FIX_BLUE_PRINT s_FIX_BLUE_PRINT = null;
		int exBlueprintID = MgrGVPlayer.CAMPAIGN_LIST.GetExBlueprintID(s_FIX_LOT_MANAGE.ID);
		if (exBlueprintID != 0)
		{
			id = exBlueprintID;
			s_FIX_BLUE_PRINT = MgrGVFix.FindDataBluePrint(id);
		}
		else if (s_FIX_LOT_MANAGE.IsRecommend())
		{
			id = s_FIX_LOT_MANAGE.GetRandID();
			s_FIX_BLUE_PRINT = MgrGVFix.FindDataBluePrint(id);
		}
		else
		{
			// The search makes up to NUM random draws. A draw is accepted only if it exists, its
			// rarity is active in the rarity table, it has a nonzero free probability for
			// categories 5 and 6 or a nonzero paid one for 4, and its rarity is at least 3. If no
			// draw qualifies, nTry ends equal to NUM and the preview falls back to none.
			int nTry = 0;
			for (; nTry < MgrGVFix.GetArrayBluePrint().NUM; nTry++)
			{
				int nRandIndex = UnityEngine.Random.Range(0, MgrGVFix.GetArrayBluePrint().NUM - 1);
				s_FIX_BLUE_PRINT = MgrGVFix.GetArrayBluePrint().FindByIndex(nRandIndex);
				if (s_FIX_BLUE_PRINT != null && s_FIX_LOT_RARITY.IsActiveRarity(s_FIX_BLUE_PRINT.RARITY))
				{
					if (s_FIX_LOT_MANAGE.CATEGORY == 5 || s_FIX_LOT_MANAGE.CATEGORY == 6)
					{
						if (s_FIX_BLUE_PRINT.LOT_PROB_FREE == 0)
						{
							continue;
						}
					}
					else if (s_FIX_LOT_MANAGE.CATEGORY == 4 && s_FIX_BLUE_PRINT.LOT_PROB_PAY == 0)
					{
						continue;
					}
					if (s_FIX_BLUE_PRINT.RARITY >= 3)
					{
						break;
					}
				}
			}
			if (nTry >= MgrGVFix.GetArrayBluePrint().NUM)
			{
				s_FIX_BLUE_PRINT = null;
			}
		}
		// Without a chosen blueprint the ship ID is 0. The detail window is created as a SLAVE
		// child at SHIP_DETAILL 4,108.
		int nShipID;
		if (s_FIX_BLUE_PRINT != null)
		{
			nShipID = s_FIX_BLUE_PRINT.SHIP_ID;
		}
		else
		{
			nShipID = 0;
		}
		int nDetailShipID = nShipID;
		InfoWnd detailInfo = new InfoWnd(this.ID_WND_SHIP_DETAIL, 4, 108, GVChildShipDetail.CalcWidth(), GVChildShipDetail.CalcHeight(), this);
		detailInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		GVCPShipInfo detailParam = new GVCPShipInfo(GVCPShipInfo.E_MODE.PARTS_LOT, nDetailShipID);
		detailInfo.PARAM = detailParam;
		MgrWnd.CreateWindow<GVChildShipDetail>(detailInfo);
		// Probability tables that hold no parts fill the grid with blueprint ships; the others
		// fill it with ship-part icons.
		S_FIX_LOT_PROBABILITY s_FIX_LOT_PROBABILITY = MgrGVFix.FindDataLotProbability(s_FIX_LOT_MANAGE.PROBABILITY_ID);
		if (!s_FIX_LOT_PROBABILITY.IsExistParts())
		{
			this.MakeLotterySampleBlueprint(s_FIX_LOT_MANAGE);
		}
		else
		{
			this.MakeLotterySample(s_FIX_LOT_MANAGE);
		}
		// Old parts rule buttons are removed before the category builder adds new ones under the
		// same IDs.
		MgrWnd.FindDestroy(this.ID_BTN_PARTS_1);
		MgrWnd.FindDestroy(this.ID_BTN_PARTS_SP);
		MgrWnd.FindDestroy(this.ID_BTN_PARTS_SP_RULE);
		switch ((E_LOTTERY_CATEGORY)s_FIX_LOT_MANAGE.CATEGORY)
		{
		case E_LOTTERY_CATEGORY.PARTS_SP:
			this.MakeRuleButtonLotSP(s_FIX_LOT_MANAGE.ID);
			break;
		case E_LOTTERY_CATEGORY.PARTS_CKT:
			this.MakeRuleButtonLotTicket(s_FIX_LOT_MANAGE.ID);
			break;
		case E_LOTTERY_CATEGORY.PARTS:
			this.MakeRuleButtonLot();
			break;
		}
	}

	/// <summary>
	/// Draws the nine sample part icons, 48 pixels wide, on a 62-pixel pitch from PARTS_CUBE
	/// 390,131.
	/// </summary>
	protected void MakeLotterySample(S_FIX_LOT_MANAGE rLotManage)
	{
		List<GVSPItemShipPart> list = this.MakeSamplePartsList(rLotManage);
		int width = 48;
		int nPitch = 62;
		for (int i = 0; i < 9; i++)
		{
			MgrWnd.FindDestroy(this.ID_SLOT_DISP[i]);
			// The index runs down columns: i / 3 picks the column and i % 3 the row. Slot 7 lands
			// at x 390 + 62*2 = 514 and y 131 + 62*1 = 193.
			int pos_x = 390 + nPitch * (i / 3);
			int pos_y = 131 + nPitch * (i % 3);
			// A slot whose part ID has no fixed record is left empty. The padding ID 1 is drawn
			// like any found part when its record exists.
			S_FIX_SHIP_PARTS s_FIX_SHIP_PARTS = MgrGVFix.FindDataShipParts(list[i].FIX_ID);
			if (s_FIX_SHIP_PARTS != null)
			{
				GVWPFStill param = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
				IWShipPartSpr pWndInfo = new IWShipPartSpr(this.ID_SLOT_DISP[i], (int)s_FIX_SHIP_PARTS.IMAGE_ID, pos_x, pos_y, width, width, this);
				pWndInfo.PARAM = param;
				GVWndFStill.CreateFunc(pWndInfo);
			}
		}
	}

	/// <summary>
	/// Returns exactly nine sample parts, drawn at random from the ship-parts table. Each must have
	/// rarity above 3, a unique image, nonzero free or paid probability to suit the category, an
	/// active rarity and an active kind. Missing rarity or probability tables give nine
	/// placeholders.
	/// </summary>
	protected List<GVSPItemShipPart> MakeSamplePartsList(S_FIX_LOT_MANAGE rLotManage)
	{
		List<GVSPItemShipPart> list = new List<GVSPItemShipPart>();
		E_LOTTERY_CATEGORY e_LOTTERY_CATEGORY = (E_LOTTERY_CATEGORY)rLotManage.CATEGORY;
		S_FIX_LOT_RARITY s_FIX_LOT_RARITY = MgrGVFix.FindDataLotRarity(rLotManage.RARITY_TABLE_ID);
		S_FIX_LOT_PROBABILITY s_FIX_LOT_PROBABILITY = MgrGVFix.FindDataLotProbability(rLotManage.PROBABILITY_ID);
		if (s_FIX_LOT_RARITY == null || s_FIX_LOT_PROBABILITY == null)
		{
			for (int i = 0; i < 9; i++)
			{
				list.Add(new GVSPItemShipPart(0uL, 1, 0, 0, 0));
			}
			return list;
		}
		int nFound = 0;
		int nTry = 0;
		int nPartsNum = MgrGVFix.GetArrayShipParts().NUM;
		// nTry is incremented before the check, so at most nPartsNum - 1 random draws are made.
		// With 50 parts that is 49 draws, after which the list is padded.
		do
		{
			nTry++;
			if (nTry >= nPartsNum)
			{
				break;
			}
			int nRandIndex = UnityEngine.Random.Range(0, nPartsNum - 1);
			S_FIX_SHIP_PARTS rParts = MgrGVFix.GetArrayShipParts().FindByIndex(nRandIndex);
			if (rParts != null)
			{
				int nPartsID = rParts.ID;
				// Only parts of rarity 4 and up are shown. A skip here still uses up one of the
				// draws.
				if (rParts.RARITY <= 3)
				{
					continue;
				}
				// Skips a part whose image is already in the list, so no icon is shown twice even
				// when part IDs differ.
				if (!list.Exists((GVSPItemShipPart item) => MgrGVFix.FindDataShipParts(item.FIX_ID).IMAGE_ID == rParts.IMAGE_ID))
				{
					// PARTS_CKT and PARTS need a nonzero free probability, and PARTS_SP needs a
					// nonzero paid one. Other categories skip this filter.
					if (e_LOTTERY_CATEGORY == E_LOTTERY_CATEGORY.PARTS_CKT || e_LOTTERY_CATEGORY == E_LOTTERY_CATEGORY.PARTS)
					{
						if (rParts.LOT_PROB_FREE == 0)
						{
							continue;
						}
					}
					else if (e_LOTTERY_CATEGORY == E_LOTTERY_CATEGORY.PARTS_SP && rParts.LOT_PROB_PAY == 0)
					{
						continue;
					}
					if (!s_FIX_LOT_RARITY.IsActiveRarity(rParts.RARITY))
					{
						continue;
					}
					if (!s_FIX_LOT_PROBABILITY.IsActiveKind(rParts.KIND))
					{
						continue;
					}
					list.Add(new GVSPItemShipPart(0uL, nPartsID, 0, 0, 0));
					nFound++;
				}
			}
		}
		while (nFound < 9);
		// Pads to nine with part ID 1 so that MakeLotterySample can index list[0..8] without a
		// bounds check.
		for (int j = list.Count; j < 9; j++)
		{
			list.Add(new GVSPItemShipPart(0uL, 1, 0, 0, 0));
		}
		return list;
	}

	/// <summary>
	/// Draws nine GVSelItemShip windows at scale 128, sized by GVSelItemShip.CalcWidth and
	/// CalcHeight, on the same 62-pixel grid as the parts icons.
	/// </summary>
	protected void MakeLotterySampleBlueprint(S_FIX_LOT_MANAGE rLotManage)
	{
		List<GVSPItemShip> list = this.MakeSampleBluePrintList(rLotManage);
		int width = 128;
		int nPitch = 62;
		int nItemWidth = GVSelItemShip.CalcWidth(width);
		int nItemHeight = GVSelItemShip.CalcHeight(width);
		for (int i = 0; i < 9; i++)
		{
			MgrWnd.FindDestroy(this.ID_SLOT_DISP[i]);
			int pos_x = 390 + nPitch * (i / 3);
			int pos_y = 131 + nPitch * (i % 3);
			InfoWnd pWndInfo = new InfoWnd(pos_x, pos_y, nItemWidth, nItemHeight, this);
			pWndInfo.PARAM = list[i];
			MgrWnd.CreateWindow<GVSelItemShip>(pWndInfo);
		}
	}

	/// <summary>
	/// Returns nine sample ships built from random blueprints. The filters match
	/// MakeSamplePartsList except that uniqueness is by SHIP_ID and there is no kind check. Missing
	/// tables or too few hits are filled with ship ID 1.
	/// </summary>
	protected List<GVSPItemShip> MakeSampleBluePrintList(S_FIX_LOT_MANAGE rLotManage)
	{
		int scale = 128;
		List<GVSPItemShip> list = new List<GVSPItemShip>();
		E_LOTTERY_CATEGORY e_LOTTERY_CATEGORY = (E_LOTTERY_CATEGORY)rLotManage.CATEGORY;
		S_FIX_LOT_RARITY s_FIX_LOT_RARITY = MgrGVFix.FindDataLotRarity(rLotManage.RARITY_TABLE_ID);
		S_FIX_LOT_PROBABILITY s_FIX_LOT_PROBABILITY = MgrGVFix.FindDataLotProbability(rLotManage.PROBABILITY_ID);
		if (s_FIX_LOT_RARITY == null || s_FIX_LOT_PROBABILITY == null)
		{
			for (int i = 0; i < 9; i++)
			{
				list.Add(new GVSPItemShip(1, new S_INFO_UID(0), scale, 0, 0, 0));
			}
			return list;
		}
		int nFound = 0;
		int nTry = 0;
		int nBluePrintNum = MgrGVFix.GetArrayBluePrint().NUM;
		do
		{
			nTry++;
			if (nTry >= nBluePrintNum)
			{
				break;
			}
			// The draw count is capped by nTry just as in the parts version, so at most
			// nBluePrintNum - 1 draws are made.
			int rand_max = MgrGVFix.GetArrayBluePrint().NUM - 1;
			int nRandIndex = UnityEngine.Random.Range(0, rand_max);
			S_FIX_BLUE_PRINT rBlueprint = MgrGVFix.GetArrayBluePrint().FindByIndex(nRandIndex);
			if (rBlueprint != null)
			{
				if (rBlueprint.RARITY <= 3)
				{
					continue;
				}
				if (!list.Exists((GVSPItemShip item) => item.ID == rBlueprint.SHIP_ID))
				{
					if (e_LOTTERY_CATEGORY == E_LOTTERY_CATEGORY.PARTS_CKT || e_LOTTERY_CATEGORY == E_LOTTERY_CATEGORY.PARTS)
					{
						if (rBlueprint.LOT_PROB_FREE == 0)
						{
							continue;
						}
					}
					else if (e_LOTTERY_CATEGORY == E_LOTTERY_CATEGORY.PARTS_SP && rBlueprint.LOT_PROB_PAY == 0)
					{
						continue;
					}
					if (!s_FIX_LOT_RARITY.IsActiveRarity(rBlueprint.RARITY))
					{
						continue;
					}
					GVSPItemShip item = new GVSPItemShip(rBlueprint.SHIP_ID, new S_INFO_UID(0), scale, 0, 0, 0);
					list.Add(item);
					nFound++;
				}
			}
		}
		while (nFound < 9);
		if (list.Count < 9)
		{
			for (int j = list.Count; j < 9; j++)
			{
				list.Add(new GVSPItemShip(1, new S_INFO_UID(0), scale, 0, 0, 0));
			}
		}
		return list;
	}

	/// <summary>
	/// Stacks the parts SP buttons from y 324: the probability table first, then a blueprint table
	/// at 372 when the campaign marks the lot as a blueprint lot, and then the rule button at 372
	/// or 420.
	/// </summary>
	protected void MakeRuleButtonLotSP(int nLotIDSingle)
	{
		WndBase wndBase = MgrWnd.Find(this.ID_LAYER_BUTTON);
		if (wndBase == null)
		{
			return;
		}
		int pos_y = 324;
		string tableLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_001);
		InfoWnd tableInfo = new InfoWnd(this.ID_BTN_PARTS_1, 532, pos_y, 0, 0, wndBase);
		GVWPComBtn tableParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, tableLabel);
		tableParam.SetSize(299, 41);
		tableInfo.PARAM = tableParam;
		GVWndComBtn tableBtn = GVWndComBtn.CreateFunc(tableInfo);
		tableBtn.SetParam(nLotIDSingle);
		// Both table buttons send the same LOT_PROB request. FUNC_PARTS_GACHA_TABLE and
		// FUNC_PARTS_GACHA_TABLE_SP differ only in the m_nLotPartMode they set.
		MgrGVProtcol.RegCallBack(E_PROTO.LOT_PROB, new MgrGVProtcol.CallBackProtocol(this.CB_LOT_PROB_S), new MgrGVProtcol.CallBackProtocol(this.CB_LOT_PROB_F));
		pos_y = 372;
		if (MgrGVPlayer.CAMPAIGN_LIST.IsBlueprintLot(nLotIDSingle))
		{
			string blueprintLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_005);
			InfoWnd blueprintInfo = new InfoWnd(this.ID_BTN_PARTS_SP, 532, pos_y, 0, 0, wndBase);
			GVWPComBtn blueprintParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, blueprintLabel);
			blueprintParam.SetSize(299, 41);
			blueprintInfo.PARAM = blueprintParam;
			GVWndComBtn blueprintBtn = GVWndComBtn.CreateFunc(blueprintInfo);
			blueprintBtn.SetParam(nLotIDSingle);
			MgrGVProtcol.RegCallBack(E_PROTO.LOT_PROB, new MgrGVProtcol.CallBackProtocol(this.CB_LOT_PROB_S), new MgrGVProtcol.CallBackProtocol(this.CB_LOT_PROB_F));
			pos_y = 420;
		}
		string ruleLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_002);
		InfoWnd ruleInfo = new InfoWnd(this.ID_BTN_PARTS_SP_RULE, 532, pos_y, 0, 0, wndBase);
		GVWPComBtn ruleParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, ruleLabel);
		ruleParam.SetSize(299, 41);
		ruleInfo.PARAM = ruleParam;
		GVWndComBtn ruleBtn = GVWndComBtn.CreateFunc(ruleInfo);
		ruleBtn.SetParam(GVWndLotAbout.E_KIND.JEWEL_PARTS);
		pos_y += 36;
	}

	/// <summary>
	/// Builds the parts ticket column. The probability table appears at 324 only when
	/// FLAG_DISP_PROB is set, and it pushes the rule button from 324 down to 372.
	/// </summary>
	protected void MakeRuleButtonLotTicket(int nLotIDSingle)
	{
		WndBase wndBase = MgrWnd.Find(this.ID_LAYER_BUTTON);
		if (wndBase == null)
		{
			return;
		}
		S_FIX_LOT_MANAGE s_FIX_LOT_MANAGE = MgrGVFix.FindDataLotManage(nLotIDSingle);
		int pos_y = 324;
		if (s_FIX_LOT_MANAGE != null && s_FIX_LOT_MANAGE.FLAG_DISP_PROB)
		{
			string tableLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_001);
			InfoWnd tableInfo = new InfoWnd(this.ID_BTN_PARTS_1, 532, pos_y, 0, 0, wndBase);
			GVWPComBtn tableParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, tableLabel);
			tableParam.SetSize(299, 41);
			tableInfo.PARAM = tableParam;
			GVWndComBtn tableBtn = GVWndComBtn.CreateFunc(tableInfo);
			tableBtn.SetParam(nLotIDSingle);
			MgrGVProtcol.RegCallBack(E_PROTO.LOT_PROB, new MgrGVProtcol.CallBackProtocol(this.CB_LOT_PROB_S), new MgrGVProtcol.CallBackProtocol(this.CB_LOT_PROB_F));
			pos_y = 372;
		}
		string ruleLabel = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_003);
		InfoWnd ruleInfo = new InfoWnd(this.ID_BTN_PARTS_TICKET_RULE, 532, pos_y, 0, 0, wndBase);
		GVWPComBtn ruleParam = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, ruleLabel);
		ruleParam.SetSize(299, 41);
		ruleInfo.PARAM = ruleParam;
		GVWndComBtn ruleBtn = GVWndComBtn.CreateFunc(ruleInfo);
		GVWndLotAbout.E_KIND eRuleKind = GVWndLotAbout.E_KIND.TICKET_PARTS;
		// ITEM_ID 26 selects the silver ticket explanation. FUNC_BTN_PARTS_TICKET_RULE moves
		// TICKET_PARTS up to y 83 and leaves the silver one at 183.
		if (s_FIX_LOT_MANAGE.ITEM_ID == 26)
		{
			eRuleKind = GVWndLotAbout.E_KIND.TICKET_PARTS_SILVER;
		}
		ruleBtn.SetParam(eRuleKind);
	}

	/// <summary>
	/// Plain parts lotteries get one rule button at 324 with the kind MATERIAL_PARTS. It uses
	/// ID_BTN_PARTS_SP_RULE, which MakeContents maps to FUNC_BTN_SCOUT_SP_RULE.
	/// </summary>
	protected void MakeRuleButtonLot()
	{
		WndBase wndBase = MgrWnd.Find(this.ID_LAYER_BUTTON);
		if (wndBase == null)
		{
			return;
		}
		string text = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_004);
		InfoWnd infoWnd = new InfoWnd(this.ID_BTN_PARTS_SP_RULE, 532, 324, 0, 0, wndBase);
		GVWPComBtn gVWPComBtn = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, text);
		gVWPComBtn.SetSize(299, 41);
		infoWnd.PARAM = gVWPComBtn;
		GVWndComBtn gVWndComBtn = GVWndComBtn.CreateFunc(infoWnd);
		gVWndComBtn.SetParam(GVWndLotAbout.E_KIND.MATERIAL_PARTS);
	}

	/// <summary>
	/// Called by name from InvokeRepeating, so renaming this method breaks the timer without a
	/// compile error. It rebuilds the scout view in refresh mode unless the card window has set
	/// m_bRotate.
	/// </summary>
	protected void RefreshRecommnedCard()
	{
		if (this.m_bRotate)
		{
			return;
		}
		this.MakeContentsScout(true);
	}

	/// <summary>
	/// Builds the type-specific contents once the button layer exists, and does nothing otherwise.
	/// </summary>
	protected override void MakeLayerChild()
	{
		WndBase wndBase = MgrWnd.Find(this.ID_LAYER_BUTTON);
		if (wndBase == null)
		{
			return;
		}
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		switch (param.TYPE)
		{
		case GVSPItemLottery.E_TYPE.SCOUT:
			// If m_bRotate is true at this point, neither the scout contents nor the refresh timer
			// is set up.
			if (!this.m_bRotate)
			{
				this.MakeContentsScout(false);
				// Unity invokes the named method first after 5 seconds and then every 5 seconds.
				base.InvokeRepeating("RefreshRecommnedCard", 5f, 5f);
			}
			break;
		case GVSPItemLottery.E_TYPE.LOT:
		{
			// Fresh slot IDs must exist before MakeContentsPartsLot, because the sample builders
			// destroy and create slot windows under them.
			for (int i = 0; i < 9; i++)
			{
				this.ID_SLOT_DISP[i] = MgrWnd.GetNewWindowID();
			}
			this.MakeContentsPartsLot();
			break;
		}
		}
	}

	/// <summary>
	/// Lets the base class build the button layer, then clears its hover and hover-out callbacks.
	/// </summary>
	protected override void MakeLayerButton()
	{
		base.MakeLayerButton();
		WndBtn wndBtn = MgrWnd.Find(this.ID_LAYER_BUTTON) as WndBtn;
		if (wndBtn != null)
		{
			wndBtn.m_rFuncOver = null;
			wndBtn.m_rFuncOverOut = null;
		}
	}

	/// <summary>
	/// Returns an officer's drop chance as a fraction. A positive pick-up rate wins, then the
	/// special-card table, and otherwise the rank's probability spread evenly over the SP scout
	/// cards of that rank. Stored rates are in units of 1/10000.
	/// </summary>
	protected float CalculateOfficerDropRate(int nCardID, int nProbID, S_FIX_SCOUT_MANAGE rFixManage, bool bPickUpScout)
	{
		if (bPickUpScout)
		{
			int nPickUpProb = 0;
			nPickUpProb = MgrGVPlayer.CAMPAIGN_LIST.GetPickUpOfficerProb(rFixManage.ID, nCardID);
			if (nPickUpProb > 0)
			{
				// For example, a pick-up rate of 250 gives 250 / 10000 = 0.025.
				float result = nPickUpProb / 10000f;
				return result;
			}
		}
		if (rFixManage.IsSpecialCard())
		{
			return MgrGVFix.GetArrayScoutSpecial().FindProb(rFixManage.OPTION_KIND, rFixManage.OPTION_ID, nCardID);
		}
		S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(nCardID);
		int rank = s_FIX_CARD.RANK;
		S_FIX_SCOUT_PROBABILITY s_FIX_SCOUT_PROBABILITY = MgrGVFix.FindDataScoutProbability(nProbID);
		int nRankProb = s_FIX_SCOUT_PROBABILITY.GetProb(rank);
		S_FIX_ARRAY_CARD arrayCard = MgrGVFix.GetArrayCard();
		int nRankCardCount = arrayCard.GetSPScoutCount(rFixManage, rank);
		// Float division: a rank probability of 300 shared by 6 cards gives 300 / 6 / 10000 =
		// 0.005 per card.
		float fDropRate = (float)nRankProb / nRankCardCount / 10000f;
		return fDropRate;
	}

	/// <summary>
	/// Handles commands from the card window. Command 23 fades the pick-up sprite in and re-enables
	/// refreshes, and 24 fades it out and pauses them. It returns true for every type.
	/// </summary>
	protected bool FUNC_WND_CARD(int _type, object _param)
	{
		switch (_type)
		{
		case 23:
		{
			WndBase pickup = MgrWnd.Find(this.ID_SPR_PICKUP);
			if (pickup != null)
			{
				pickup.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1f, 0.3f, null, 0f);
			}
			this.m_bRotate = false;
			break;
		}
		case 24:
		{
			WndBase pickup = MgrWnd.Find(this.ID_SPR_PICKUP);
			if (pickup != null)
			{
				pickup.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0f, 0.3f, null, 0f);
			}
			this.m_bRotate = true;
			break;
		}
		}
		return true;
	}

	/// <summary>
	/// Only type 0 acts; other types return true untouched. It posts command 23 (E_COM.EXEC_SCOUT)
	/// with the single scout ID, or 24 (E_COM.EXEC_LOT) with the single lot ID, to this window's
	/// own ID. A failed lookup returns false.
	/// </summary>
	protected bool FUNC_BTN_EXEC_SINGLE(int _type, object _param)
	{
		if (_type != 0)
		{
			return true;
		}
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		switch (param.TYPE)
		{
		case GVSPItemLottery.E_TYPE.SCOUT:
		{
			S_FIX_SCOUT_MANAGE_GROUP s_FIX_SCOUT_MANAGE_GROUP = MgrGVFix.FindDataScoutManageGroup(param.GROUP_ID);
			if (s_FIX_SCOUT_MANAGE_GROUP == null)
			{
				return false;
			}
			S_FIX_SCOUT_MANAGE s_FIX_SCOUT_MANAGE = MgrGVFix.FindDataScoutManage(s_FIX_SCOUT_MANAGE_GROUP.SINGLE);
			if (s_FIX_SCOUT_MANAGE == null)
			{
				return false;
			}
			base.PostCommand(this.ID, 23, s_FIX_SCOUT_MANAGE.ID);
			break;
		}
		case GVSPItemLottery.E_TYPE.LOT:
		{
			S_FIX_LOT_MANAGE_GROUP s_FIX_LOT_MANAGE_GROUP = MgrGVFix.FindDataLotManageGroup(param.GROUP_ID);
			if (s_FIX_LOT_MANAGE_GROUP == null)
			{
				return false;
			}
			S_FIX_LOT_MANAGE s_FIX_LOT_MANAGE = MgrGVFix.FindDataLotManage(s_FIX_LOT_MANAGE_GROUP.SINGLE);
			if (s_FIX_LOT_MANAGE == null)
			{
				return false;
			}
			base.PostCommand(this.ID, 24, s_FIX_LOT_MANAGE.ID);
			break;
		}
		}
		return true;
	}

	/// <summary>
	/// Same as the single handler but posts the group's MULTI record. A scout multi still uses
	/// command 23 and a lot multi 24, so the ID alone tells the receiver which draw was chosen.
	/// </summary>
	protected bool FUNC_BTN_EXEC_MULTI(int _type, object _param)
	{
		if (_type != 0)
		{
			return true;
		}
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		switch (param.TYPE)
		{
		case GVSPItemLottery.E_TYPE.SCOUT:
		{
			S_FIX_SCOUT_MANAGE_GROUP s_FIX_SCOUT_MANAGE_GROUP = MgrGVFix.FindDataScoutManageGroup(param.GROUP_ID);
			if (s_FIX_SCOUT_MANAGE_GROUP == null)
			{
				return false;
			}
			S_FIX_SCOUT_MANAGE s_FIX_SCOUT_MANAGE = MgrGVFix.FindDataScoutManage(s_FIX_SCOUT_MANAGE_GROUP.MULTI);
			if (s_FIX_SCOUT_MANAGE == null)
			{
				return false;
			}
			base.PostCommand(this.ID, 23, s_FIX_SCOUT_MANAGE.ID);
			break;
		}
		case GVSPItemLottery.E_TYPE.LOT:
		{
			S_FIX_LOT_MANAGE_GROUP s_FIX_LOT_MANAGE_GROUP = MgrGVFix.FindDataLotManageGroup(param.GROUP_ID);
			if (s_FIX_LOT_MANAGE_GROUP == null)
			{
				return false;
			}
			S_FIX_LOT_MANAGE s_FIX_LOT_MANAGE = MgrGVFix.FindDataLotManage(s_FIX_LOT_MANAGE_GROUP.MULTI);
			if (s_FIX_LOT_MANAGE == null)
			{
				return false;
			}
			base.PostCommand(this.ID, 24, s_FIX_LOT_MANAGE.ID);
			break;
		}
		}
		return true;
	}

	/// <summary>
	/// Returns true only for command type 0.
	/// </summary>
	protected bool FUNC_BTN_PAYMENT(int _type, object _param)
	{
		return _type == 0;
	}

	/// <summary>
	/// _param must be a boxed GVWndLotAbout.E_KIND, as stored by the rule buttons' SetParam; any
	/// other type makes the unboxing cast throw. CHARGE_SCOUT opens at y 133 with the target
	/// scout's max-rarity text, and every other kind opens at 183.
	/// </summary>
	protected bool FUNC_BTN_SCOUT_SP_RULE(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		GVWndLotAbout.E_KIND param = (GVWndLotAbout.E_KIND)_param;
		int width = GVWndLotAbout.CalcWidth();
		int height = GVWndLotAbout.CalcHeight(param);
		string maxRarityStr = string.Empty;
		if (param == GVWndLotAbout.E_KIND.CHARGE_SCOUT)
		{
			S_FIX_SCOUT_MANAGE s_FIX_SCOUT_MANAGE = MgrGVFix.FindDataScoutManage(this.m_nTargetScoutID);
			if (s_FIX_SCOUT_MANAGE != null)
			{
				S_FIX_ARRAY_SCOUT_SPECIAL arrayScoutSpecial = MgrGVFix.GetArrayScoutSpecial();
				if (arrayScoutSpecial != null)
				{
					maxRarityStr = arrayScoutSpecial.GetMaxRarityStr(s_FIX_SCOUT_MANAGE.OPTION_KIND, s_FIX_SCOUT_MANAGE.OPTION_ID);
				}
			}
		}
		int pos_y = 183;
		if (param == GVWndLotAbout.E_KIND.CHARGE_SCOUT)
		{
			pos_y = 133;
		}
		InfoWnd infoWnd = new InfoWnd(BTN_RULE_H, pos_y, width, height, this);
		// The lot ID is passed to the about window only when the campaign marks m_nTargetLotID as
		// a blueprint lot; otherwise 0 is passed.
		if (MgrGVPlayer.CAMPAIGN_LIST.IsBlueprintLot(this.m_nTargetLotID))
		{
			infoWnd.PARAM = new GVWPLotAbout(param, maxRarityStr, this.m_nTargetLotID);
		}
		else
		{
			infoWnd.PARAM = new GVWPLotAbout(param, maxRarityStr, 0);
		}
		infoWnd.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true);
		MgrWnd.CreateModal<GVWndLotAbout>(infoWnd, null, false);
		return true;
	}

	/// <summary>
	/// Opens the parts ticket explanation as a modal over a 960 by 600 sub-UI. TICKET_PARTS sits at
	/// y 83, and other kinds at 183.
	/// </summary>
	protected bool FUNC_BTN_PARTS_TICKET_RULE(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		GVWndLotAbout.E_KIND param = (GVWndLotAbout.E_KIND)_param;
		int width = GVWndLotAbout.CalcWidth();
		int height = GVWndLotAbout.CalcHeight(param);
		int pos_y = 183;
		if (param == GVWndLotAbout.E_KIND.TICKET_PARTS)
		{
			pos_y = 83;
		}
		InfoWnd infoWnd = new InfoWnd(BTN_RULE_H, pos_y, width, height, this);
		infoWnd.PARAM = new GVWPLotAbout(param, null, 0);
		infoWnd.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true);
		MgrWnd.CreateModal<GVWndLotAbout>(infoWnd, null, false);
		return true;
	}

	/// <summary>
	/// Opens the scout ticket explanation. TICKET_SCOUT sits at y 83, and other kinds, such as the
	/// silver one, at 183.
	/// </summary>
	protected bool FUNC_BTN_SCOUT_TICKET_RULE(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		GVWndLotAbout.E_KIND param = (GVWndLotAbout.E_KIND)_param;
		int width = GVWndLotAbout.CalcWidth();
		int height = GVWndLotAbout.CalcHeight(param);
		int pos_y = 183;
		if (param == GVWndLotAbout.E_KIND.TICKET_SCOUT)
		{
			pos_y = 83;
		}
		InfoWnd infoWnd = new InfoWnd(BTN_RULE_H, pos_y, width, height, this);
		infoWnd.PARAM = new GVWPLotAbout(param, null, 0);
		infoWnd.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true);
		MgrWnd.CreateModal<GVWndLotAbout>(infoWnd, null, false);
		return true;
	}

	/// <summary>
	/// Ignores the lot ID stored on the button and looks the single record up again from the group.
	/// It sends SCOUT_PROB with PRIVILEGE_PROB false; the reply reaches CB_SCOUT_PROB_S or
	/// CB_SCOUT_PROB_F, registered when the button was built.
	/// </summary>
	protected bool FUNC_SCOUT_SP_TABLE_SINGLE(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		S_FIX_SCOUT_MANAGE_GROUP s_FIX_SCOUT_MANAGE_GROUP = MgrGVFix.FindDataScoutManageGroup(param.GROUP_ID);
		if (s_FIX_SCOUT_MANAGE_GROUP == null)
		{
			return false;
		}
		S_FIX_SCOUT_MANAGE s_FIX_SCOUT_MANAGE = MgrGVFix.FindDataScoutManage(s_FIX_SCOUT_MANAGE_GROUP.SINGLE);
		if (s_FIX_SCOUT_MANAGE == null)
		{
			return false;
		}
		S_SEND_SCOUT_PROB_DATA s_SEND_SCOUT_PROB_DATA = new S_SEND_SCOUT_PROB_DATA();
		s_SEND_SCOUT_PROB_DATA.LOT_ID = s_FIX_SCOUT_MANAGE.ID;
		s_SEND_SCOUT_PROB_DATA.LOT_TYPE = (byte)s_FIX_SCOUT_MANAGE.CATEGORY;
		s_SEND_SCOUT_PROB_DATA.PRIVILEGE_PROB = false;
		MgrGVProtcol.Send(E_PROTO.SCOUT_PROB, s_SEND_SCOUT_PROB_DATA);
		return true;
	}

	/// <summary>
	/// Same request as the single table, but with PRIVILEGE_PROB set to true.
	/// </summary>
	protected bool FUNC_SCOUT_SP_TABLE_SINGLE_PRIVILEGE(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		S_FIX_SCOUT_MANAGE_GROUP s_FIX_SCOUT_MANAGE_GROUP = MgrGVFix.FindDataScoutManageGroup(param.GROUP_ID);
		if (s_FIX_SCOUT_MANAGE_GROUP == null)
		{
			return false;
		}
		S_FIX_SCOUT_MANAGE s_FIX_SCOUT_MANAGE = MgrGVFix.FindDataScoutManage(s_FIX_SCOUT_MANAGE_GROUP.SINGLE);
		if (s_FIX_SCOUT_MANAGE == null)
		{
			return false;
		}
		S_SEND_SCOUT_PROB_DATA s_SEND_SCOUT_PROB_DATA = new S_SEND_SCOUT_PROB_DATA();
		s_SEND_SCOUT_PROB_DATA.LOT_ID = s_FIX_SCOUT_MANAGE.ID;
		s_SEND_SCOUT_PROB_DATA.LOT_TYPE = (byte)s_FIX_SCOUT_MANAGE.CATEGORY;
		s_SEND_SCOUT_PROB_DATA.PRIVILEGE_PROB = true;
		MgrGVProtcol.Send(E_PROTO.SCOUT_PROB, s_SEND_SCOUT_PROB_DATA);
		return true;
	}

	/// <summary>
	/// Sends SCOUT_PROB for the group's MULTI record, with PRIVILEGE_PROB false.
	/// </summary>
	protected bool FUNC_SCOUT_SP_TABLE_MULTI(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		S_FIX_SCOUT_MANAGE_GROUP s_FIX_SCOUT_MANAGE_GROUP = MgrGVFix.FindDataScoutManageGroup(param.GROUP_ID);
		if (s_FIX_SCOUT_MANAGE_GROUP == null)
		{
			return false;
		}
		S_FIX_SCOUT_MANAGE s_FIX_SCOUT_MANAGE = MgrGVFix.FindDataScoutManage(s_FIX_SCOUT_MANAGE_GROUP.MULTI);
		if (s_FIX_SCOUT_MANAGE == null)
		{
			return false;
		}
		S_SEND_SCOUT_PROB_DATA s_SEND_SCOUT_PROB_DATA = new S_SEND_SCOUT_PROB_DATA();
		s_SEND_SCOUT_PROB_DATA.LOT_ID = s_FIX_SCOUT_MANAGE.ID;
		s_SEND_SCOUT_PROB_DATA.LOT_TYPE = (byte)s_FIX_SCOUT_MANAGE.CATEGORY;
		s_SEND_SCOUT_PROB_DATA.PRIVILEGE_PROB = false;
		MgrGVProtcol.Send(E_PROTO.SCOUT_PROB, s_SEND_SCOUT_PROB_DATA);
		return true;
	}

	/// <summary>
	/// Opens the event explanation modal with the events that have not ended yet, in SCOUT mode.
	/// Its sub-UI is made GVWndComBtn.SpanSubY(7) taller than the window.
	/// </summary>
	protected bool FUNC_BTN_SCOUT_EVENT_SP(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		int width = GVWndEventExp.CalcWidth();
		int height = GVWndEventExp.CalcHeight();
		MgrWnd.CreateModal<GVWndEventExp>(new InfoWnd(0, 0, width, height, this)
		{
			PARAM = new GVWPEventExp(MgrGVPlayer.EVENT_LIST.GetEventListBeforeEnd(), GVWndEventExp.E_TYPE.SCOUT),
			PARAM_SUBUI = new WndParamSubUI(20, 74, width, height + GVWndComBtn.SpanSubY(7), null, true)
		}, null, false);
		return true;
	}

	/// <summary>
	/// Sets NORMAL mode and requests LOT_PROB for the single lot. LOT_ID is a ushort, so the lot ID
	/// must fit in 0..65535.
	/// </summary>
	protected bool FUNC_PARTS_GACHA_TABLE(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		this.m_nLotPartMode = GVSelItemLottery.E_LOT_PART_MODE.NORMAL;
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		S_FIX_LOT_MANAGE_GROUP s_FIX_LOT_MANAGE_GROUP = MgrGVFix.FindDataLotManageGroup(param.GROUP_ID);
		if (s_FIX_LOT_MANAGE_GROUP == null)
		{
			return false;
		}
		S_FIX_LOT_MANAGE s_FIX_LOT_MANAGE = MgrGVFix.FindDataLotManage(s_FIX_LOT_MANAGE_GROUP.SINGLE);
		if (s_FIX_LOT_MANAGE == null)
		{
			return false;
		}
		S_SEND_LOT_PROB_DATA s_SEND_LOT_PROB_DATA = new S_SEND_LOT_PROB_DATA();
		s_SEND_LOT_PROB_DATA.LOT_ID = (ushort)s_FIX_LOT_MANAGE.ID;
		s_SEND_LOT_PROB_DATA.LOT_TYPE = (byte)s_FIX_LOT_MANAGE.CATEGORY;
		MgrGVProtcol.Send(E_PROTO.LOT_PROB, s_SEND_LOT_PROB_DATA);
		return true;
	}

	/// <summary>
	/// Sets CHANGED mode and sends the same LOT_PROB request. The mode is the only difference, and
	/// it reaches the table through CB_LOT_PROB_S.
	/// </summary>
	protected bool FUNC_PARTS_GACHA_TABLE_SP(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		this.m_nLotPartMode = GVSelItemLottery.E_LOT_PART_MODE.CHANGED;
		GVSPItemLottery param = base.GetParam<GVSPItemLottery>();
		S_FIX_LOT_MANAGE_GROUP s_FIX_LOT_MANAGE_GROUP = MgrGVFix.FindDataLotManageGroup(param.GROUP_ID);
		if (s_FIX_LOT_MANAGE_GROUP == null)
		{
			return false;
		}
		S_FIX_LOT_MANAGE s_FIX_LOT_MANAGE = MgrGVFix.FindDataLotManage(s_FIX_LOT_MANAGE_GROUP.SINGLE);
		if (s_FIX_LOT_MANAGE == null)
		{
			return false;
		}
		S_SEND_LOT_PROB_DATA s_SEND_LOT_PROB_DATA = new S_SEND_LOT_PROB_DATA();
		s_SEND_LOT_PROB_DATA.LOT_ID = (ushort)s_FIX_LOT_MANAGE.ID;
		s_SEND_LOT_PROB_DATA.LOT_TYPE = (byte)s_FIX_LOT_MANAGE.CATEGORY;
		MgrGVProtcol.Send(E_PROTO.LOT_PROB, s_SEND_LOT_PROB_DATA);
		return true;
	}

	protected bool FUNC_PARTS_RULE(int _type, object _param)
	{
		return false;
	}

	/// <summary>
	/// On success, opens the scout chance table at x 140 as a modal under ID_CHILD_PROB_TABLE,
	/// passing the received data as its parameter.
	/// </summary>
	protected bool CB_SCOUT_PROB_S(E_PROTO _proto, object _param)
	{
		S_RECV_SCOUT_PROB_DATA pProbData = _param as S_RECV_SCOUT_PROB_DATA;
		int pos_x = 140;
		int pos_y = BTN_RULE_H;
		int width = GVChildScoutChanceTable.CalcWidth();
		int height = GVChildScoutChanceTable.CalcHeight();
		MgrWnd.CreateModal<GVChildScoutChanceTable>(new InfoWnd(this.ID_CHILD_PROB_TABLE, pos_x, pos_y, width, height, this)
		{
			PARAM = pProbData,
			PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true)
		}, null, false);
		return true;
	}

	/// <summary>
	/// When PROTO_RESULT is 1, shows the time-up confirmation with the lottery's name, and
	/// confirming it moves to the LOT scene. Other results show nothing. It returns false in every
	/// case.
	/// </summary>
	protected bool CB_SCOUT_PROB_F(E_PROTO _proto, object _param)
	{
		S_RECV_SCOUT_PROB_DATA s_RECV_SCOUT_PROB_DATA = _param as S_RECV_SCOUT_PROB_DATA;
		if (s_RECV_SCOUT_PROB_DATA.PROTO_RESULT == 1)
		{
			int nLotID = s_RECV_SCOUT_PROB_DATA.LOT_ID;
			S_FIX_SCOUT_MANAGE s_FIX_SCOUT_MANAGE = MgrGVFix.FindDataScoutManage(nLotID);
			string timeUpMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_DSPN_WARNING_TIMEUP, new object[]
			{
				s_FIX_SCOUT_MANAGE.NAME
			});
			WndParamYesNo pYesNoParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, timeUpMes, DefsCol.UI);
			GVWndYesNo.Create(pYesNoParam, new WndYesNo.YesNoCallBack(this.CB_LOT_ERR_MESSAGE), null, true, true);
		}
		return false;
	}

	/// <summary>
	/// On success, opens the parts chance table at 28,65, pairing the received data with the
	/// current m_nLotPartMode.
	/// </summary>
	protected bool CB_LOT_PROB_S(E_PROTO _proto, object _param)
	{
		S_RECV_LOT_PROB_DATA pProbData = _param as S_RECV_LOT_PROB_DATA;
		int pos_x = 28;
		int pos_y = 65;
		int width = GVChildPartsLotTable.CalcWidth();
		int height = GVChildPartsLotTable.CalcHeight();
		MgrWnd.CreateModal<GVChildPartsLotTable>(new InfoWnd(this.ID_CHILD_LOT_PROB_TABLE, pos_x, pos_y, width, height, this)
		{
			PARAM = new GVCPPartsLotTable(pProbData, (int)this.m_nLotPartMode),
			PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true)
		}, null, false);
		return true;
	}

	/// <summary>
	/// Mirrors CB_SCOUT_PROB_F for parts lotteries. PROTO_RESULT 1 shows the time-up message with
	/// the lot's name.
	/// </summary>
	protected bool CB_LOT_PROB_F(E_PROTO _proto, object _param)
	{
		S_RECV_LOT_PROB_DATA s_RECV_LOT_PROB_DATA = _param as S_RECV_LOT_PROB_DATA;
		if (s_RECV_LOT_PROB_DATA.PROTO_RESULT == 1)
		{
			int nLotID = s_RECV_LOT_PROB_DATA.LOT_ID;
			S_FIX_LOT_MANAGE s_FIX_LOT_MANAGE = MgrGVFix.FindDataLotManage(nLotID);
			string timeUpMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_DSPN_WARNING_TIMEUP, new object[]
			{
				s_FIX_LOT_MANAGE.NAME
			});
			WndParamYesNo pYesNoParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, timeUpMes, DefsCol.UI);
			GVWndYesNo.Create(pYesNoParam, new WndYesNo.YesNoCallBack(this.CB_LOT_ERR_MESSAGE), null, true, true);
		}
		return false;
	}

	/// <summary>
	/// Callback for the time-up confirmation. It sets the LOT scene as the next scene.
	/// </summary>
	protected void CB_LOT_ERR_MESSAGE(object _param)
	{
		MgrScene.SetNext((int)E_SYS_SCENE.LOT);
	}

	/// <summary>
	/// Command values used with PostCommand. FUNC_BTN_EXEC_SINGLE and FUNC_BTN_EXEC_MULTI post the
	/// literals 23 and 24, which match EXEC_SCOUT and EXEC_LOT.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		EXEC_SCOUT = 23,
		EXEC_LOT = 24,
		SWITCH_TAB = 25,
		EXEC_SCOUT_RETRY = 26,
		EXEC_LOT_RETRY = 27,
		FINISH_SCOUT_RETRY = 28,
		FINISH_LOT_RETRY = 29
	}

	/// <summary>
	/// Values for m_nLotPartMode, passed to GVCPPartsLotTable as ints. NORMAL is set by the plain
	/// parts table button and CHANGED by the blueprint table button.
	/// </summary>
	public enum E_LOT_PART_MODE
	{
		INVALID,
		NORMAL,
		CHANGED
	}
}

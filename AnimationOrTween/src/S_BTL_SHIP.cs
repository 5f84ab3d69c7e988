/*
 * Holds one ship's battle-time state on top of the inherited ship data: side, order slot, officer
 * skill values, AP and BP, morale, trouble state, and many percentage ratios that start at 100. A
 * fresh instance is filled by one Init method chosen by source: a plain ship, the own fleet with
 * cards, a rental, match, PVP or ladder opponent data, an NPC table row, or a raid boss deck. Each
 * Init method that gets past its early returns also records default durability and crew, which the
 * repair and max-value methods compare against. During battle, the Add and Ignore methods
 * accumulate ratio changes clamped to 0..200, and the Reset methods return groups of ratios to
 * their start values. SetShipSkillEffectForFire and SetShipSkillEffectForDuel rebuild ratios from
 * the ship's three skill slots, and Visible and IsVisible reach the scene object only through
 * MANAGE_ID.
 */
using UnityEngine;

public class S_BTL_SHIP : S_INFO_SHIP
{
	/// <summary>
	/// The player, own-fleet and rental inits set ALLY, and the match, PVP, ladder, NPC and raid
	/// boss inits set ENEMY. GetFlagID, GetMaxDurability and GetMaxCrew branch on this value.
	/// </summary>
	protected E_BATTLE_SIDE m_eSide;
	/// <summary>
	/// Every Init path that assigns it starts at INVALID (no trouble), and ChangeTrouble is the
	/// only method here that changes it afterwards.
	/// </summary>
	protected E_SHIP_TROUBLE m_eTrouble;
	/// <summary>
	/// Key passed to MgrGVShip.Find by Visible and IsVisible. No Init method assigns it, so it must
	/// be set through MANAGE_ID before those lookups can find the ship.
	/// </summary>
	protected int m_nManageID;
	protected S_INFO_UID	m_rOfficerUID;
	/// <summary>
	/// Falls back to 2014 in every init path that has no battle card.
	/// </summary>
	protected int m_nImageID;
	protected int m_nAlgoCount;
	protected int m_nTargetCount;

	/// <summary>
	/// Stays 0 except in InitEnemyPlayer and InitRaidBoss, which copy the NPC officer ID into it. A
	/// non-zero value is what makes IsNPC true.
	/// </summary>
	protected int m_nNPCID;
	protected bool m_bRental;
	/// <summary>
	/// Slot number used by GetFlagID (as m_nOrder - 1), by the keymap bonus lookups, and by
	/// FLEET.GetShipSkillPoint. InitRaidBoss fixes it at 1.
	/// </summary>
	protected int m_nOrder;

	/// <summary>
	/// Percent multipliers where 100 is neutral; for example, a value of 120 is meant to scale a
	/// base of 500 to 600. The Add methods keep them within 0..200, and ResetAllRatio,
	/// ResetAtkRatio and ResetDefRatio restore 100.
	/// </summary>
	protected int m_nRatioAtk = 100;
	protected int m_nRatioDef = 100;
	protected int m_nRatioAddAtk = 100;
	protected int m_nRatioAddDef = 100;
	protected int m_nRatioTroubleAtk = 100;
	protected int m_nRatioTroubleDef = 100;
	protected int m_nRatioDmgBody = 100;
	protected int m_nRatioDmgCrew = 100;
	protected int m_nRatioRecvDmgBody = 100;
	protected int m_nRatioRecvDmgCrew = 100;
	protected int m_nReserveShipDmg;
	protected int m_nReserveSailorDmg;
	protected int m_nRatioRaidBtlTrouble_Fire = 100; 
	protected int m_nRatioRaidBtlTrouble_Smoke = 100; 
	protected int m_nRatioRaidBtlTrouble_Confuse = 100; 

	/// <summary>
	/// Uncorrected starting values. GetRepairBody measures lost condition from m_nConditionDefault,
	/// and GetRepairCrew measures lost crew from m_nSailorDefault.
	/// </summary>
	protected int m_nDurabilityDefault;
	protected int m_nConditionDefault;
	protected int m_nSailorDefault;
	protected int m_nSkillID;
	protected int m_nSkillLV;
	protected int m_nSkillID2;
	/// <summary>
	/// AP comes from the second card's AP power only when that card exists. BP comes from the
	/// battle card, or from a fixed fallback when there is none. Most inits then add the keymap
	/// bonus for the ship's order to both.
	/// </summary>
	protected int m_nAP;
	protected int m_nBP;
	/// <summary>
	/// The own-fleet inits take FLEET.CREW_QUALITY, rentals and opponents get 100, and NPCs and the
	/// raid boss get 50. It is passed with BP to GetAttackValue and GetDefenceValue.
	/// </summary>
	protected int m_nMoral;
	/// <summary>
	/// Only the two InitAllyPlayer variants assign it here: the card's DEEDS value, or 0 without a
	/// card. It scales the repair amounts in GetRepairBody and GetRepairCrew.
	/// </summary>
	protected int m_nDeeds;
	protected int m_nCardID;
	protected int m_nTargetManageID;
	protected AdvOfficer		m_rAdvOfficer;
	protected TrdOfficer		m_rTrdOfficer;
	/// <summary>
	/// Multiplies card BP only in InitAllyPlayer and InitRentalPlayer. On a fresh instance it is
	/// 100 and leaves BP unchanged, so a different value has to be set through RATIO_KILLER_CARD
	/// before those calls to take effect.
	/// </summary>
	protected int m_nRatioKillerCard = 100;
	protected int m_nBatOfficerRarity;
	protected int m_nBatOfficerBreakCount;
	protected int m_nTraOfficerRarity;

	/// <summary>
	/// Unlike the 100-based ratios, these start at 0 and are additive counters. AddRatioMoral grows
	/// them, and ResetMoralDown, ResetRatioForRaidBtl and ResetRecoverRatio return them to 0.
	/// </summary>
	protected int                   m_nRatioMoralUp;
	protected int                   m_nRatioMoralDown;
	protected int                   m_nRatioRecoverBody;
	protected int                   m_nRatioRecoverCrew;
	protected int                   m_nReserveShipRecover;
	protected int                   m_nReserveSailorRecover;
	private   E_SHIP_TROUBLE	m_eReserveTrouble;
	protected bool			m_bIsRumor = false;

	/// <summary>
	/// Plain flags that are only read and written through their properties here.
	/// </summary>
	protected bool			m_bCritical = false;
	protected bool			m_bCriticalGuard = false;
	protected bool			m_bSkillUp = false;
	/// <summary>
	/// Set by both ship-skill methods. It is cleared back to 100 by ResetAtkRatio, ResetDefRatio
	/// and ResetAllRatio alike.
	/// </summary>
	protected int m_nRatioBP = 100;
	/// <summary>
	/// Written only by SetShipSkillEffectForDuel, and no Reset method here touches them.
	/// </summary>
	protected int m_nRatioShortRangeAtk = 100;
	protected int m_nRatioShortRangeDef = 100;
	protected int m_nRatioMiddleRangeAtk = 100;
	protected int m_nRatioMiddleRangeDef = 100;
	protected int m_nRatioLongRangeAtk = 100;
	protected int m_nRatioLongRangeDef = 100;
	protected int m_nRatioCriticalAtk = 100;
	protected int m_nRatioCriticalDef = 100;
	protected int m_nRatioForecast = 100;

	/// <summary>
	/// A separate 100-based set. The HB Add methods clamp each to 0..200, except HB_RATIO_MORAL,
	/// which AddHBRatioMoral leaves unclamped.
	/// </summary>
	protected int m_nHBRatioMoral = 100;
	protected int m_nHBRatioAtk = 100;
	protected int m_nHBRatioDef = 100;
	protected int m_nHBRatioDmgBody = 100;
	protected int m_nHBRatioDmgCrew = 100;
	protected int m_nHBRatioRecvDmgBody = 100;
	protected int m_nHBRatioRecvDmgCrew = 100;

	//***********************************************************
	//
	//***********************************************************
	public S_BTL_SHIP() {}

	//***********************************************************
	//
	//***********************************************************
	public E_BATTLE_SIDE SIDE { get { return m_eSide; } }
	public E_SHIP_TROUBLE TROUBLE { get { return m_eTrouble; } }
	public S_INFO_UID OFFICER_UID { get { return m_rOfficerUID; } }
	public int IMAGE_ID { get { return m_nImageID; } }
	/// <summary>
	/// Any non-zero NPC id counts, so only InitEnemyPlayer and InitRaidBoss produce an NPC here.
	/// </summary>
	public bool IsNPC { get { return m_nNPCID != 0; } }
	public bool IsRENTAL { get { return m_bRental; } }
	public int NPC_ID { get { return m_nNPCID; } }
	public int ORDER { get { return m_nOrder; } }
	public int DURABILITY_DEFAULT { get { return m_nDurabilityDefault; } }
	public int SAILOR_DEFAULT { get { return m_nSailorDefault; } }
	public int SKILL_ID { get { return m_nSkillID; } }
	public int SKILL_LV { get { return m_nSkillLV; } }
	public int SKILL_ID2 { get { return m_nSkillID2; } }
	public int AP { get { return m_nAP; } }
	public int BP { get { return m_nBP; } }
	public int MORAL { get { return m_nMoral; } }
	public AdvOfficer ADV_OFFICER { get { return m_rAdvOfficer; } }
	public TrdOfficer TRD_OFFICER { get { return m_rTrdOfficer; } }
	public int CARD_ID { get { return m_nCardID; } }
	public int TARGET_MANAGE_ID {	get { return m_nTargetManageID; } set { m_nTargetManageID = value; } }
	public int MANAGE_ID { get { return m_nManageID; } set { m_nManageID = value; } }
	public int ALGO_COUNT { get { return m_nAlgoCount; } set { m_nAlgoCount = value; } }
	public int TARGET_COUNT { get { return m_nTargetCount; } set { m_nTargetCount = value; } }
	public int RESERVE_SHIP_DMG { get { return m_nReserveShipDmg; } set { m_nReserveShipDmg = value; } }
	public int RESERVE_SAILOR_DMG { get { return m_nReserveSailorDmg; } set { m_nReserveSailorDmg = value; } }
	public int RATIO_MORAL_UP { get { return m_nRatioMoralUp; } set { m_nRatioMoralUp = value; } }
	public int RATIO_MORAL_DOWN { get { return m_nRatioMoralDown; } set { m_nRatioMoralDown = value; } }
	public int RATIO_ATK { get { return m_nRatioAtk; } set { m_nRatioAtk = value; } }
	public int RATIO_DEF { get { return m_nRatioDef; } set { m_nRatioDef = value; } }
	public int RATIO_ADD_ATK { get { return m_nRatioAddAtk; } set { m_nRatioAddAtk = value; } }
	public int RATIO_ADD_DEF { get { return m_nRatioAddDef; } set { m_nRatioAddDef = value; } }
	public int RATIO_TROUBLE_ATK { get { return m_nRatioTroubleAtk; } set { m_nRatioTroubleAtk = value; } }
	public int RATIO_TROUBLE_DEF { get { return m_nRatioTroubleDef; } set { m_nRatioTroubleDef = value; } }
	public int RATIO_DMG_BODY { get { return m_nRatioDmgBody; } set { m_nRatioDmgBody = value; } }
	public int RATIO_DMG_CREW { get { return m_nRatioDmgCrew; } set { m_nRatioDmgCrew = value; } }
	public int RATIO_RECV_DMG_BODY { get { return m_nRatioRecvDmgBody; } set { m_nRatioRecvDmgBody = value; } }
	public int RATIO_RECV_DMG_CREW { get { return m_nRatioRecvDmgCrew; } set { m_nRatioRecvDmgCrew = value; } }
	public int RATIO_BODY_RECOVER { get { return m_nRatioRecoverBody; } set { m_nRatioRecoverBody = value; } }
	public int RATIO_CREW_RECOVER { get { return m_nRatioRecoverCrew; } set { m_nRatioRecoverCrew = value; } }
	public int RESERVE_SHIP_RECOVER { get { return m_nReserveShipRecover; } set { m_nReserveShipRecover = value; } }
	public int RESERVE_SAILOR_RECOVER { get { return m_nReserveSailorRecover; } set { m_nReserveSailorRecover = value; } }
	public E_SHIP_TROUBLE RESERVER_TROUBLE { get { return m_eReserveTrouble; } set { m_eReserveTrouble = value; } }
	public bool IsRUMOR { get { return m_bIsRumor; } set { m_bIsRumor = value; } }

	public int RATIO_KILLER_CARD { get { return m_nRatioKillerCard; } set { m_nRatioKillerCard = value; } }

	public int BAT_OFFICER_RARITY { get { return m_nBatOfficerRarity; } set { m_nBatOfficerRarity = value; } }
	public int BAT_OFFICER_BREAK_COUNT { get { return m_nBatOfficerBreakCount; } set { m_nBatOfficerBreakCount = value; } }
	public int TRA_OFFICER_RARITY { get { return m_nTraOfficerRarity; } set { m_nTraOfficerRarity = value; } }

	public bool CRITICAL { get { return m_bCritical; } set { m_bCritical = value; } }
	public bool CRITICAL_GUARD { get { return m_bCriticalGuard; } set { m_bCriticalGuard = value; } }
	public bool SKILL_UP { get { return m_bSkillUp; } set { m_bSkillUp = value; } }

	public int RATIO_RAID_BTL_TROUBLE_FIRE { get { return m_nRatioRaidBtlTrouble_Fire; } set { m_nRatioRaidBtlTrouble_Fire = value; } } 
	public int RATIO_RAID_BTL_TROUBLE_SMOKE { get { return m_nRatioRaidBtlTrouble_Smoke; } set { m_nRatioRaidBtlTrouble_Smoke = value; } } 
	public int RATIO_RAID_BTL_TROUBLE_CONFUSE { get { return m_nRatioRaidBtlTrouble_Confuse; } set { m_nRatioRaidBtlTrouble_Confuse = value; } } 

	public int RATIO_BP { get { return m_nRatioBP; } set { m_nRatioBP = value; } }
	public int RATIO_SHORT_ATK { get { return m_nRatioShortRangeAtk; } set { m_nRatioShortRangeAtk = value; } }
	public int RATIO_SHORT_DEF { get { return m_nRatioShortRangeDef; } set { m_nRatioShortRangeDef = value; } }
	public int RATIO_MIDDLE_ATK { get { return m_nRatioMiddleRangeAtk; } set { m_nRatioMiddleRangeAtk = value; } }
	public int RATIO_MIDDLE_DEF { get { return m_nRatioMiddleRangeDef; } set { m_nRatioMiddleRangeDef = value; } }
	public int RATIO_LONG_ATK { get { return m_nRatioLongRangeAtk; } set { m_nRatioLongRangeAtk = value; } }
	public int RATIO_LONG_DEF { get { return m_nRatioLongRangeDef; } set { m_nRatioLongRangeDef = value; } }
	public int RATIO_CRITICAL_ATK { get { return m_nRatioCriticalAtk; } set { m_nRatioCriticalAtk = value; } }
	public int RATIO_CRITICAL_DEF { get { return m_nRatioCriticalDef; } set { m_nRatioCriticalDef = value; } }
	public int RATIO_FORECAST { get { return m_nRatioForecast; } set { m_nRatioForecast = value; } }

	public int HB_RATIO_MORAL { get { return m_nHBRatioMoral; } set { m_nHBRatioMoral = value; } }
	public int HB_RATIO_ATK { get { return m_nHBRatioAtk; } set { m_nHBRatioAtk = value; } }
	public int HB_RATIO_DEF { get { return m_nHBRatioDef; } set { m_nHBRatioDef = value; } }
	public int HB_RATIO_DMG_BODY { get { return m_nHBRatioDmgBody; } set { m_nHBRatioDmgBody = value; } }
	public int HB_RATIO_DMG_CREW { get { return m_nHBRatioDmgCrew; } set { m_nHBRatioDmgCrew = value; } }
	public int HB_RATIO_RECV_DMG_BODY { get { return m_nHBRatioRecvDmgBody; } set { m_nHBRatioRecvDmgBody = value; } }
	public int HB_RATIO_RECV_DMG_CREW { get { return m_nHBRatioRecvDmgCrew; } set { m_nHBRatioRecvDmgCrew = value; } }
	//***********************************************************
	//
	//***********************************************************
	public void Init(S_INFO_SHIP _base)
	{
		// 初期

		// 基本値
		Clone(_base);

		// 補正無付与の最大値
		m_nDurabilityDefault = m_nDurability;
		// Both defaults are read after Clone(_base), so they equal whatever durability and crew
		// that call left, with no condition scaling.
		m_nSailorDefault = m_nCrew;
	}

	//***********************************************************
	//
	//***********************************************************
	public void InitAllyPlayer(S_INFO_SHIP rBase, S_INFO_CARD rInfoCard, S_INFO_CARD rInfoCardAdv, S_INFO_CARD rInfoCardTrd, int nOrder)
	{
		// 初期

		// 基本値
		Clone(rBase);

		// ステータス
		m_nConditionDefault = CONDITION;
		// Multiplying before dividing keeps integer precision: MAX_DURABILITY 1000 at CONDITION 80
		// gives 800, and 999 at 33 gives 32967/100 = 329. Writing 80/100 first would give 0.
		m_nDurabilityDefault = MAX_DURABILITY * CONDITION / 100;
		// The current durability is overwritten with the scaled default, so an own-fleet ship
		// enters battle at its condition-scaled durability rather than the cloned value.
		m_nDurability = m_nDurabilityDefault;
		m_nSailorDefault = m_nCrew;

		// その他
		m_rUID = rBase.UID;
		m_eTrouble = E_SHIP_TROUBLE.INVALID;
		m_eSide = E_BATTLE_SIDE.ALLY;
		// rInfoCard is dereferenced here and below without a check, so this path needs a battle
		// card; InitAllyPlayerForEmptyBPCap covers the case without one.
		m_nImageID = rInfoCard.GetImageID();
		m_nOrder = nOrder;

		// カードパラメータ
		m_rOfficerUID = rInfoCard.UID;
		m_nSkillID = rInfoCard.SKILL;
		m_nSkillLV = rInfoCard.SKILL_LV;
		m_nSkillID2 = rInfoCard.GetExtraSkillID();
		// Integer math with the killer ratio: power 500 at ratio 120 gives 60000/100 = 600, and at
		// the default ratio 100 the BP stays 500.
		m_nBP = rInfoCard.GetPower(E_OFFICER_POW_KIND.BP) * m_nRatioKillerCard / 100;
		m_nMoral = MgrGVPlayer.FLEET.CREW_QUALITY;
		m_nDeeds = rInfoCard.DEEDS;
		// Both officer objects are built even when the card is null. AP is assigned only when the
		// card exists, so without it AP keeps its prior value (0 on a fresh instance) before the
		// bonus is added.
		m_rAdvOfficer = new AdvOfficer(rInfoCardAdv, false);
		m_rTrdOfficer = new TrdOfficer (rInfoCardTrd, false);
		if (rInfoCardAdv != null)
		{
			m_nAP = rInfoCardAdv.GetPower(E_OFFICER_POW_KIND.AP);
		}
		m_nCardID = rInfoCard.ID ;

		// キーマップボーナス
		m_nAP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.AP, nOrder);
		// The bonuses are added after BP and AP get their card values. Moving these lines earlier
		// would let those assignments overwrite the bonus.
		m_nBP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.BP, nOrder);
	}


	/// <summary>
	/// Own-fleet setup for a ship without a battle card. It follows InitAllyPlayer, but uses image
	/// 2014, zero skills and deeds, and BP of 1000 in the battle tutorial or 300 otherwise. It does
	/// not assign m_rUID or m_nCardID itself.
	/// </summary>
	public void InitAllyPlayerForEmptyBPCap(S_INFO_SHIP rBase, S_INFO_CARD rInfoCardAdv, S_INFO_CARD rInfoCardTrd, int nOrder)
	{
		// 基本値
		Clone(rBase);

		// ステータス
		m_nConditionDefault = CONDITION;
		m_nDurabilityDefault = MAX_DURABILITY * CONDITION / 100;
		m_nDurability = m_nDurabilityDefault;
		m_nSailorDefault = m_nCrew;

		// その他
		m_eTrouble = E_SHIP_TROUBLE.INVALID;
		m_eSide = E_BATTLE_SIDE.ALLY;
		m_nImageID = 2014;
		m_nOrder = nOrder;

		// カードパラメータ
		m_nSkillID = 0;
		m_nSkillLV = 0;
		m_nSkillID2 = 0;
		// This fixed BP skips the killer-card ratio; only the keymap bonus below is added to it.
		m_nBP = TBL_TUTORIAL.IsBattleTutorial() ? 1000 : 300;
		m_nMoral = MgrGVPlayer.FLEET.CREW_QUALITY;
		m_nDeeds = 0;
		m_rAdvOfficer = new AdvOfficer(rInfoCardAdv, false);
		m_rTrdOfficer = new TrdOfficer (rInfoCardTrd, false);
		if (rInfoCardAdv != null)
		{
			m_nAP = rInfoCardAdv.GetPower(E_OFFICER_POW_KIND.AP);
		}

		// キーマップボーナス
		m_nAP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.AP, nOrder);
		m_nBP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.BP, nOrder);
	}

	//***********************************************************
	//
	//***********************************************************
	public bool InitRentalPlayer(S_INFO_RENTAL rRental, int nOrder)
	{
		// An inactive rental returns false before anything is assigned, so the instance keeps its
		// previous state.
		if (rRental.IsACTIVE == false) return false;

		// 基本値
		Clone(rRental.SHIP);

		// ステータス
		m_bRental = true;
		// Unlike the own-fleet inits, the rental defaults are the cloned durability and crew
		// without condition scaling.
		m_nDurabilityDefault = m_nDurability;
		m_nSailorDefault = m_nCrew;

		// ボトルキャップ
		S_INFO_CARD rB = rRental.GetBtlCap();

		// その他
		m_rUID = rRental.SHIP.UID;
		m_eTrouble = E_SHIP_TROUBLE.INVALID;
		m_eSide = E_BATTLE_SIDE.ALLY;
		// Every card-derived value in this method falls back separately when rB is null. Image
		// 2014, skills 0, rarity 0 and card ID 0 pair with the tutorial-dependent BP.
		m_nImageID = (rB != null) ? rB.GetImageID() : 2014;
		m_nOrder = nOrder;

		// カード
		m_nSkillID  = (rB != null) ? rB.SKILL : 0;
		m_nSkillLV  = (rB != null) ? rB.SKILL_LV : 0;
		m_nSkillID2 = (rB != null) ? rB.RENTAL_HIDDEN_SKILL : 0;
		// With a card, power 400 at killer ratio 150 gives 600. Without one, BP is 1000 in the
		// battle tutorial and 300 otherwise, before the keymap bonus.
		m_nBP       = (rB != null) ? rB.GetPower(E_OFFICER_POW_KIND.BP) * m_nRatioKillerCard / 100 : (TBL_TUTORIAL.IsBattleTutorial() ? 1000 : 300);

		// その他
		m_nMoral = 100;
		// The rental path passes true as the second constructor argument, where the own-fleet
		// inits pass false.
		m_rAdvOfficer = new AdvOfficer(rRental.GetAdvCap(), true);
		if (rRental.GetAdvCap() != null)
		{
			m_nAP = rRental.GetAdvCap().GetPower(E_OFFICER_POW_KIND.AP);
		}

		// レアリティ
		m_nBatOfficerRarity = (rB != null) ? rB.GetRarity() : 0;
		m_nBatOfficerBreakCount = (rB != null) ? rB.BREAK_COUNT : 0;
		S_INFO_CARD c = rRental.GetTradeCap();
		m_nTraOfficerRarity = (c != null) ? c.GetRarity() : 0;
		m_rTrdOfficer = new TrdOfficer(c, true);
		m_nCardID = (rB != null) ? rB.ID : 0;
		// キーマップボーナス
		m_nAP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.AP, nOrder);
		m_nBP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.BP, nOrder);

		return true;
	}

	//***********************************************************
	//
	//***********************************************************
	public bool InitRentalPlayerForEmptyBPCap(S_INFO_RENTAL rRental, int nOrder)
	{
		if (rRental.IsACTIVE == false) return false;

		// 基本値
		Clone(rRental.SHIP);

		// ステータス
		m_bRental = true;
		m_nDurabilityDefault = m_nDurability;
		m_nSailorDefault = m_nCrew;

		// その他
		m_eTrouble = E_SHIP_TROUBLE.INVALID;
		m_eSide = E_BATTLE_SIDE.ALLY;
		m_nImageID = 2014;
		m_nOrder = nOrder;

		// カード
		m_nSkillID  = 0;
		m_nSkillLV  = 0;
		m_nSkillID2 = 0;
		m_nBP       = TBL_TUTORIAL.IsBattleTutorial() ? 1000 : 300;

		// その他
		m_nMoral    = 100;
		// This path passes false to both officer constructors, unlike InitRentalPlayer, which
		// passes true.
		m_rAdvOfficer = new AdvOfficer(rRental.GetAdvCap(), false);
		if (rRental.GetAdvCap() != null)
		{
			m_nAP = rRental.GetAdvCap().GetPower(E_OFFICER_POW_KIND.AP);
		}

		// レアリティ
		m_nBatOfficerRarity = 0;
		m_nBatOfficerBreakCount = 0;
		S_INFO_CARD c = rRental.GetTradeCap();
		m_nTraOfficerRarity = (c != null) ? c.GetRarity() : 0;
		m_rTrdOfficer = new TrdOfficer(c, false);

		// キーマップボーナス
		m_nAP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.AP, nOrder);
		m_nBP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.BP, nOrder);

		return true;
	}

	//***********************************************************
	//
	//***********************************************************
	public bool InitMatchPlayer(int nIndex, int nOrder)
	{
		// Both the match data and the ship at nIndex must be active; otherwise the method returns
		// false with the instance untouched.
		if (MgrGVPlayer.MATCH.IsActive() == false) return false;
		if (MgrGVPlayer.MATCH.IsActiveShip(nIndex) == false) return false;

		// 船参照
		S_INFO_SHIP rShip = MgrGVPlayer.MATCH.GetShip(nIndex);

		// 基本値
		Clone(rShip);

		// ステータス
		m_nDurabilityDefault = m_nDurability;
		m_nSailorDefault = m_nCrew;

		// その他
		m_rUID = rShip.UID;
		m_eTrouble = E_SHIP_TROUBLE.INVALID;
		// Match opponents are always placed on the ENEMY side with neutral morale 100.
		m_eSide = E_BATTLE_SIDE.ENEMY;
		m_nOrder = nOrder;
		m_nMoral = 100;

		// カード参照
		S_INFO_CARD rInfoCard = MgrGVPlayer.MATCH.GetBtlCap(nIndex);
		// Without a battle card, the same fallbacks as the empty-card player paths apply, and card
		// ID and rarity are not assigned.
		if (rInfoCard == null)
		{
			// カードなし
			m_nImageID = 2014;
			m_nSkillID = 0;
			m_nSkillLV = 0;
			m_nSkillID2 = 0;
			m_nBP = TBL_TUTORIAL.IsBattleTutorial() ? 1000 : 300;
		}
		else
		{
			// カードあり
			m_nImageID = rInfoCard.GetImageID();
			m_nSkillID = rInfoCard.SKILL;
			m_nSkillLV = rInfoCard.SKILL_LV;
			m_nSkillID2 = rInfoCard.GetExtraSkillID();
			m_nBP = rInfoCard.GetPower(E_OFFICER_POW_KIND.BP);
			// Because a battle card exists in this branch, SetCardID takes its ID from the battle
			// card.
			SetCardID(MgrGVPlayer.MATCH, nIndex);
			m_nBatOfficerRarity = rInfoCard.GetRarity();
			m_nBatOfficerBreakCount =rInfoCard.BREAK_COUNT;
		}

		// アドバンスカード
		S_INFO_CARD rInfoCardAdv = MgrGVPlayer.MATCH.GetAdvCap(nIndex);
		m_rAdvOfficer = new AdvOfficer(rInfoCardAdv, false);

		// トレードカード
		S_INFO_CARD rInfoCardTrd = MgrGVPlayer.MATCH.GetTradeCap(nIndex);
		m_rTrdOfficer = new TrdOfficer(rInfoCardTrd, false);
		// The trade card is fetched again for its rarity, which is 0 when none is present.
		S_INFO_CARD rInfoCardTar = MgrGVPlayer.MATCH.GetTradeCap(nIndex);
		m_nTraOfficerRarity = (rInfoCardTar != null) ? rInfoCardTar.GetRarity() : 0;

		// AP comes from the second card's AP power only when that card exists; the keymap bonus is
		// added either way.
		if (rInfoCardAdv != null)
		{
			m_nAP = rInfoCardAdv.GetPower(E_OFFICER_POW_KIND.AP);
		}

		// キーマップボーナス
		m_nAP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.AP, nOrder);
		m_nBP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.BP, nOrder);

		return true;
	}

	//***********************************************************
	//
	//***********************************************************
	public bool InitPVPPlayer(int nIndex, int nOrder)
	{
		// Same flow as InitMatchPlayer, but reading MgrGVPlayer.PVP; false is returned when the
		// PVP data or the ship slot is inactive.
		if (MgrGVPlayer.PVP.IsActive() == false) return false;
		if (MgrGVPlayer.PVP.IsActiveShip(nIndex) == false) return false;

		// 船参照
		S_INFO_SHIP rShip = MgrGVPlayer.PVP.GetShip(nIndex);

		// 基本値
		Clone(rShip);

		// ステータス
		m_nDurabilityDefault = m_nDurability;
		m_nSailorDefault = m_nCrew;

		// その他
		m_rUID = rShip.UID;
		m_eTrouble = E_SHIP_TROUBLE.INVALID;
		m_eSide = E_BATTLE_SIDE.ENEMY;
		m_nOrder = nOrder;
		m_nMoral = 100;

		// カード参照
		S_INFO_CARD rInfoCard = MgrGVPlayer.PVP.GetBtlCap(nIndex);
		if (rInfoCard == null)
		{
			// カードなし
			m_nImageID = 2014;
			m_nSkillID = 0;
			m_nSkillLV = 0;
			m_nSkillID2 = 0;
			m_nBP = TBL_TUTORIAL.IsBattleTutorial() ? 1000 : 300;
		}
		else
		{
			// カードあり
			m_nImageID = rInfoCard.GetImageID();
			m_nSkillID = rInfoCard.SKILL;
			m_nSkillLV = rInfoCard.SKILL_LV;
			m_nSkillID2 = rInfoCard.GetExtraSkillID();
			m_nBP = rInfoCard.GetPower(E_OFFICER_POW_KIND.BP);
			// Resolves the card ID through the S_INFO_PVP overload of SetCardID.
			SetCardID(MgrGVPlayer.PVP, nIndex);
			m_nBatOfficerRarity = rInfoCard.GetRarity();
			m_nBatOfficerBreakCount =rInfoCard.BREAK_COUNT;
		}

		// アドバンスカード
		S_INFO_CARD rInfoCardAdv = MgrGVPlayer.PVP.GetAdvCap(nIndex);
		m_rAdvOfficer = new AdvOfficer(rInfoCardAdv, false);
		// Here AP is read right after the second officer is built, before the trade card, and the
		// result matches the match path's order.
		if (rInfoCardAdv != null)
		{
			m_nAP = rInfoCardAdv.GetPower(E_OFFICER_POW_KIND.AP);
		}

		// トレードカード
		S_INFO_CARD rInfoCardTrd = MgrGVPlayer.PVP.GetTradeCap(nIndex);
		m_rTrdOfficer = new TrdOfficer(rInfoCardTrd, false);
		S_INFO_CARD rInfoCardTar = MgrGVPlayer.PVP.GetTradeCap(nIndex);
		m_nTraOfficerRarity = (rInfoCardTar != null) ? rInfoCardTar.GetRarity() : 0;

		// キーマップボーナス
		m_nAP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.AP, nOrder);
		m_nBP += MgrGVBattle2.GetKeyMapBonus(E_OFFICER_POW_KIND.BP, nOrder);

		return true;
	}

	/// <summary>
	/// Takes the first card found in the order battle, second, trade. For example, with no battle
	/// card and a second card of ID 12, m_nCardID becomes 12. If none exists, m_nCardID is left
	/// unchanged.
	/// </summary>
	protected  void SetCardID(S_INFO_PVP rInfoMatch, int nIndex)
	{
		// カード参照
		S_INFO_CARD rInfoCard = rInfoMatch.GetBtlCap(nIndex);
		if (rInfoCard != null)
		{
			m_nCardID = rInfoCard.ID;
			return;
		}

		// カード参照
		rInfoCard = rInfoMatch.GetAdvCap(nIndex);
		if (rInfoCard != null)
		{
			m_nCardID = rInfoCard.ID;
			return;
		}

		// カード参照
		rInfoCard = rInfoMatch.GetTradeCap(nIndex);
		if (rInfoCard != null)
		{
			m_nCardID = rInfoCard.ID;
			return;
		}
	}


	/// <summary>
	/// Ladder opponent setup with the same guards as the PVP path. GetBtlCap(nIndex) is
	/// dereferenced without a null check, so this path requires a battle card at that index.
	/// </summary>
	public  bool InitLadderPVPPlayer(int nIndex, int nOrder)
	{
		if (MgrGVPlayer.LADDER_PVP.IsActive() == false) return false;
		if (MgrGVPlayer.LADDER_PVP.IsActiveShip(nIndex) == false) return false;
		
		// 船参照
		S_INFO_SHIP ship = MgrGVPlayer.LADDER_PVP.GetShip(nIndex);
		
		// 基本値
		Clone(ship);
		
		// ステータス
		m_nDurabilityDefault = m_nDurability;
		m_nSailorDefault = m_nCrew;
		
		// その他
		m_rUID = ship.UID;
		m_eTrouble = E_SHIP_TROUBLE.INVALID;
		m_eSide = E_BATTLE_SIDE.ENEMY;
		m_nImageID = MgrGVPlayer.LADDER_PVP.GetBtlCap(nIndex).GetImageID();
		m_nOrder = nOrder;
		
		// カードパラメータ
		m_nSkillID = MgrGVPlayer.LADDER_PVP.GetBtlCap(nIndex).SKILL;
		m_nSkillLV = MgrGVPlayer.LADDER_PVP.GetBtlCap(nIndex).SKILL_LV;
		m_nSkillID2 = MgrGVPlayer.LADDER_PVP.GetBtlCap(nIndex).GetExtraSkillID();
		m_nBP =  MgrGVPlayer.LADDER_PVP.GetBtlCap(nIndex).GetPower(E_OFFICER_POW_KIND.BP);
		m_nMoral = 100;
		// A battle card exists by this point, so the ID comes from it.
		SetCardID(MgrGVPlayer.LADDER_PVP, nIndex);
		
		// アドバランス
		S_INFO_CARD rInfoCardAdv = MgrGVPlayer.LADDER_PVP.GetAdvCap(nIndex);
		m_rAdvOfficer = new AdvOfficer(rInfoCardAdv, false);
		
		// トレード
		S_INFO_CARD rInfoCardTrd = MgrGVPlayer.LADDER_PVP.GetTradeCap(nIndex);
		m_rTrdOfficer = new TrdOfficer(rInfoCardTrd, false);
		if (rInfoCardAdv != null)
		{
			m_nAP = rInfoCardAdv.GetPower(E_OFFICER_POW_KIND.AP);
		}
		return true;
	}

	/// <summary>
	/// Same battle, second, trade fallback as the S_INFO_PVP overload, for ladder data.
	/// </summary>
	protected void SetCardID(S_INFO_LADDER_PVP rInfoMatch, int nIndex)
	{
		// カード参照
		S_INFO_CARD rInfoCard = rInfoMatch.GetBtlCap(nIndex);
		if (rInfoCard != null)
		{
			m_nCardID = rInfoCard.ID;
			return;
		}
		
		// カード参照
		rInfoCard = rInfoMatch.GetAdvCap(nIndex);
		if (rInfoCard != null)
		{
			m_nCardID = rInfoCard.ID;
			return;
		}
		
		// カード参照
		rInfoCard = rInfoMatch.GetTradeCap(nIndex);
		if (rInfoCard != null)
		{
			m_nCardID = rInfoCard.ID;
			return;
		}
	}

	/// <summary>
	/// Same fallback order again, for match data; with no card found, m_nCardID keeps its value.
	/// </summary>
	protected void SetCardID(S_INFO_MATCH rInfoMatch, int nIndex)
	{
		// カード参照
		S_INFO_CARD rInfoCard = rInfoMatch.GetBtlCap(nIndex);
		if (rInfoCard != null)
		{
			m_nCardID = rInfoCard.ID;
			return;
		}

		// カード参照
		rInfoCard = rInfoMatch.GetAdvCap(nIndex);
		if (rInfoCard != null)
		{
			m_nCardID = rInfoCard.ID;
			return;
		}

		// カード参照
		rInfoCard = rInfoMatch.GetTradeCap(nIndex);
		if (rInfoCard != null)
		{
			m_nCardID = rInfoCard.ID;
			return;
		}
	}
	//***********************************************************
	//
	//***********************************************************
	public void InitEnemyPlayer(int nNPCShipID, int nNPCOfficerID, int nOrder, int nStep = 0, bool bBalance = false,bool bEventBoss = false)
	{
		// The NPC ship, ship base and officer lookups each return early when missing, and only the
		// first one logs. Nothing is assigned before these checks, so a failed lookup leaves the
		// instance as it was.
		S_FIX_NPC_SHIP rShip = MgrGVFix.FindDataNPCShip(nNPCShipID);
		if (rShip == null)
		{
			Debug.LogError("NPC Ship data is null. ID is " + nNPCShipID + " invalid.");
			return;
		}

		S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase(rShip.SHIP_KIND);
		if (rShipBase == null)
		{
			return;
		}

		S_FIX_NPC_OFFICER rOfficer = MgrGVFix.FindDataNPCOfficer(nNPCOfficerID);
		if (rOfficer == null)
		{
			return;
		}

		// ドック表示用
		m_nModelID 	 = rShipBase.MODEL_ID;
		m_nStillID 	 = rShipBase.IMAGE_ID;
		int nBodyCol = rShip.BODY_COLOR;
		int nSailCol = rShip.SAIL_COLOR;
		// A colour of 0 in the NPC ship row means the base ship's colour is used, provided that
		// colour is non-zero.
		if (nBodyCol == 0 && rShipBase.BODY_COLOR != 0)
		{
			nBodyCol = rShipBase.BODY_COLOR;
		}
		if (nSailCol == 0 && rShipBase.SAIL_COLOR != 0)
		{
			nSailCol = rShipBase.SAIL_COLOR;
		}

		// ドック表示用(戦闘で使わないかもしれないので最後にコピーしているが良し悪しが分からないので)
		int nMaxDur = rShip.MAX_DURABILITY;
		int nMaxCrew = rShip.MAX_CREW;
		// ボス補正
		if(bEventBoss) {
			// The boss scale grows by 45 percent per step: step 2 gives 190, so durability 1000
			// becomes 1900. Step 0 leaves both values unchanged.
			nMaxDur = nMaxDur * (100 + nStep * 45) / 100;
			nMaxCrew = nMaxCrew * (100 + nStep * 45) / 100;

		}
        
		m_nKindID 	 = rShip.SHIP_KIND;
		m_nCondition = 100;
		// The crew field is a ushort, so the scaled crew is narrowed here, while m_nMaxCrew below
		// keeps the full int.
		m_nCrew  	 = (ushort)nMaxCrew;
		m_nDurability= nMaxDur;
		m_nSymbolCol = rShip.SYMBOL_COLOR;
		m_nSailCol  = nSailCol;
		m_nBodyCol  = nBodyCol;
		m_nAttack   = rShipBase.ATTACK;
		m_nDefense  = rShipBase.DEFENSE;
		m_nAptitudeBP	= rShipBase.APTITUDE_BP;
		m_nMaxParts = 8;
		// The parts ID goes either to the emblem field or to parts slot 0, depending on
		// S_FIX_SHIP_PARTS.IsEmblem.
		if (S_FIX_SHIP_PARTS.IsEmblem(rShip.PARTS_ID))
		{
			m_nRentalEmblemID = rShip.PARTS_ID;
		}
		else
		{
			m_arRentalPartsID[0] = rShip.PARTS_ID;
		}

		// ここまで

		// ステータス
		m_nConditionDefault = CONDITION;
		// The defaults equal the boss-scaled maxima, so a fresh NPC starts at full durability and
		// crew with condition 100.
		m_nDurabilityDefault = m_nDurability;
		m_nSailorDefault = m_nCrew;
		// These stored maxima are what GetMaxDurability and GetMaxCrew return for the ENEMY side.
		m_nMaxCrew = nMaxCrew;
		m_nMaxDurability = nMaxDur;

		// その他
		m_eTrouble = E_SHIP_TROUBLE.INVALID;
		m_eSide = E_BATTLE_SIDE.ENEMY;
		m_nImageID = (int)rOfficer.IMAGE_ID;
		// A non-zero officer ID marks the ship as NPC through IsNPC.
		m_nNPCID = rOfficer.ID;
		m_nOrder = nOrder;

		// カードパラメータ
		m_nSkillID = rOfficer.SKILL_ID;
		m_nSkillLV = rOfficer.SKILL_LV;
		m_nBP = rOfficer.GetParam(E_OFFICER_POW_KIND.BP);
		m_nMoral = 50;
		m_eAttr = (E_BATTLE_ATTR)rShipBase.ATTR;

		// キャンペーンクエストのLowダメージイベント
		if (bBalance)
		{
			// The BP adjustments below stack in order. Starting from 1000, balance gives 800; boss
			// step 3 gives 800 * 115 / 100 = 920; the weak campaign then gives 690. Each float
			// cast truncates, so 333 * 0.8 = 266.4 becomes 266.
			float fRate = 0.80f;
			m_nBP = (int)(m_nBP * fRate);

		}
		// イベントボス用
		if (bEventBoss)
		{
			// The boss BP scale rises by 5 percent per step, far less than the 45 percent applied
			// to durability and crew.
			int nCut = 100 + nStep * 5;
			m_nBP = m_nBP * nCut / 100;
		}

		// ウィークキャンペーン
		if (MgrGVPlayer.EVENT_LIST.IsActive() == false && MgrGVPlayer.CAMPAIGN_LIST.IsActiveWeakEnemy() == true)
		{
	    	float fWeakRate = 0.75f;
			m_nBP = (int)(m_nBP * fWeakRate);
		}

	}

	//***********************************************************
	//
	//***********************************************************
	public void InitRaidBoss(S_FIX_NPC_DECK rFixRaidBoss)
	{
		// A null deck logs and returns, and so do a missing first ship or officer (the latter
		// without a log).
		if (rFixRaidBoss == null)
		{
			Debug.LogError("FIX RAID BOSS DATA IS NULL");
			return;
		}

		// データを取得するために仮のIDを指定して処理する
		S_FIX_NPC_SHIP rShip = MgrGVFix.FindDataNPCShip(rFixRaidBoss.GetShip(0));
		if (rShip == null)
		{
			Debug.LogError("NPC Ship data is null. ID is " + 0 + " invalid.");
			return;
		}
		
		S_FIX_NPC_OFFICER rOfficer = MgrGVFix.FindDataNPCOfficer(rFixRaidBoss.GetOfficer(0));
		if (rOfficer == null) return;
		
		// 基本データ
		S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase(rShip.SHIP_KIND);
		if (rShipBase == null) return;
		
		// ドック表示用
		m_nModelID 	 = rShipBase.MODEL_ID;
		m_nStillID 	 = rShipBase.IMAGE_ID;
		int nBodyCol = rShip.BODY_COLOR;
		int nSailCol = rShip.SAIL_COLOR;
		if (nBodyCol == 0 && rShipBase.BODY_COLOR != 0)
		{
			nBodyCol = rShipBase.BODY_COLOR;
		}
		if (nSailCol == 0 && rShipBase.SAIL_COLOR != 0)
		{
			nSailCol = rShipBase.SAIL_COLOR;
		}
		// The boss starts from its current remaining HP, not from full HP, while the maximum comes
		// from the event's HP max.
		int nMaxBossHP =MgrGVPlayer.EVENT_RAIDBOSS.BOSS_HP;
		int nMaxCrew = rShip.MAX_CREW;
		int nMaxDurability = MgrGVPlayer.EVENT_RAIDBOSS.BOSS_HP_MAX;
		
		// ドック表示用(戦闘で使わないかもしれないので最後にコピーしているが良し悪しが分からないので)
		m_nKindID 	 = rShip.SHIP_KIND;
		// The remaining share is computed in float and then truncated to byte: 7500 of 10000 gives
		// 75, and 333 of 1000 gives 33.
		m_nCondition = (byte)(((float)nMaxBossHP / (float)nMaxDurability) * 100);
		m_nCrew  	 = (ushort)nMaxCrew;
		m_nDurability= nMaxBossHP;
		m_nSymbolCol = rShip.SYMBOL_COLOR;
		m_nSailCol   = nSailCol;
		m_nBodyCol   = nBodyCol;
		// Attack and defense come from the NPC ship row here, whereas InitEnemyPlayer takes them
		// from the ship base.
		m_nAttack    = rShip.ATTACK;
		m_nDefense   = rShip.DEFENSE;
		m_nAptitudeBP= rShipBase.APTITUDE_BP;
		m_nMaxParts  = 8;
		if (S_FIX_SHIP_PARTS.IsEmblem(rShip.PARTS_ID))
		{
			m_nRentalEmblemID = rShip.PARTS_ID;
		}
		else
		{
			m_arRentalPartsID[0] = rShip.PARTS_ID;
		}
		// ここまで
		
		// ステータス
		m_nConditionDefault  = CONDITION;
		
		m_nDurabilityDefault = m_nDurability;
		m_nSailorDefault     = m_nCrew;
		m_nMaxCrew 			 = nMaxCrew;
		// Stored so that GetMaxDurability returns the event maximum for this ENEMY ship, and
		// SetDurability computes condition against it.
		m_nMaxDurability     = nMaxDurability;
		// The fixed order 1 makes GetFlagID return 251.
		m_nOrder 			 = 1;

		// その他
		m_eTrouble  = E_SHIP_TROUBLE.INVALID;
		m_eSide     = E_BATTLE_SIDE.ENEMY;
		m_nMoral    = 50;
		m_eAttr     = (E_BATTLE_ATTR)rShipBase.ATTR;

		// カードパラメータ
		m_nImageID  = (int)rOfficer.IMAGE_ID;
		m_nNPCID    = rOfficer.ID;
		m_nSkillID  = rOfficer.SKILL_ID;
		m_nSkillLV  = rOfficer.SKILL_LV;
		// Raid boss BP takes the officer value with no balance, step or campaign modifiers.
		m_nBP       = rOfficer.GetParam(E_OFFICER_POW_KIND.BP);
	}

	//***********************************************************
	//
	//***********************************************************
	public void Visible(bool bVisible)
	{
		// アクティブ切替
		ShipBattle rS = MgrGVShip.Find(MANAGE_ID) as ShipBattle;
		if (rS == null) return;
		// The trail is always stopped before the toggle. When the ship is shown, the trail is
		// restarted and simulated so it appears already formed.
		rS.StopTrail();
		rS.gameObject.SetActive(bVisible);
		if (bVisible)
		{
			rS.StartTrail();
			rS.SimulateTrail();
		}
	}

	//***********************************************************
	// 着弾ナンバー
	//***********************************************************
	public int FireNum()
	{
		// With nNum fixed at 5, clamping to 2..5 leaves 5, so the method always returns 5.
		int nNum = 5;

		return Mathf.Clamp(nNum, 2, nNum);
	}

	//***********************************************************
	// アクティブ取得(0:ありえない)
	//***********************************************************
	public bool IsVisible()
	{
		// アクティブ
		ShipBattle rS = MgrGVShip.Find(MANAGE_ID) as ShipBattle;
		// Reports false when no ShipBattle is found. Otherwise it returns the object's own active
		// flag, which ignores its parents.
		if (rS == null)return false;
		return rS.gameObject.activeSelf;
	}

	//***********************************************************
	// 生存チェック
	//***********************************************************
	public bool IsAlive()
	{
		// The ship counts as sunk as soon as either durability or crew reaches 0.
		if (m_nDurability > 0 && m_nCrew > 0)
		{
			return true;
		}
		return false;
	}

	//***********************************************************
	// すべてのRatioをリセット
	//***********************************************************
	public void ResetAllRatio()
	{
		// Restores the attack, defense, damage, BP, additional and raid-trouble ratios. The
		// trouble, HB, range, critical, forecast, recovery, morale and killer-card values are left
		// as they are.
		m_nRatioAtk = 100;
		m_nRatioDmgBody = 100;
		m_nRatioDmgCrew = 100;
		m_nRatioDef = 100;
		m_nRatioRecvDmgBody = 100;
		m_nRatioRecvDmgCrew = 100;
		m_nRatioBP = 100;
		m_nRatioAddAtk = 100;
		m_nRatioAddDef = 100;
		m_nRatioRaidBtlTrouble_Fire = 100;
		m_nRatioRaidBtlTrouble_Smoke = 100;
		m_nRatioRaidBtlTrouble_Confuse = 100;
	}
	public void ResetAtkRatio() 
	{
		// Resets the attacker-side ratios. RATIO_BP is shared with ResetDefRatio, so either call
		// clears it.
		m_nRatioAtk = 100;
		m_nRatioDmgBody = 100;
		m_nRatioDmgCrew = 100;
		m_nRatioAddAtk = 100;
		m_nRatioBP = 100;
	}
	public void ResetDefRatio()
	{
		// Resets the defender-side ratios, including the shared RATIO_BP.
		m_nRatioDef = 100;
		m_nRatioRecvDmgBody = 100;
		m_nRatioRecvDmgCrew = 100;
		m_nRatioAddDef = 100;
		m_nRatioBP = 100;
	}
	public void ResetRecoverRatio() 
	{
		// The recovery ratios are additive, starting at 0, so their reset value is 0 rather than
		// 100.
		m_nRatioRecoverBody = 0;
		m_nRatioRecoverCrew = 0;
	}

	//***************************************************************
	// トラブルの補正値初期化
	//***************************************************************
	public void ResetTrouble()
	{
		// Returns the two trouble ratios that AddRatioTroubleAtk and AddRatioTroubleDef move back
		// to neutral.
		m_nRatioTroubleAtk = 100;
		m_nRatioTroubleDef = 100;
	}

	//***************************************************************
	// モラル補正値初期化
	//***************************************************************
	public void ResetMoralDown()
	{
		// Only the down counter is cleared; RATIO_MORAL_UP keeps its accumulated value.
		m_nRatioMoralDown = 0;
	}	

	//***************************************************************
	// 敵味方で共通の初期化
	//***************************************************************
	public void ResetRatioForRaidBtl(E_BATTLE_SIDE eSide)
	{
		// Clears both morale counters for either side.
		m_nRatioMoralUp = 0;
		m_nRatioMoralDown = 0;
	}

	//***********************************************************
	//
	//***********************************************************
	public void ChangeTrouble(E_SHIP_TROUBLE eTrouble)
	{
		Debug.LogError("トラブルエフェクトの対応が必要");

		// RECOVER is not stored as a state; it clears the trouble to INVALID. Values not listed
		// here leave m_eTrouble unchanged.
		switch (eTrouble)
		{
		case E_SHIP_TROUBLE.INVALID:
			m_eTrouble = E_SHIP_TROUBLE.INVALID;
			break;
		case E_SHIP_TROUBLE.FIRE:
			m_eTrouble = E_SHIP_TROUBLE.FIRE;
			break;
		case E_SHIP_TROUBLE.CONFUSE:
			m_eTrouble =E_SHIP_TROUBLE.CONFUSE;
			break;
		case E_SHIP_TROUBLE.SMOKE:
			m_eTrouble =E_SHIP_TROUBLE.SMOKE;
			break;
		case E_SHIP_TROUBLE.RECOVER:
			m_eTrouble =E_SHIP_TROUBLE.INVALID;
			break;
		}
	}

	//***********************************************************
	//
	//***********************************************************
	public byte GetRepairBody(bool bHealChance = false)
	{
		// 現在の耐久とデフォルト値の差分
		int nCondition = m_nConditionDefault - CONDITION;

		// With bHealChance set, the whole condition gap is returned without the floor, cap or
		// deeds scaling.
		if (bHealChance)
		{
			return (byte)nCondition;
		}

		// デフォ同じなら回復なし
		if (nCondition < 1) return 0;

		// 計算
		int nDeeds = (int)((float)nCondition * (float)m_nDeeds / (float)200 * 0.5f);    // かかわる人数によって回復できる割合が変わる
		// The clamp can raise the amount above a small gap, which the check after it corrects.
		nDeeds = Mathf.Clamp(nDeeds, 10, 50);                                           // 最低でも回復量は10、最大でも50

		// 回復量が欠損値を上回らないようにする
		if (nCondition < nDeeds)
		{                                // 回復量が欠損値を上回っていたら回復量を欠損値にあわせる
			// Capping at the gap means repair never lifts condition past m_nConditionDefault.
			nDeeds = nCondition;
		}
		return (byte)nDeeds;
	}

	//***********************************************************
	//
	//***********************************************************
	public ushort GetRepairCrew(bool bHealChance = false)
	{
		// 現在の船員とデフォルト値の差分
		int nSailor = m_nSailorDefault - m_nCrew;

		// With bHealChance set, the full crew gap is returned as is.
		if (bHealChance)
		{
			return (ushort)nSailor;
		}
		// 船員がいなければ回復なし
		if (nSailor <= 1) return 0;

		// 計算
		int nDeeds = (int)((float)nSailor * (float)m_nDeeds / (float)200 * 0.5f);   // かかわる人数によって回復できる割合が変わる
		int nMin   = (int)(m_nMaxCrew * 0.1f);                                      // 船員数の10%回復する
		int nMax   = (int)(m_nMaxCrew * 0.5f);                                      // 結果最大でも船員数の半分しか回復しない
		// If m_nMaxCrew is 0, both bounds are 0 and the result is 0.
		nDeeds = Mathf.Clamp(nDeeds, nMin, nMax);

		// 回復量が欠損値を上回らないようにする
		if (nSailor < nDeeds)
		{                                // 回復量が欠損値を上回っていたら回復量を欠損値にあわせる
			// Cutting the amount to the gap keeps crew from exceeding m_nSailorDefault.
			nDeeds = nSailor;
		}
		return (ushort)nDeeds;
	}

	//***********************************************************
	//
	//***********************************************************
	public int GetFlagID()
	{
		switch (m_eSide)
		{
		// Ally slots count up from 246 and enemy slots from 251, so order 1 maps to the base ID
		// and order 2 to the next one. Any other side returns 246.
		case E_BATTLE_SIDE.ALLY:  return 246 + m_nOrder - 1;
		case E_BATTLE_SIDE.ENEMY: return 251 + m_nOrder - 1;
		}
		return 246;
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddRatioMoral(int nRatio)
	{
		// 上昇/下降
		if (nRatio > 0) RATIO_MORAL_UP += nRatio;
		// A negative input is subtracted, so the down counter grows as a positive number: -15 adds
		// 15. A zero input changes neither counter.
		if (nRatio < 0) RATIO_MORAL_DOWN -= nRatio;
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddRatioAtk(int nRatio)
	{
		// Example: 180 + 50 = 230 is clamped to 200, and 20 - 40 = -20 is clamped to 0. The same
		// 0..200 rule holds for every Add method below except AddHBRatioMoral.
		RATIO_ATK += nRatio;
		// 補正値最小制限
		RATIO_ATK = Mathf.Clamp(RATIO_ATK, 0, 200);
	}

	//***********************************************************
	// 
	//***********************************************************
	public void AddRatioDef(int nRatio)
	{
		RATIO_DEF += nRatio;
		// 補正値最小制限
		RATIO_DEF = Mathf.Clamp(RATIO_DEF, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddRatioTroubleAtk(int nRatio)
	{
		// Moves the trouble attack ratio that ResetTrouble puts back to 100.
		RATIO_TROUBLE_ATK += nRatio;
		// 補正値最小制限
		RATIO_TROUBLE_ATK = Mathf.Clamp(RATIO_TROUBLE_ATK, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddRatioTroubleDef(int nRatio)
	{
		RATIO_TROUBLE_DEF += nRatio;
		// 補正値最小制限
		RATIO_TROUBLE_DEF = Mathf.Clamp(RATIO_TROUBLE_DEF, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddRatioDmgBody(int nRatio)
	{
		// Body damage dealt, clamped to 0..200 like the other ratios.
		RATIO_DMG_BODY += nRatio;
		// 補正値最小制限
		RATIO_DMG_BODY = Mathf.Clamp(RATIO_DMG_BODY, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddRatioDmgCrew(int nRatio)
	{
		RATIO_DMG_CREW += nRatio;
		// 補正値最小制限
		RATIO_DMG_CREW = Mathf.Clamp(RATIO_DMG_CREW, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddRatioRecvDmgBody(int nRatio)
	{
		// Received-damage ratios are kept separate from dealt damage so that each side's modifiers
		// can be applied independently.
		RATIO_RECV_DMG_BODY += nRatio;
		// 補正値最小制限
		RATIO_RECV_DMG_BODY = Mathf.Clamp(RATIO_RECV_DMG_BODY, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddRatioRecvDmgCrew(int nRatio)
	{
		RATIO_RECV_DMG_CREW += nRatio;
		// 補正値最小制限
		RATIO_RECV_DMG_CREW = Mathf.Clamp(RATIO_RECV_DMG_CREW, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddRatioRecoverBody(int nRatio)
	{
		// Recovery starts at 0, so after clamping, the value here is an accumulated bonus of at
		// most 200.
		RATIO_BODY_RECOVER += nRatio;
		// 補正値最小制限
		RATIO_BODY_RECOVER = Mathf.Clamp(RATIO_BODY_RECOVER, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddRatioRecoverCrew(int nRatio)
	{
		RATIO_CREW_RECOVER += nRatio;
		// 補正値最小制限
		RATIO_CREW_RECOVER = Mathf.Clamp(RATIO_CREW_RECOVER, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void IgnoreShipPartArmor(int nRatio)
	{
		// Adds to RATIO_ADD_DEF within 0..200; for example, -100 from the default 100 gives 0.
		RATIO_ADD_DEF += nRatio;
		// 補正値最小制限
		RATIO_ADD_DEF = Mathf.Clamp(RATIO_ADD_DEF, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void IgnoreShipPartCannon(int nRatio)
	{
		// Adds to RATIO_ADD_ATK with the same 0..200 clamp.
		RATIO_ADD_ATK += nRatio;
		// 補正値最小制限
		RATIO_ADD_ATK = Mathf.Clamp(RATIO_ADD_ATK, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddHBRatioMoral(int nRatio)
	{
		// Unlike the other HB ratios, this sum has no clamp, so it can go below 0 or above 200.
		HB_RATIO_MORAL += nRatio;
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddHBRatioAtk(int nRatio)
	{
		// The HB ratios use the same 0..200 clamp as the main set but are stored separately; none
		// of the Reset methods here restores them.
		HB_RATIO_ATK += nRatio;
		// 補正値最小制限
		HB_RATIO_ATK = Mathf.Clamp(HB_RATIO_ATK, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddHBRatioDef(int nRatio)
	{
		HB_RATIO_DEF += nRatio;
		// 補正値最小制限
		HB_RATIO_DEF = Mathf.Clamp(HB_RATIO_DEF, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddHBRatioDmgBody(int nRatio)
	{
		HB_RATIO_DMG_BODY += nRatio;
		// 補正値最小制限
		HB_RATIO_DMG_BODY = Mathf.Clamp(HB_RATIO_DMG_BODY, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddHBRatioDmgCrew(int nRatio)
	{
		HB_RATIO_DMG_CREW += nRatio;
		// 補正値最小制限
		HB_RATIO_DMG_CREW = Mathf.Clamp(HB_RATIO_DMG_CREW, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddHBRatioRecvDmgBody(int nRatio)
	{
		HB_RATIO_RECV_DMG_BODY += nRatio;
		// 補正値最小制限
		HB_RATIO_RECV_DMG_BODY = Mathf.Clamp(HB_RATIO_RECV_DMG_BODY, 0, 200);
	}

	//***********************************************************
	//
	//***********************************************************
	public void AddHBRatioRecvDmgCrew(int nRatio)
	{
		HB_RATIO_RECV_DMG_CREW += nRatio;
		// 補正値最小制限
		HB_RATIO_RECV_DMG_CREW = Mathf.Clamp(HB_RATIO_RECV_DMG_CREW, 0, 200);
	}

	// 攻撃力
	public int GetAttack(int nAddBP = 0)
	{
		// Passes BP plus any extra and the current morale to the inherited GetAttackValue. None of
		// the RATIO fields are applied in this call.
		return GetAttackValue(BP + nAddBP, m_nMoral);
	}

	public int GetDefense(int nAddBP = 0)
	{
		// The same BP and morale inputs go to the inherited defense formula.
		return GetDefenceValue(BP + nAddBP, m_nMoral);
	}

	public int GetMaxDurability()
	{
		// ENEMY ships use the maximum stored by the NPC or raid boss init, and ALLY ships use the
		// inherited MAX_DURABILITY.
		if (m_eSide == E_BATTLE_SIDE.ENEMY)
		{
			return m_nMaxDurability;
		}
		return MAX_DURABILITY;
	}

	public int GetMaxCrew()
	{
		// The crew maximum follows the same side split as durability, and SetCrew clamps against
		// it.
		if (m_eSide == E_BATTLE_SIDE.ENEMY)
		{
			return m_nMaxCrew;
		}
		return MAX_CREW;
	}

	/// <summary>
	/// Sets durability unclamped, then rounds condition up as a percentage of GetMaxDurability. For
	/// example, 333 of 1000 gives 33.3, which rounds to 34, so any positive durability yields at
	/// least 1. Negative values give condition 0, and values above the max give 100.
	/// </summary>
	public void SetDurability(int nVal)
	{
		// 耐久
		m_nDurability = nVal;

		// 状態
		m_nCondition = (byte)Mathf.Clamp(Mathf.CeilToInt((100f * (float)m_nDurability) / (float)GetMaxDurability()),0,100);
	}

	/// <summary>
	/// Clamps crew to 0..GetMaxCrew before the ushort cast, so negative input becomes 0.
	/// </summary>
	public void SetCrew(int nVal)
	{
		// 乗員
		m_nCrew = (ushort)Mathf.Clamp(nVal, 0, GetMaxCrew());
	}

	/// <summary>
	/// 耐久地をセットし同時に補正無のMaxもセットする
	/// </summary>
	public void SetDefaultDurability(int _nVal)
	{
		// The default is stored first, then SetDurability updates current durability and condition
		// together.
		m_nDurabilityDefault = _nVal;
			// とりあえず初期値をセットしておく
		SetDurability(_nVal);
	}

	/// <summary>
	/// The default is stored unclamped, while the current crew goes through SetCrew's clamp.
	/// </summary>
	public void SetDefaultSailor(int _nVal)
	{
		m_nSailorDefault = _nVal;
		// とりあえず初期値をセットしておく
		SetCrew(_nVal);
	}

	//***********************************************************
	// BP掛け算
	//***********************************************************
	public  void SetBPTimes(float fRate)
	{
		// The float product is truncated toward zero: 1000 * 1.15 gives 1150, and 333 * 0.5 gives
		// 166.
		float fBP = m_nBP * fRate;
		m_nBP = (int)fBP;
	}

	/// <summary>
	/// 戦術突入中のスキルポイント補正
	/// </summary>
	public void SetShipSkillEffectForFire()
	{
		// Adds the FIREPHASE_ATK_UP values of the unlocked skill slots to a base of 100. A slot
		// unlocks while the running sum of NEED_SKILL_POINT stays within the fleet points for this
		// order, and slots of other effects still add to that sum. For example, with 5 points and
		// needs of 2, 2 and 3, the sums are 2, 4 and 7, so the first two unlock and the third does
		// not.
		int nBP = 100;
		int nPoint = MgrGVPlayer.FLEET.GetShipSkillPoint(m_nOrder);
		int nNeedPoint = 0;

		for (int i = 0; i < 3; i++)
		{
			// An empty slot (ID 0) or one with no table data adds nothing to the needed points.
			if (m_arShipSkill[i] == 0) continue;
			S_FIX_SHIP_SKILL rData = MgrGVFix.FindDataShipSkill(m_arShipSkill[i]);
			if (rData == null) continue;
			nNeedPoint += rData.NEED_SKILL_POINT;
			if (nPoint < nNeedPoint) continue;
			E_SKILL_SHIP_SKILL_EFFECT nEffekt = (E_SKILL_SHIP_SKILL_EFFECT)rData.EFFECT_KIND;
			if (nEffekt != E_SKILL_SHIP_SKILL_EFFECT.FIREPHASE_ATK_UP) continue;
			nBP += rData.EFFECT_VALUE;
		}
		// A net of exactly 100, from no matching skill or from values that cancel out, leaves the
		// current RATIO_BP untouched.
		RATIO_BP = (nBP != 100) ? nBP : RATIO_BP;
	}

	/// <summary>
	/// 船艦スキルの補正を取得する
	/// </summary>
	public void SetShipSkillEffectForDuel()
	{
		// Uses the same slot unlocking as SetShipSkillEffectForFire but collects ten ratios. The
		// attack, critical and forecast effects add to 100, while the DEF_UP effects subtract, so
		// a value of 10 turns a defense ratio into 90.
		int nBP = 100;
		int nShortAtk  = 100;
		int nMiddleAtk = 100;
		int nLongAtk   = 100;
		int nShortDef  = 100;
		int nMiddleDef = 100;
		int nLongDef   = 100;
		int nCriticalAtk = 100;
		int nCriticalDef = 100;
		int nForecastTactics = 100;
		int nPoint = MgrGVPlayer.FLEET.GetShipSkillPoint(m_nOrder);
		int nNeedPoint = 0;
		// Because the needed points accumulate, every slot after the first one over budget also
		// stays locked whenever NEED_SKILL_POINT values are not negative.
		for (int i = 0; i < 3; i++)
		{
			if (m_arShipSkill[i] == 0) continue;
			S_FIX_SHIP_SKILL rData = MgrGVFix.FindDataShipSkill(m_arShipSkill[i]);
			if (rData == null) continue;
			nNeedPoint += rData.NEED_SKILL_POINT;
			if (nPoint < nNeedPoint) continue;
			E_SKILL_SHIP_SKILL_EFFECT nEffekt = (E_SKILL_SHIP_SKILL_EFFECT)rData.EFFECT_KIND;
			switch (nEffekt)
			{
				// 攻撃関連
			case E_SKILL_SHIP_SKILL_EFFECT.BTLPHASE_ATK_UP:                                                                                   // 白兵突入中攻撃補正
				nBP += rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.SHORT_ATK_UP:                                                                                      // 近距離攻撃補正
				nShortAtk += rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.SHORT_DEF_UP:                                                                                      // 近距離防御補正
				nShortDef -= rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.MIDDLE_ATK_UP:                                                                                     // 中距離攻撃補正
				nMiddleAtk += rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.MIDDLE_DEF_UP:                                                                                     // 中距離防御補正
				nMiddleDef -= rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.LONG_ATK_UP:                                                                                       // 長距離攻撃補正
				nLongAtk += rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.LONG_DEF_UP:                                                                                       // 長距離防御補正
				nLongDef -= rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.SHORT_ATK_DEF_UP:                                                                                  // 近距離補正
				nShortAtk += rData.EFFECT_VALUE;nShortDef -= rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.MIDDLE_ATK_DEF_UP:                                                                                 // 中距離補正
				nMiddleAtk += rData.EFFECT_VALUE;nMiddleDef -= rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.LONG_ATK_DEF_UP:                                                                                   // 遠距離補正
				nLongAtk += rData.EFFECT_VALUE;nLongDef -= rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.CRITICAL_ATK_RATE_UP:                                                                              // 会心率補正(攻撃側)
				nCriticalAtk += rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.CRITICAL_DEF_RATE_UP:                                                                              // 会心率補正(防御側)
				nCriticalDef += rData.EFFECT_VALUE;break;
			case E_SKILL_SHIP_SKILL_EFFECT.FORECAST_TACTICS_UP:                                                                               // 白兵戦術補正
				nForecastTactics += rData.EFFECT_VALUE;break;
			}
		}
		// Each ratio is overwritten only when its total differs from 100, so a ratio with no
		// active skill keeps its value from earlier calls or setters.
		RATIO_BP             = (nBP != 100) ? nBP : RATIO_BP;
		RATIO_SHORT_ATK      = (nShortAtk != 100) ? nShortAtk : RATIO_SHORT_ATK;
		RATIO_SHORT_DEF      = (nShortDef != 100) ? nShortDef : RATIO_SHORT_DEF;
		RATIO_MIDDLE_ATK     = (nMiddleAtk != 100) ? nMiddleAtk : RATIO_MIDDLE_ATK;
		RATIO_MIDDLE_DEF     = (nMiddleDef != 100) ? nMiddleDef : RATIO_MIDDLE_DEF;
		RATIO_LONG_ATK       = (nLongAtk != 100) ? nLongAtk : RATIO_LONG_ATK;
		RATIO_LONG_DEF       = (nLongDef != 100) ? nLongDef : RATIO_LONG_DEF;
		RATIO_CRITICAL_ATK   = (nCriticalAtk != 100) ? nCriticalAtk : RATIO_CRITICAL_ATK;
		RATIO_CRITICAL_DEF   = (nCriticalDef != 100) ? nCriticalDef : RATIO_CRITICAL_DEF;
		RATIO_FORECAST       = (nForecastTactics != 100) ? nForecastTactics : RATIO_FORECAST;
	}
}

/// <summary>
/// Item ids with explicit integers, where unassigned members count on from the previous one, so
/// DRIVE_FULL = 37 gives DRIVE_HALF 38 through BTL_FULL 41, and BRONZE_TALISMAN = 148 after
/// TREASURE_KEY 152 gives SILVER_TALISMAN 149 through PLATINUM_TALISMAN 151.
/// </summary>
public enum E_ITEM_ID
{
	INVALID,
	REPAIR = 9,
	RECOVERY_VITAL = 20,
	RECOVERY_DIG_POINT,
	LAPIS,
	O_TICKET_SLV,
	O_TICKET_GLD,
	O_TICKET_PLN,
	E_TICKET_SLV,
	E_TICKET_GLD,
	E_TICKET_PLN,
	DRIVE_FULL = 37,
	DRIVE_HALF,
	DRIVE_ONE,
	BTL_ONE,
	BTL_FULL,
	O_TICKET_GLD_P = 45,
	O_TICKET_GLD_PP,
	SANDGLASS_HIGH = 54,
	SANDGLASS_NORMAL,
	SANDGLASS_LIMITED,
	EVENTDIG_TRAP,
	SKILL_CARD_R = 60,
	SKILL_CARD_SR,
	O_TICKET_COMP = 105,
	NEW_YEAR_MEDAL_2017 = 107,
	O_TICKET_COMP_PLN = 108,
	ITEM_SPECIALBOMB = 116,
	BEGINNER_PACKAGE = 133,
	ITEM_INSURENCE = 137,
	ITEM_SPECIALREPAIR,
	ITEM_SPECIALMERCHANT,
	TREASURE_KEY = 152,
	BRONZE_TALISMAN = 148,
	SILVER_TALISMAN,
	GOLD_TALISMAN,
	PLATINUM_TALISMAN,
	GOLD_LEAF = 165,
	LIFE_SPRING = 164,
	ITEM_SPECIALBOMB_PLUS = 201,
	TRADE_RECOVER = 217,
	SP_SAUCE,
	VIP_TRIAL_LV1,
	VIP_TRIAL_LV4,
}

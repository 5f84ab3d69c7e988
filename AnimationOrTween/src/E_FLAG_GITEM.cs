/// <summary>
/// Sequential values 1 to 8, not single bits: EQUIP | IDLE equals ITEM_ITEM (3).
/// </summary>
public enum E_FLAG_GITEM
{
	EQUIP = 1,
	IDLE = 2,
	ITEM_ITEM = 3,
	ITEM_TICKET = 4,
	EVENT_ITEM = 5,
	SKILL_CARD = 6,
	SEASON_CP = 7,
	VIP_TRIAL = 8
}

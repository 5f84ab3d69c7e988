/// <summary>
/// Banner jump targets numbered 1 to 14 in declared order, BRING through SALVAGE_POINT_MALL;
/// INVALID is 0.
/// </summary>
public enum E_EVENT_BANNER_JUMP
{
	INVALID,
	BRING,
	SHOP_JEWEL,
	SHOP_ITEM,
	SHOP_OTHERS,
	SCOUT_PREMIUM,
	SCOUT_TICKET,
	SCOUT_NP,
	SCOUT_FLEET_PREMIUM,
	SCOUT_FLEET_TICKET,
	SCOUT_FLEET_MATERIAL,
	POINT_MALL,
	REWARD_DETAIL,
	EXCURSION,
	SALVAGE_POINT_MALL
}

/// <summary>
/// Enhancement categories numbered 1 to 5, POWER_UP through RAID_BOSS_DMG_UP; INVALID is 0.
/// </summary>
public enum E_EVENT_ENHANCE_CATEGORY
{
	INVALID,
	POWER_UP,
	POINT_UP,
	TRADE_ITEM,
	CHANGE_SUBJECT,
	RAID_BOSS_DMG_UP
}

/// <summary>
/// Bonus categories numbered 1 to 7, REMAIN_HP through HELP; INVALID is 0.
/// </summary>
public enum E_EVENT_RAID_BOSS_BONUS_CATEGORY
{
	INVALID,
	REMAIN_HP,
	ALIVE,
	REMAIN_TIME,
	TOTAL_DAMAGE_TOP,
	ENTRY_TYPE,
	RESULT_TYPE,
	HELP
}

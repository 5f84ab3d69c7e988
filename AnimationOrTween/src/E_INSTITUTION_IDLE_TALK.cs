/// <summary>
/// Talk topics numbered 1 to 7 after INVALID, with NORMAL last.
/// </summary>
public enum E_INSTITUTION_IDLE_TALK
{
	INVALID,
	QUEST_HINT,
	RANKING_SELF,
	RANKING_OTHER,
	POLITICS,
	SEA_INFO,
	CITY_NUM,
	NORMAL,
}

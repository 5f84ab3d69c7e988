/// <summary>
/// World chart subject kinds: SPECIAL_QUEST holds 8, so the three _2 variants take 9 to 11.
/// </summary>
public enum E_WORLD_CHART_SUBJECT_TYPE
{
	INVALID,
	DIG_LEVEL,
	ITEM,
	SEA_DOMINATION,
	ENEMY_DEFEAT,
	SPECIALTY_APPEAR,
	CITY_MAX,
	IDLE_MAX,

	SPECIAL_QUEST,			// ダミー
	SEA_DOMINATION_2,
	ENEMY_DEFEAT_2,
	CITY_MAX_2
}

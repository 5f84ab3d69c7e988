/// <summary>
/// INVALID and FAILED share 0, RANK_1 through RANK_9 are 1 to 9, and SP is 100.
/// </summary>
public enum E_HOMEBASE_CONQUEST_RESULT_RANK
{
	INVALID,
	FAILED = 0,
	RANK_1,
	RANK_2,
	RANK_3,
	RANK_4,
	RANK_5,
	RANK_6,
	RANK_7,
	RANK_8,
	RANK_9,
	SP = 100,
}

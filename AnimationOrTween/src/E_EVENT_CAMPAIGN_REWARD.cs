/// <summary>
/// Campaign reward kinds numbered 1 to 6 in declared order; INVALID is 0.
/// </summary>
public enum E_EVENT_CAMPAIGN_REWARD
{
	INVALID,
	MYGC_JEWEL_30000,
	MYGC_LEVEL_10,
	MYGC_JEWEL_33333,
	YM_LEVEL_10,
	YM_JEWEL_33333,
	COMMON_BRING
}

/// <summary>
/// Search progress runs 1 to 3, then DIG_LV2 to DIG_LV5 take 4 to 7.
/// </summary>
public enum E_DIG_RUIN_SEARCH
{
	INVALID,
	DISCOVERED,
	SEARCH,
	COMPLETE,
	DIG_LV2,
	DIG_LV3,
	DIG_LV4,
	DIG_LV5
}

/// <summary>
/// Item tiers: NORMAL is 1 and SPECIAL is 2, after INVALID at 0.
/// </summary>
public enum E_DIG_EVENT_ITEM
{
	INVALID,
	NORMAL,
	SPECIAL
}

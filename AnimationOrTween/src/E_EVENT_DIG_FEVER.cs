/// <summary>
/// Four fever kinds numbered 1 to 4 in declared order; INVALID is 0.
/// </summary>
public enum E_EVENT_DIG_FEVER
{
	INVALID,
	DOUBLE_CHANCE,
	POINT_CHANCE,
	ECONOMY_CHANCE,
	COLORFUL_CHANNCE
}

/// <summary>
/// Fever kinds numbered 1 to 4, DOUBLE_CHANCE through ZERO_CHANCE; INVALID is 0.
/// </summary>
public enum E_EVENT_INVEST_FEVER
{
	INVALID,
	DOUBLE_CHANCE,
	NEXT_CHANCE,
	THREE_CHANCE,
	ZERO_CHANCE
}

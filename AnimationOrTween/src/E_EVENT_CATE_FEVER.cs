/// <summary>
/// Two fever kinds: DOUBLE_CHANCE is 1 and ECONOMY_CHANCE is 2; INVALID is 0.
/// </summary>
public enum E_EVENT_CATE_FEVER
{
	INVALID,
	DOUBLE_CHANCE,
	ECONOMY_CHANCE
}

/// <summary>
/// Daily reward states numbered 1 to 4, NOT_JOIN through ENABLE_GET; INVALID is 0.
/// </summary>
public enum E_EVENT_DAILY_REWARD_STATE
{
	INVALID,
	NOT_JOIN,
	FUTURE,
	ALREADY_GOT,
	ENABLE_GET
}

/// <summary>
/// Member states numbered 0 to 4, from INVALID through EXPULSION.
/// </summary>
public enum E_GUILD_PLAYER_STATE
{
	INVALID,
	WAIT,
	JOINED,
	LIMIT_OFFER,
	EXPULSION,
}

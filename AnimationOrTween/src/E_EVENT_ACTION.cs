/// <summary>
/// Event actions MOVE, REWARD, BACK and GUILD_REWARD take 1 to 4; INVALID is 0.
/// </summary>
public enum E_EVENT_ACTION
{
	INVALID,
	MOVE,
	REWARD,
	BACK,
	GUILD_REWARD
}

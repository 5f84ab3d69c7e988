/// <summary>
/// Eleven policy tags follow INVALID, numbered from CHILL at 1 to RECRUIT at 11.
/// </summary>
public enum E_GUILD_POLICY
{
	INVALID,
	CHILL,
	DAILY,
	TALK,
	SERIOUS,
	PRO,
	BEGINNER,
	ROUGH,
	EVENT,
	NOT_ALONE,
	FRIEND,
	RECRUIT,
}

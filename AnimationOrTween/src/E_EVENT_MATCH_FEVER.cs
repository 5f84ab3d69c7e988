/// <summary>
/// Fever kinds numbered 1 to 5, DOUBLE_CHANCE through GUILD_CHANCE; INVALID is 0.
/// </summary>
public enum E_EVENT_MATCH_FEVER
{
	INVALID,
	DOUBLE_CHANCE,
	ECONOMY_CHANCE,
	SKILL_CHANCE,
	ASTRAL_CHANCE,
	GUILD_CHANCE
}

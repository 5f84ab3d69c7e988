/// <summary>
/// Bonus kinds with implicit values: INVALID 0, VITAL 1 and MATERIAL 2.
/// </summary>
public enum E_GUILD_BONUS_KIND
{
	INVALID,
	VITAL,
	MATERIAL,
}

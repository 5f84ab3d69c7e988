/// <summary>
/// Five members with implicit values 0 to 4, starting with INVALID at 0.
/// </summary>
public enum E_GUILD_LAPIS_HISOTRY_COM
{
	INVALID,
	HISOTRY,
	RANKING,
	GOLD_LEAF_HISOTRY,
	GOLD_LEAF_RANKING,
}

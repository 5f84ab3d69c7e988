/// <summary>
/// Level search bands run from UNDER_10 at 1 up to UNDER_60 at 6.
/// </summary>
public enum E_GUILD_LV_SEARCH
{
	INVALID,
	UNDER_10,
	UNDER_20,
	UNDER_30,
	UNDER_40,
	UNDER_50,
	UNDER_60,
}

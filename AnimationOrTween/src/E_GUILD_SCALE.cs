/// <summary>
/// INVALID is 0, while SAMLL, MIDDLE and LARGE carry the explicit values 20, 40 and 60.
/// </summary>
public enum E_GUILD_SCALE
{
	INVALID,
	SAMLL = 20,
	MIDDLE = 40,
	LARGE = 60,
}

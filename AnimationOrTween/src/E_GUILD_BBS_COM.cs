/// <summary>
/// Three members valued 0 to 2 in order: INVALID, SUBMIT and DELETE.
/// </summary>
public enum E_GUILD_BBS_COM
{
	INVALID,
	SUBMIT,
	DELETE,
}

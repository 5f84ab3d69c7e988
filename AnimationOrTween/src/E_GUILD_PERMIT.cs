/// <summary>
/// Only two members: INVALID at 0 and OFFER_DENY at 1.
/// </summary>
public enum E_GUILD_PERMIT
{
	INVALID,
	OFFER_DENY,
}

/// <summary>
/// Two single-bit values, TOP_INFO 1 and SELECT 2, with no zero member.
/// </summary>
public enum E_FLAG_GDIG
{
	TOP_INFO = 1,
	SELECT = 2
}

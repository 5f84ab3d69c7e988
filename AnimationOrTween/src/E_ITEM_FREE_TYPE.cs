/// <summary>
/// Two members: INVALID at 0 and BEGINNER at 1.
/// </summary>
public enum E_ITEM_FREE_TYPE
{
	INVALID,
	BEGINNER,
}

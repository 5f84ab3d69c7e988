/// <summary>
/// ITEM, TRAP and BATTLE are 1 to 3; NONE is 4, distinct from INVALID at 0.
/// </summary>
public enum E_DIG_TYPE
{
	INVALID,
	ITEM,
	TRAP,
	BATTLE,
	NONE
}

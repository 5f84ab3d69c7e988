/// <summary>
/// Trap kinds: COUNT_DOWN is 1, DROP_ITEM is 2, ENEMY is 3; INVALID is 0.
/// </summary>
public enum E_DIG_TRAP
{
	INVALID,
	COUNT_DOWN,
	DROP_ITEM,
	ENEMY
}

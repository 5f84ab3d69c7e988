/// <summary>
/// Hint values are 1, 2 and 4, so DIR_ITEM skips 3 and each named hint holds its own bit.
/// </summary>
public enum E_DIG_HINT
{
	INVALID,
	NEAR_ITEM,
	NEAR_TRAP,
	DIR_ITEM = 4
}

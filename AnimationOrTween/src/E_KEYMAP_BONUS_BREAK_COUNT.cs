/// <summary>
/// The explicit values 1, 3, 5, 7, 10 and 20 differ from the 1 to 6 name suffixes.
/// </summary>
public enum E_KEYMAP_BONUS_BREAK_COUNT
{
	INVALID,
	BREAK_COUNT_1 = 1,
	BREAK_COUNT_2 = 3,
	BREAK_COUNT_3 = 5,
	BREAK_COUNT_4 = 7,
	BREAK_COUNT_5 = 10,
	BREAK_COUNT_6 = 20,
}

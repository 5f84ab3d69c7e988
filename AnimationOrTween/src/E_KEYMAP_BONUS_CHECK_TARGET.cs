/// <summary>
/// The FLAGSHIP entries take values 1 to 4, and the ALLYSHIP entries take 5 to 8.
/// </summary>
public enum E_KEYMAP_BONUS_CHECK_TARGET
{
	INVALID,
	FLAGSHIP_ALL,
	FLAGSHIP_AP,
	FLAGSHIP_BP,
	FLAGSHIP_CP,
	ALLYSHIP_ALL,
	ALLYSHIP_AP,
	ALLYSHIP_BP,
	ALLYSHIP_CP,
}

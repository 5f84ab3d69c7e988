/// <summary>
/// Bonus kinds numbered 1 to 7, with the POWER_ entries taking 4 through 7.
/// </summary>
public enum E_KEYMAP_BONUS_KIND
{
	INVALID,
	SUBJECT_INCREASE,
	VITAL_SAVE,
	POINT_INCREASE,
	POWER_AP,
	POWER_BP,
	POWER_CP,
	POWER_ALL,
}

/// <summary>
/// Bonus conditions numbered 1 to 4, HR_OR_LOWER through FEMALE_ONLY; INVALID is 0.
/// </summary>
public enum E_EVENT_BONUS_CONDITION
{
	INVALID,
	HR_OR_LOWER,
	HN_OR_LOWER,
	MALE_ONLY,
	FEMALE_ONLY
}

/// <summary>
/// Weekday codes: SUNDAY is 1 through SATURDAY as 7, with INVALID at 0.
/// </summary>
public enum E_CULTURE_WEEK
{
	INVALID,
	SUNDAY,
	MONDAY,
	TUESDAY,
	WEDNESDAY,
	THURSDAY,
	FRIDAY,
	SATURDAY
}

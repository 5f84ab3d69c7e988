/// <summary>
/// Six graded results, from MAX_WIN at 1 down to MAX_LOSE at 6; INVALID is 0.
/// </summary>
public enum E_DIG_BTL_RESULT
{
	INVALID,
	MAX_WIN,
	WIN,
	LOW_WIN,
	LOW_LOSE,
	LOSE,
	MAX_LOSE
}

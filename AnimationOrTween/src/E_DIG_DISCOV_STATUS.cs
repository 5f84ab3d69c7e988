/// <summary>
/// Report state: BEFORE_REPORT is 1, AFTER_REPORT is 2, and INVALID is 0.
/// </summary>
public enum E_DIG_DISCOV_STATUS
{
	INVALID,
	BEFORE_REPORT,
	AFTER_REPORT
}

/// <summary>
/// INVALID and NORMAL both equal 0, so OFFICER is 1 and SCENARIO is 2.
/// </summary>
public enum E_HOMEBASE_CONQUEST_RESULT_REPORT_TYPE
{
	INVALID,
	NORMAL = 0,
	OFFICER,
	SCENARIO,
}

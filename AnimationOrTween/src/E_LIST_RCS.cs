/// <summary>
/// There is no INVALID member here, so DIG is 0 and the default, and DEPT is 1.
/// </summary>
public enum E_LIST_RCS
{
	DIG,
	DEPT,
}

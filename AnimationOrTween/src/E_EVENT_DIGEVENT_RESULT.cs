/// <summary>
/// Results SUCCESS, NOLIST and TRAP take 1 to 3; INVALID is 0.
/// </summary>
public enum E_EVENT_DIGEVENT_RESULT
{
	INVALID,
	SUCCESS,
	NOLIST,
	TRAP
}

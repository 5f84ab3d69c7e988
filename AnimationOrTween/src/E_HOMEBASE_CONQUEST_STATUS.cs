/// <summary>
/// States numbered 0 to 3: INVALID, then WAIT_CONQUEST, CONQUEST and WAIT_RESULT.
/// </summary>
public enum E_HOMEBASE_CONQUEST_STATUS
{
	INVALID,
	WAIT_CONQUEST,
	CONQUEST,
	WAIT_RESULT,
}

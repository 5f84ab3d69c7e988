/// <summary>
/// Results numbered 0 to 2: INVALID, SUCCESS and FAILED_CANCEL_CONQUEST.
/// </summary>
public enum E_HOMEBASE_RESULT
{
	INVALID,
	SUCCESS,
	FAILED_CANCEL_CONQUEST,
}

/// <summary>
/// Phases START is 1, END is 2 and NOTICE is 3, numerically after END.
/// </summary>
public enum E_EVENT_STATE
{
	INVALID,
	START,
	END,
	NOTICE
}

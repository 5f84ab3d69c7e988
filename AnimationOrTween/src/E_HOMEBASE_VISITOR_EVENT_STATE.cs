/// <summary>
/// INVALID and NONE share 0, CONTRACT is 1 and FINISH is 2.
/// </summary>
public enum E_HOMEBASE_VISITOR_EVENT_STATE
{
	INVALID,
	NONE = 0,
	CONTRACT,
	FINISH,
}

/// <summary>
/// UNREAD is 1 and READ is 2, and an unset value reads as INVALID.
/// </summary>
public enum E_LOGBOOK_STATE
{
	INVALID,
	UNREAD,
	READ,
}

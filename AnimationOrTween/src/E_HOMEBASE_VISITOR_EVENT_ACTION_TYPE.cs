/// <summary>
/// Exec and cancel pairs: CARPENTER entries take 1 and 2, and DA_VINCI entries take 3 and 4.
/// </summary>
public enum E_HOMEBASE_VISITOR_EVENT_ACTION_TYPE
{
	INVALID,
	CARPENTER_EXEC,
	CARPENTER_CANCEL,
	DA_VINCI_EXEC,
	DA_VINCI_CANECL,
}

/// <summary>
/// Event kinds numbered 0 to 5, with CARPENTER at 3 and DA_VINCI at 4.
/// </summary>
public enum E_HOMEBASE_VISITOR_EVENT_TYPE
{
	INVALID,
	ADD_OFFICER,
	BAR_IDOL,
	CARPENTER,
	DA_VINCI,
	EMPTY_EVENT,
}

/// <summary>
/// Just two members: INVALID at 0 and EXPEND_CANNT_PICK at 1.
/// </summary>
public enum E_ITEM_EXPEND_ITEM
{
	INVALID,
	EXPEND_CANNT_PICK,
}

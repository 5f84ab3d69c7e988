/// <summary>
/// Four kinds follow INVALID, from IDLE_JEWEL at 1 through IDLE_GOODS at 4.
/// </summary>
public enum E_ITEM_IDLE_ITEM
{
	INVALID,
	IDLE_JEWEL,
	IDLE_CLOTHES,
	IDLE_BOOK,
	IDLE_GOODS,
}

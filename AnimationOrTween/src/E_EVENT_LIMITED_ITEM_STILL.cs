/// <summary>
/// Fixed ids 42, 61 and 64, then CATE_SAUCE_A to CATE_SAUCE_C run 125 to 127.
/// </summary>
public enum E_EVENT_LIMITED_ITEM_STILL
{
	INVALID,
	BATTLE = 42,
	MATCH = 61,
	INVEST = 64,
	CATE_SAUCE_A = 125,
	CATE_SAUCE_B,
	CATE_SAUCE_C
}

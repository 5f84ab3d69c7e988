/// <summary>
/// There is no INVALID entry, so RUIN_SELECT is 0 and the default value.
/// </summary>
public enum E_LIST_RTS
{
	RUIN_SELECT,
	DISPLAY,
	LEVEL_SELECT,
	EVENT_CATE_LEVEL_SELECT,
}

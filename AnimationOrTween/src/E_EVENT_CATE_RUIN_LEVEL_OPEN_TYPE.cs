/// <summary>
/// NONE is 1, kept separate from INVALID at 0; EVENT_POINT is 2 and FLEET_AP is 3.
/// </summary>
public enum E_EVENT_CATE_RUIN_LEVEL_OPEN_TYPE
{
	INVALID,
	NONE,
	EVENT_POINT,
	FLEET_AP
}

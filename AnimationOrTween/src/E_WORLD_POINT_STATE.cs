/// <summary>
/// Values are implicit from INVALID at 0.
/// </summary>
public enum E_WORLD_POINT_STATE
{
	INVALID,
	DISCOVER,
	ENTER,
	FORBIDDEN,	// 航行禁止
	SNEAK		// 領域侵犯
}

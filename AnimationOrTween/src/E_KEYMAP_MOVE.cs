/// <summary>
/// Movement kinds LAND at 1 and CANAL at 2, with INVALID at 0.
/// </summary>
public enum E_KEYMAP_MOVE
{
	INVALID,
	LAND,
	CANAL,
}

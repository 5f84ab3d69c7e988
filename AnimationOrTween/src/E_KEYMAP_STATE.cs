/// <summary>
/// States ENABLE_GET 1, ENABLE_SURVEY 2 and ENABLE_VOYAGE 3 follow INVALID.
/// </summary>
public enum E_KEYMAP_STATE
{
	INVALID,
	ENABLE_GET,
	ENABLE_SURVEY,
	ENABLE_VOYAGE,
}

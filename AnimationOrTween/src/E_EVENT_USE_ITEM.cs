/// <summary>
/// Use modes ONE, FULL and LIMITED take 1 to 3; INVALID is 0.
/// </summary>
public enum E_EVENT_USE_ITEM
{
	INVALID,
	ONE,
	FULL,
	LIMITED
}

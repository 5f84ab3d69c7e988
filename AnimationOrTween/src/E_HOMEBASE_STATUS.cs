/// <summary>
/// Values are implicit by order: INVALID 0, EXTENSION 1 and RELOCATE 2.
/// </summary>
public enum E_HOMEBASE_STATUS
{
	INVALID,
	EXTENSION,
	RELOCATE,
}

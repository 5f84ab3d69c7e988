/// <summary>
/// Single-bit values 1, 2 and 4, so members combine with bitwise OR.
/// </summary>
public enum E_FLAG_GBLUEPRINT
{
	DOCKYARD = 1,
	ITEM_BLUEPRINT = 2,
	UPGRADE_BLUEPRINT = 4
}

/// <summary>
/// Single-bit values declared out of numeric order; FORCE_INT is 0x7FFFFFFF, the int maximum, whose
/// bits include every other member's bit.
/// </summary>
public enum E_FLAG_GO
{
	SCOUT = 1,
	SMALL = 2,
	ONLY_FACE = 4,
	INFO = 8,
	ONLY_NAME = 0x10000,
	COMMISSION = 0x10,
	ORGANIZE = 0x20,
	ALBUM = 0x40,
	MAX_LV = 0x80,
	STOCK = 0x100000,
	HOME = 0x200000,
	UR_SCOUT = 0x400000,
	CHECK = 0x100,
	MARKER = 0x200,
	ARROW = 0x400,
	REWARD = 0x800,
	SELECT_TARGET = 0x1000,
	SELECT_MATERIAL = 0x2000,
	FORCE_INT = 0x7FFFFFFF
}

/// <summary>
/// Fourteen distinct single bits from 0x1 to 0x2000, so any subset ORs into one int.
/// </summary>
public enum E_FLAG_GR
{
	SILVER = 1,
	MATERIAL = 2,
	FOOD = 4,
	NP = 8,
	PARTS = 0x10,
	TREASURE_BOX = 0x20,
	TREASURE_MAP = 0x40,
	SEASON_CP_ITEM = 0x80,
	BOSS_PIECE = 0x100,
	CATE_SAUCE1 = 0x200,
	CATE_SAUCE2 = 0x400,
	CATE_SAUCE3 = 0x800,
	CATE_BOOK = 0x1000,
	CATE_BRIGHT = 0x2000
}

/// <summary>
/// List bits 1, 2, 4 and 8, plus NO_LAYER at 0x10000000, far above them.
/// </summary>
public enum E_FLAG_GRD
{
	RUIN_LIST = 1,
	LEVEL_LIST = 2,
	RUIN_ARCHIVE = 4,
	CATE_LEVEL_LIST = 8,
	NO_LAYER = 0x10000000
}

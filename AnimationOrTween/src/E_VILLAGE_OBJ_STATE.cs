/// <summary>
/// Values are implicit from INVALID at 0, so NONE is 1, not the default.
/// </summary>
public enum E_VILLAGE_OBJ_STATE
{
	INVALID,
	NONE,		// なし
	BUILDING,	// 建設中
	EXTENSION,	// 建設：考え中
	ACTION,		// アクション
	TIME_LIMIT	// 期限付き
}

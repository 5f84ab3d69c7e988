/// <summary>
/// Values are implicit from INVALID at 0.
/// </summary>
public enum E_WORLD_KINGDOM_POLICY
{
	INVALID,
	OPPOSE,		// 敵対
	FRIEND,		// 友好
	SPECIAL		// 特殊
}

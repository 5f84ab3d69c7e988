/// <summary>
/// Values are implicit from INVALID at 0.
/// </summary>
public enum E_WORLD_SNEAK_TYPE
{
	INVALID,
	THREATEN,	// 恫喝
	HIDE,		// やりすごす
	NEGOTIATE,	// 交渉
	GIVE_MONEY,	// 手みやげ
	RETIRE		// 撤退する
}

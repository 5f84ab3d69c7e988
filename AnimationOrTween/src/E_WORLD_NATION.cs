/// <summary>
/// Nations 1 to 5 follow the same order as E_SYS_VIEW_CAPITAL and the ROYAL facilities.
/// </summary>
public enum E_WORLD_NATION
{
	INVALID,
	PORTUGAL,		// ポルトガル
	ESPANA,			// スペイン
	ENGLAND,		// イングランド
	FLANCE,			// フランス
	NETHERLAND,		// オランダ
}

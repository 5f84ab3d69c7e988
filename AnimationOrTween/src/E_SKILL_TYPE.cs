public enum E_SKILL_TYPE {
	INVALID			=	0,
	NORMAL			,		// 一般
	SHORTRANGE		,		// 近接
	LONGRANGE		,		// 遠距離
	MAGIC			,		// 特殊
	OTHER			,		// 無効化・鼠駆除.etc
}

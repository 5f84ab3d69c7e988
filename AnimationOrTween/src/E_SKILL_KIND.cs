/// <summary>
/// Zero is INVALID, so an unassigned kind is distinguishable from the three real categories.
/// </summary>
public enum E_SKILL_KIND {
	INVALID			=	0,
	EXPLORE,		// 冒険
	BATTLE,			// 戦闘
	TRADE,			// 交易
};

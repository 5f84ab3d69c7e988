/// <summary>
/// NORMAL sits at 1 ahead of the commented lineages; moving it renumbers every later member.
/// </summary>
public enum E_SKILL_LINEAGE {
	INVALID			=	0,
	NORMAL,
	OFFENCE,		// 攻撃・補助系
	DEFENCE,		// 防御系
	SUPPORT,		// 乗車系
	RECOVERY,		// 治癒系
	OTHER,			// その他
};

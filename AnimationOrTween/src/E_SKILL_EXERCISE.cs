/// <summary>
/// Numbering is implicit from zero; adding a mode anywhere but the end renumbers the modes after
/// it.
/// </summary>
public enum E_SKILL_EXERCISE
{
	INVALID			=	0,
	NORMAL,				// 通常で訓練する
	AUTO,				// 自動で訓練する（FORMATION_SETTING）
	LIVING,				// 一般人が運べる訓練所
};

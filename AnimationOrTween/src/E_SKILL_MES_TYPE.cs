/// <summary>
/// SHORT, MIDDLE and LONG attack and defence entries run in range order, so adding one inside a
/// group shifts the rest.
/// </summary>
public enum E_SKILL_MES_TYPE
{
	INVALID			=	0,
	MORAL_UP,		// 士気上昇
	MORAL_DOWN,		// 士気低下
	ATTACK_UP,		// 攻撃力上昇
	DAMAGE_DOWN,	// 被ダメージ低下
	FIRE_ADD,		// 炎上状態
	SMOKE_ADD,		// 煙幕状態
	PANIC_ADD,		// 混乱状態
	SHORT_ATTACK,	// 撃ち合い(射程近)
	MIDDLE_ATTAK,	// 撃ち合い(射程中)
	LONG_ATTACK,	// 撃ち合い(射程長)
	DAMAGE_RCV,		// 船体回復
	CRUE_RCV,		// 乗組員回復
	STATUS_RCV,		// 効果排除
	AFTER_ATTACK,	// 攻撃後追加ダメージ
	SHORT_DEFENSE,	// 被ダメージ(射程近)
	MIDDLE_DEFENSE,	// 被ダメージ(射程中)
	LONG_DEFENSE,	// 被ダメージ(射程長)
	CHANGE_TACTICS,	// 戦術変更
	FORECAST_TACTICS, // 戦術予測上昇
};

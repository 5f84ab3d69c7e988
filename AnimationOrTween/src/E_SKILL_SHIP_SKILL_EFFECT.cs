/// <summary>
/// Implicit numbering from INVALID = 0 covers avoidance, range combat, trade sale and misc bonuses
/// in one sequence.
/// </summary>
public enum E_SKILL_SHIP_SKILL_EFFECT
{
	INVALID				=	0,
	AVOID_SEAWEED,	// 海藻回避上昇
	AVOID_STRANDED,	// 座礁回避上昇
	AVOID_FIRE,		// 炎上回避上昇
	AVOID_MOUSE,	// ネズミ回避上昇
	AVOID_CARGO_OVER,// 積荷過積載回避上昇
	AVOID_SCURVY,	// 壊血病回避上昇
	AVOID_QUARREL,	// 仲たがい回避上昇
	AVOID_STORM,	// 嵐回避上昇
	AVOID_ICE,		// 流氷回避上昇
	AVOID_BURN,		// 火事回避上昇
	/// <summary>
	/// The three range groups each run short, middle, long in that order.
	/// </summary>
	SHORT_ATK_UP,	// 砲撃戦(近接武器)攻撃力上昇
	MIDDLE_ATK_UP,	// 砲撃戦(中距離武器)攻撃力上昇
	LONG_ATK_UP,	// 砲撃戦(遠距離武器)攻撃力上昇
	SHORT_DEF_UP,	// 砲撃戦(近接武器)防御力上昇
	MIDDLE_DEF_UP,	// 砲撃戦(中距離武器)防御力上昇
	LONG_DEF_UP,	// 砲撃戦(遠距離武器)防御力上昇
	SHORT_ATK_DEF_UP,	// 砲撃戦(近接武器)攻防力上昇
	MIDDLE_ATK_DEF_UP,	// 砲撃戦(中距離武器)攻防力上昇
	LONG_ATK_DEF_UP,	// 砲撃戦(遠距離武器)攻防力上昇
	FIREPHASE_ATK_UP,		// 教練攻撃力上昇
	BTLPHASE_ATK_UP,	// 砲撃戦攻撃力上昇
	FORECAST_TACTICS_UP,	// 戦術予測上昇
	CRITICAL_ATK_RATE_UP,	// 砲撃戦攻撃時クリティカル確率上昇
	CRITICAL_DEF_RATE_UP,	// 砲撃戦防御時クリティカル確率上昇
	/// <summary>
	/// The sale bonuses all share one comment but each member is a separate goods category.
	/// </summary>
	GRAIN_SELL_UP,	// Item売却益上昇
	FISH_SELL_UP,	// Item売却益上昇
	VEGETABLE_SELL_UP,	// Item売却益上昇
	SEASON_SELL_UP,	// Item売却益上昇
	SPICE_SELL_UP,	// Item売却益上昇
	ALCOHOL_SELL_UP,// Item売却益上昇
	HARB_SELL_UP,	// Item売却益上昇
	MINE_SELL_UP,	// Item売却益上昇
	ARM_SELL_UP,	// Item売却益上昇
	METAL_SELL_UP,	// Item売却益上昇
	JEWEL_SELL_UP,	// Item売却益上昇
	ART_SELL_UP,	// Item売却益上昇
	CRAFT_SELL_UP,	// Item売却益上昇
	FIBER_SELL_UP,	// Item売却益上昇
	DYE_SELL_UP,	// Item売却益上昇
	PERFUME_SELL_UP,// Item売却益上昇
	CLOTH_SELL_UP,	// Item売却益上昇
	GENERAL_SELL_UP,// Item売却益上昇
	FOOD_SELL_UP,	// Item売却益上昇
	FAVOR_SELL_UP,	// Item売却益上昇
	LAXURY_SELL_UP,	// Item売却益上昇
	/// <summary>
	/// Members after the sale bonuses have values that depend on the length of the list above.
	/// </summary>
	NORMAL_REPAIR_UP,	// 定期整備を行った場合の修理人数上限アップ
	GET_HELP_POINT_UP,	// ヘルプポイント上昇
	MOVE_GAME_BONUS_UP,	// 移動ボーナスゲーム再挑戦率上昇
	GET_ACHIEVEMENT_UP,	// 戦績入手上昇
	AVOID_CYCLONE,		// サイクロンを回避上昇
	AVOID_HEAVYSTORM,	// 台風を回避上昇
	SPECIAL_FLEET_ORDER_SPEED,	// 特殊形：艦隊命令速度
	SPECIAL_DESTROY_RESOURCE_CAP,	// 特殊形：資源破壊上限
};

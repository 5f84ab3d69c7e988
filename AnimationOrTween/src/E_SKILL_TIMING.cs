/// <summary>
/// Values run in one implicit sequence across all phase groups; the group comments do not reset
/// numbering.
/// </summary>
public enum E_SKILL_TIMING
{
	INVALID = 0,
	// 教練
	FIREPHASE_START,	// 開始
	FIREPHASE_ATTACK,	// 攻撃継続判定
	FIREPHASE_DEFENSE,	// 受撃継続判定
	FIREPHASE_END,		// 終了
	// 砲撃戦
	BTLPHASE_TACTICS,	// 戦術決定時前
	BTLPHASE_ATK,		// 攻撃時前
	BTLPHASE_DEF,		// 受撃時前
	BTLPHASE_SHORT_ATK,	// 攻撃時前(射程近)
	BTLPHASE_MIDDLE_ATK,// 攻撃時前(射程中)
	BTLPHASE_LONG_ATK,	// 攻撃時前(射程長)
	BTLPHASE_SHORT_DEF,	// 受撃時前(射程近)
	BTLPHASE_MIDDLE_DEF,// 受撃時前(射程中)
	BTLPHASE_LONG_DEF,	// 受撃時前(射程長)
	BTLPHASE_PHASE1_END,// [1]射程近主体ターン開始前
	BTLPHASE_PHASE2_END,// [2]射程中主体ターン開始前
	// 交易
	TRADE_BUY,		// 商品購入時
	TRADE_SELL,		// 商品売却時
	TRADE_INVEST,	// 相場予測時開始時 or 巡回市場予測時開始時
	TRADE_BOOM_COM,	// 流行風刺画購入時
	TRADE_RUMOR_COM,// 噂話購入時
	// 冒険
	ADV_REPORT,		// 航海日誌
	ADV_INVESTIGATION,	// 財宝調査
	ADV_STARTDIG,	// 財宝発掘開始
	ADV_TRAP,		// 罠排除
	ADV_ONEONONE,	// １対1会話
	/// <summary>
	/// From here on the entries are not grouped by phase, so new timings go at the end rather than
	/// into the group they belong to.
	/// </summary>
	VOYAGE,			// 出航時
	VOYAGE_END,		// 帰還時
	TRADE_DO,		// 商品交易(買う|売る時)
	LOGBOOK,			// 航海日誌
	BTLPHASE_FORECAST_TACTICS,	// 戦術予測直後
	IDLE_PRESENT,	// プレゼント発生直後
	ADV_RESULT,		// 冒険タブ選択直後
	TRADE_INVEST_END, //相場予測終了したじゃ
	IDLE_STORY,		// サブイベント
	BAR_ENTER,		// 酒場入店したじゃ
	DESTROY,		//船を撃破した時
	SALVAGE_TREASUREBOX,//トレジャーボックスを回収した時
	SALVAGE_COMMONSHIP,	//一般船からアイテムを回収した時
	TOWING_SUCCESS,//曳航成功時
};

/// <summary>
/// Sound effect IDs are implicit and run in sequence. Inserting a member renumbers every later
/// effect, which changes the mapping to any table keyed by these ints.
/// </summary>
public enum E_SE : int {
    INVALID,
    DUEL_START,         //< デュエル開始
    DUEL_SWORD,         //< デュエル剣戟
    DUEL_WIN,           //< デュエル勝利
    DUEL_LOSE,          //< デュエル敗北
    DUEL_SOUND,         //< デュエル(決着演出)
    STAMP,              //< ハンコ
    /// <summary>
    /// The _LOOP members play continuously while nearby and must be stopped explicitly.
    /// </summary>
    DIG_LOOP,           //< 発掘(付近で流しっぱなし)
    DIG_TRAP,           //< 発掘した直後(トラップ)
    SEA_GULL_LOOP,      //< 周辺島のカモメ(付近で流しっぱなし)
    SEA_SPLASH_LOOP,    //< 航海中の波の音(付近で流しっぱなし)
    EFF_USE_SKILL,      //< スキル使用演出
    EFF_RECOVER_STATUS, //< 状態回復
    EFF_REPAIR,         //< 船体回復
    EFF_HEAL_CREW,      //< 乗組員回復
    EFF_PARAM_UP,
    EFF_DISCOVER,       //< サーチレーダー
    EFF_WATERWEED_LOOP, //< 藻付近で流しっぱなし
    EFF_RAT,            //< ねずみ
    EFF_STORM,          //< 嵐
    EFF_SCUVY,          //< 壊血病
    EFF_AGROUND,        //< 座礁
    EFF_ICE,            //< 氷
    EFF_BURN,           //< 火
    EFF_FIGHT_L,
    EFF_OVERLOAD,       //< 過積載
    BTL_START,          //< 海戦開始
    BTL_DRAW,           //< 海戦引き分け
    BTL_CONFUSION_LOOP, //< 混乱
    BTL_FIRE_LOOP,      //< 燃焼
    BTL_CAN_S,          //< S型砲発射
    BTL_CAN_M,          //< M型砲発射
    BTL_CAN_L,          //< L型砲発射
    /// <summary>
    /// The S, M and L triplets follow the cannon sizes in E_SHIP_EQUIPMENT_KIND.
    /// </summary>
    BTL_IMP_WATER,      //< 海戦,着弾 水
    BTL_CAN_IMP_S,      //< 海戦,着弾 耐久力影響あり S型砲
    BTL_CAN_IMP_M,      //< 海戦,着弾 耐久力影響あり M型砲
    BTL_CAN_IMP_L,      //< 海戦,着弾 耐久力影響あり L型砲
    BTL_FIRE_CAN_IMP_S, //< 燃焼による耐久減少数値(SE)
    BTL_FIRE_CAN_IMP_M, //< 燃焼による耐久減少数値(SE)
    BTL_FIRE_CAN_IMP_L, //< 燃焼による耐久減少数値(SE)
    BTL_SMOKE,          //< 煙
    BTL_SMOKE_S,        //< 煙
    BTL_SMOKE_M,        //< 煙
    BTL_SMOKE_L,        //< 煙
    BTL_COLLISION,      //< 船体衝突
    BTL_COMBAT,         //< 斬り合い
    BTL_ARM_CAN_IMP_S, //< 海戦,装甲着弾 耐久力影響あり S型砲
    BTL_ARM_CAN_IMP_M, //< 海戦,装甲着弾 耐久力影響あり M型砲
    BTL_ARM_CAN_IMP_L, //< 海戦,装甲着弾 耐久力影響あり L型砲
    HIT_ARM_CAN_IMP_S, //< 海戦,着弾 耐久力影響あり S型砲
    HIT_ARM_CAN_IMP_M, //< 海戦,着弾 耐久力影響あり M型砲
    HIT_ARM_CAN_IMP_L, //< 海戦,着弾 耐久力影響あり L型砲
    BTL_ROB,            //< 無賃徴集成功
    MARKET,             //< 交易開始
    INVEST,             //< 投資金獲得
    CITY_LV_UP,         //< 街レベルアップ
    NEW_TRADEGOODS,     //< 新交易品の解禁
    PLAYER_LV_UP,       //< プレイヤーレベルアップ
    PRODUCT_GAIN_CHART, //< 演出 : Part1用の取得演出
    PRODUCT_OPEN_BOX,   //< 演出 : 試練用の宝箱の開封演出
    SELECT,
    DECISION,
    CANCEL,
    CORRECT,
    INCORRECT,
    GOOD,
    BAD,
    TALKING_SOUND,
    SWIPE,
    WINDOW_SLIDE,
    RAIN_L,
    METER_UP,
    COIN_LARGE,
    COIN_SMALL,
    SCOUT,
    CHARA_AWAKE,        //< 覚醒   
    SUB_TITLE,
    CHARA_BRING,        //< 引き抜き演出
    FIREWORKS,          //< 花火演出
    /// <summary>
    /// The seven EF members are meant to stay contiguous so an effect can be chosen by offset from
    /// EF1.
    /// </summary>
    CHARA_BRING_EF1,    //< 引き抜きエフェクト1
    CHARA_BRING_EF2,//< 引き抜きエフェクト2
    CHARA_BRING_EF3,//< 引き抜きエフェクト3
    CHARA_BRING_EF4,//< 引き抜きエフェクト4
    CHARA_BRING_EF5,//< 引き抜きエフェクト5
    CHARA_BRING_EF6,//< 引き抜きエフェクト6
    CHARA_BRING_EF7,//< 引き抜きエフェクト7
    SHIP_BUILD,//< 新造
    PERFECT_REPAIR,//< 完全修繕
    CHART_CHANGE,//< チャート切り替え
}

/*************************************************************************
    E::船の状態
*************************************************************************/
public enum E_SHIP_STATE {
    /// <summary>
    /// The states follow a ship from construction through reserve, market and sale, with HOME as
    /// the home port.
    /// </summary>
    INVALID,
	COMMISION                       = 0,		/* 建造中 */
	RESERVE,									/* 予備 */
	MARKET,										/* 市場 */
	SALE,										/* 売却 */
    HOME,                                       /* 母港 */
}
public enum E_SHIP_KIND
{
    INVALID,                // 不正値（初期値としておすすめ、デフォルトコンストラクタとか）
    SAILING_BOAT,           // 帆船
    COMPOUND_SHIP           // トリコーン
};
/// <summary>
/// ACTIVE = 1 and RESERVE = 2 are the real flags. NONE is pinned to 0.
/// </summary>
public enum E_SHIP_PRESET_FLAG
{
    INVALID,                // 不正値（初期値としておすすめ、デフォルトコンストラクタとか）
    NONE = 0,
    ACTIVE,                 // 使用中
    RESERVE,                // 予備
};
/*************************************************************************
    E::船で使用するアイテムのタイプ
*************************************************************************/
public enum E_SHIP_COST_TYPE
{
    SILVER = 0,		// シルバー
	JEWEL,		// ジュエル
    INVALID = 0,        // 不正な値
}
/*************************************************************************
    E::船の種類
*************************************************************************/
public enum E_SHIP_SIZE
{
    /// <summary>
    /// The sizes are length bands of 20 m each: 01 is under 20 m, up to 05 which is 80 m or more.
    /// </summary>
    INVALID,  // 不正な値
    SISE_01,     // サイズ01（ 20m未満 ）
    SISE_02,     // サイズ02（ 20m～40m）
    SISE_03,     // サイズ03（ 40m～60m）
    SISE_04,     // サイズ04（ 60m～80m）
    SISE_05      // サイズ05（ 80m以上 ）
}
/*************************************************************************
    E::船の改造タイプ
*************************************************************************/
public enum E_SHIP_SHIP_ENHANCE_KIND 
{
    INVALID,  // 不正な値
    SHIP_LIFE,  // 耐久力
    CRUISING,  // クルージング
    CARGO,  // 交易品搭載制限
    CREW_NUM,  // 乗組員数
    ATTACK,  // 攻撃力
    ARMOR,   // 装甲（耐久力ボーナス）
    DEFENCE_SHORT_RANGE,  // 防御
    DEFENCE_MIDDLE_RANGE,
    DEFENCE_LONG_RANGE
}
/*************************************************************************
    E::船のロックフラグ
*************************************************************************/
public enum E_SHIP_SHIP_PARTS_LOCK_FLAG 
{
    INVALID,  // 不正なロックフラグ
    UNLOCK = 0,       // 解除
    LOCK,     // ロック
}
/*************************************************************************
    E::船の改造の種類
*************************************************************************/
public enum E_SHIP_ENHANCE_MODE
{
    INVALID,  // 不正な値
    SILVER = 1,  // シルバー改造
    JEWEL  // ジュエル改造
}

public enum E_SHIP_TROUBLE {
    INVALID,
    FIRE,
    SMOKE,
    CONFUSE,
    RECOVER,
}

//! 位置指定種類
public enum E_SHIP_POSI_DESIGNATE_TYPE {
    INVALID,        // 無効な値
    PORT,           // 港指定
    SEA_AREA,       // 海域指定
    CULTURE_AREA,   // 文化圏指定
}

// 船の装備カテゴリ
public enum E_SHIP_EQUIPMENT_KIND {
    INVALID,
    FIGURE, // // 船首飾り
    SYMBOL, // // 船章
    ARMOR,  // // 装甲
    OTHERS, // // その他
    CANNON_S, // 大砲 S
    CANNON_M,   // 大砲 M
    CANNON_L,   // 大砲 L
    POOP,   // // 船尾
    CANIN,  // // 小舟
    SAIL,   // // 帆
};

// 船の装備効果
public enum E_SHIP_EQUIP_EFFECT {
    INVALID,
    SHIP_LIFE,
    ATTACK,
    CREW_NUM,
    LUCK,
    SHIP_LIFE_MAX,
    DEFENCE_SHORT_RANGE,
    DEFENCE_MIDDLE_RANGE,
    DEFENCE_LONG_RANGE,
    ARMOR,
}

// 船の部品カテゴリ
public enum E_SHIP_PART_CATEGORY {
    INVALID,
    PART,
    BLUEPRINT,
}

// 改造のランク別コスト
public enum E_SHIP_BLUEPRINT_UPGRADE_COST {
    INVALID,            // 不正値
    E   = 3,    // Ｅランクのコスト
    D   = 4,    // Ｄランクのコスト
    C   = 5,    // Ｃランクのコスト
    B   = 6,    // Ｂランクのコスト
    A   = 10,   // Ａランクのコスト
    S   = 15,   // Ｓランクのコスト
}

// 改造のランク別確率
public enum E_SHIP_BLUEPRINT_UPGRADE_PROB {
    INVALID,        // 不正値
    E   = 1,    // Ｅランクの確率
    D   = 3,    // Ｄランクの確率
    C   = 5,    // Ｃランクの確率
    B   = 10,   // Ｂランクの確率
    A   = 20,   // Ａランクの確率
    S   = 30,   // Ｓランクの確率
}

// ランクごとのジュエル単価
public enum E_SHIP_BLUEPRINT_UPGRADE_COST_JEWEL {
    INVALID,        // 不正値
    E   = 3,    // Ｅランク単価
    D   = 4,    // Ｄランク単価
    C   = 5,    // Ｃランク単価
    B   = 6,    // Ｂランク単価
    A   = 7,    // Ａランク単価
    S   = 9,    // Ｓランク単価
}

public enum E_SHIP_SEA_KINDLINESS {
    INVALID,                           // !< 不正値
    BAD,                               // !< 因縁
    NORMAL,                            // !< 普通
    GOOD                               // !< 愛着
}

/// <summary>
/// E(1) to S(6) match the rank names in the three upgrade tables above. X = 7 has no entry in those
/// tables.
/// </summary>
public enum E_SHIP_BLUEPRINT_RANK {
    INVALID,                           // !< 不正値
    E,                                 // !< 改造設計図のランク
    D,                                 // !< 改造設計図のランク
    C,                                 // !< 改造設計図のランク
    B,                                 // !< 改造設計図のランク
    A,                                 // !< 改造設計図のランク
    S,                                 // !< 改造設計図のランク
    X,
}; 

public enum E_SHIP_REPAIR_KIND {
    INVALID,        // 不正値
    NORMAL,         // 通常
    FULL,           // 完全
    TUTORIAL,       // チュートリアル用
}

/// <summary>
/// 255 is reserved as a temporary ID and must never be given to a real entry. INVALID = 0 means
/// unset.
/// </summary>
public enum E_SEA_SEARCH_RESERVED_ID : int {
    INVALID = 0,
    TEMP_ID = 255,                                  // @brief 使用してはいけない予約ID
}

/// <summary>
/// The values after NORMAL = 1 are implicit: QUEST_DISCARD = 2, QUEST_DISCARD_NOT = 3, SCENARIO =
/// 4.
/// </summary>
public enum E_SEA_SEARCH_MAP_DISTINCT {
    INVALID = 0,
    NORMAL = 1,                                     // @brief 通常の地図

    QUEST_DISCARD,                                  // @brief クエストで使われ達成後破棄される地図
    QUEST_DISCARD_NOT,                              // @brief クエストで使われ達成後も残る地図

    SCENARIO,                                       // @brief シナリオで使われる地図
}

/// <summary>
/// A map moves forward through INVESTIGATING(1), SALVAGING(2), TOWING(3), UNLOCK_READY(4) and
/// COMPLETE(5). Numeric order matches progress.
/// </summary>
public enum E_SEA_SEARCH_TREASURE_MAP_STATUS {
    INVALID = 0,
    INVESTIGATING = 1,                              // @brief 調査中
    SALVAGING,                                      // @brief 引き上げ中
    TOWING,                                         // @brief 引き上げ済船をギルドに運搬中
    UNLOCK_READY,                                   // @brief 宝箱を解錠可能
    COMPLETE,                                       // @brief 達成済み
}

/// <summary>
/// Unlocking has two ways to succeed, picking the lock or breaking it open, and one way to fail.
/// </summary>
public enum E_SEA_SEARCH_UNLOCK_RESULT_STATUS {
    INVALID = 0,
    FAIL = 1,                                       // @brief 失敗
    KEY_PICK_SUCCESS,                               // @brief 開錠成功
    DESTROY_SUCCESS,                                // @brief 破壊成功
}

/// <summary>
/// OVER means the map was not added because the player already holds the maximum number.
/// </summary>
public enum E_SEA_SEARCH_OBTAIN_TREASURE_MAP_STATUS {
    INVALID = 0,
    GET = 1,                                        // @brief 取得した
    OVER,                                           // @brief 手持ち上限
}

public enum E_SEA_SEARCH_FISH_CHARACTER {
    INVALID = 0,
    DOCILE = 1,                                     // @brief 穏やか
    NORMAL,                                         // @brief 普通
    VIOLENCE,                                       // @brief 荒ぶる
}

/// <summary>
/// INTERRUPT leads to RESTART_CONFIRM after the player moves away. RESTART or QUIT then ends the
/// pause. TIME_OVER = 8 is a separate end state.
/// </summary>
public enum E_SEA_SEARCH_FISHING_STATE {
    INVALID = 0,
    DISCOVERED = 1,                                 // @brief 発見
    SEARCH,                                         // @brief 釣り開始
    COMPLETE,                                       // @brief 釣り完了
    INTERRUPT,                                      // @brief 釣り中断
    RESTART_CONFIRM,                                // @brief 釣り中断して移動してきたので確認中
    RESTART,                                        // @brief 釣り再開
    QUIT,                                           // @brief 釣るのを諦める

    TIME_OVER,                                      // @brief タイムアウト
}

/// <summary>
/// 1 to 3 are treasure boxes in rising size, and 4 to 6 are ships in rising size. FAMOUS_SHIP = 7
/// is the named wreck.
/// </summary>
public enum E_SEA_SEARCH_TREASURE_KIND {
    INVALID = 0,
    SMALL_TREASURE_BOX = 1,                         // @brief 小型の財宝箱
    MIDDLE_TREASURE_BOX,                            // @brief 中型の財宝箱
    LARGE_TREASURE_BOX,                             // @brief 大型の財宝箱
    SMALL_SHIP,                                     // @brief 小型の船
    MIDDLE_SHIP,                                    // @brief 中型の船
    LARGE_SHIP,                                     // @brief 大型の船
    FAMOUS_SHIP,                                    // @brief 名前付きの船
}

/// <summary>
/// 1 to 7 are kinds of salvage point. TOWING_SUCCESS = 8 and TOWING_FAIL = 9 are outcomes after
/// salvage, not point kinds, but they share the same value range.
/// </summary>
public enum E_SEA_SEARCH_SALVAGE_POINT_KIND : int {
    INVALID = 0,
    FAKE = 1,                                       // @brief 外れ
    COPPER,                                         // @brief 緑アイコンの引き上げポイント
    SILVER,                                         // @brief 青アイコンの引き上げポイント
    GOLD,                                           // @brief 金アイコンの引き上げポイント
    COMMON_SHIP,                                    // @brief 通常船
    FAMOUS_SHIP,                                    // @brief 名前付き船

    TOWING_SUCCESS,                                 // @brief 引き上げ作業終了。引き上げ成功
    TOWING_FAIL,                                    // @brief 引き上げ作業終了。引き上げ失敗
}

/// <summary>
/// Unlike fishing, salvage has no confirm step when resuming. TOWING_FAIL records a failed return
/// to the guild after salvage.
/// </summary>
public enum E_SEA_SEARCH_SALVAGE_STATE {
    INVALID = 0,
    DISCOVERED = 1,                                 // @brief 発見
    SALVAGING,                                      // @brief 引き上げ開始
    COMPLETE,                                       // @brief 引き上げ完了
    INTERRUPT,                                      // @brief 引き上げ中断
    RESTART,                                        // @brief 引き上げ再開
    QUIT,                                           // @brief 引き上げるのを諦める
    TOWING_FAIL,                                    // @brief 引き上げ後のギルド帰港に失敗した
}

public enum E_SEA_SEARCH_TREASURE_TYPE {
    INVALID = 0,
    SHIP = 1,                                       // @brief プレイヤーが所持可能な船の宝箱
    TREASURE_BOX,                                   // @brief 財宝の宝箱
    FAMOUS_SHIP,                                    // @brief 有名な船
    QUEST_SHIP,                                     // @brief クエスト用の船

}

public enum E_SEA_SEARCH_UNLOCK_BONUS_KIND {
    INVALID = 0,
    GRADE_UP = 1,                                   // @brief 引き上げの評価段階UP
    INCREASE_HELD_MAP,                              // @brief 地図の所持数が増える
    DISCOVERY,                                      // @brief 発見
}

/// <summary>
/// Values 1 to 8 are implicit. DEBUG is pinned to 9 so that its value does not depend on the order
/// of the members above it.
/// </summary>
public enum E_SEA_SEARCH_OBTAIN_REASON {
    INVALID = 0,
    BAR_MASTER = 1,                                 // @brief 酒場のマスター
    BAR_IDLE,                                       // @brief 酒場のお姉さん
    PIRATES,                                        // @brief 海賊
    ARMY,                                           // @brief 軍人
    EVENT,                                          // @brief 地図が落ちているイベント
    UNLOCK_BONUS,                                   // @brief 解錠ボーナス
    QUEST,                                          // @brief 地図が落ちているクエスト
    SCENARIO,                                       // @brief シナリオ
    DEBUG = 9,                                      // @brief デバッグ
}

/// <summary>
/// These are fixed item IDs, listed out of numeric order. They must match the item master table, so
/// never renumber them.
/// </summary>
public enum E_SEA_SEARCH_ITEM_STILL_ID {
    INVALID                    = 0,
    TREASURE_MAP               = 121,               // @brief 宝の地図
    SUNKEN_TREASURE_BOX        = 5308,              // @brief 宝箱
    SUNKEN_SHIP                = 5172,              // @brief 沈船
    TREASURE_MAP_FAMOUS_SHIP   = 129,               // @brief 名前付き沈没船の地図
    TREASURE_MAP_SCENARIO      = 130,               // @brief シナリオ用の地図
}

/// <summary>
/// FIX_RANDOM places the target at one random spot within the map region, at least 100 km away. For
/// salvage points, both FIX methods pin the named ship.
/// </summary>
public enum E_SEA_SEARCH_DISTRIBUTE_METHOD {
    INVALID = 0,
    RANDOM = 1,             // @brief ランダム配置
    FIX_ONLY,               // @brief 必ずこのスポットへ配置（引き上げ地点の場合は「名前付きの船」を固定配置）
    FIX_RANDOM,             // @brief 地図地域全体の中の一カ所へランダム配置（100km以上離す）（引き上げ地点の場合は「名前付きの船」を固定配置）
}

/// <summary>
/// The terrain values are pinned to 1 to 6 so they stay stable even if members are reordered.
/// </summary>
public enum E_SEA_SEARCH_MAP_TERRAIN : int {
    INVALID = 0,
    TYPE1  = 1,
    TYPE2  = 2,
    TYPE3  = 3,
    TYPE4  = 4,
    TYPE5  = 5,
    TYPE6  = 6,
}

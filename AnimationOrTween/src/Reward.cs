/// <summary>
/// Enumerations of reward types, reward bundle kinds, an idle setting and time-limited boosts. Each
/// starts with INVALID, which is 0 and so the default of an unset field. The other members count
/// upward in declaration order, so inserting one shifts every later number.
/// </summary>
public enum E_REWARD_TYPE {
    INVALID,
    ITEM,
    OFFICER,
    TRADEGOODS,
    LOT_POINT,
    BLUEPRINT,
    CHART,
    MATERIAL,
    PARTS,
    CHARGES,
    TIME_EFFECT,
    FLAG_SET,
    SILVER,
    DISCOVERY,
    ASTRAL_PT,
    LIMITED_ITEM,
    KEYMAP,
    BOSS_PIECE,
    CATE_SAUCE1,
    CATE_SAUCE2,
    CATE_SAUCE3,
    CATE_BOOK,
    CATE_BRIGHT,
    JEWEL,
    MONSTER,
    TROPHY,
    FRIENDSHIP,
    FORCE_STONE_LOTTERY_TICKET,
    GUILD_BOSS_STONE,
    GUILD_BOSS_CRUSH_EFFECT_STONE,
    GUILD_BOSS_GUILD_POINT_STONE,
    GUILD_COLOSSEUM_POINT,
    COMPETITION_POINT,
    /// <summary>
    /// KILLER_CARD is 33 by implicit numbering; add new types after it so earlier values keep their
    /// numbers.
    /// </summary>
    KILLER_CARD,
}//public enum E_REWARD_TYPE
public enum E_REWARD_BUNDLE_KIND {
    INVALID,
    WEEKLY_RANKING,
    ALBUM_BONUS,
    GUILD_RANKING,
    MATCH_RANKING,
    LEVEL_REWARD,
}

public enum E_REWARD_IDLE_INT_MAX {
    INVALID,
    FIRST,
    RANDOM,
}

/// <summary>
/// After INVALID, the boosts run from DEED_PLUS at 1 to DAVINCI_PROB at 11.
/// </summary>
public enum E_REWARD_LIMITED_TIME_BOOST {
    INVALID,
    DEED_PLUS,               //!< 無賃徴集にボーナス
    BTL_NP,                  //!< 海戦, npにボーナス
    BTL_SILVER,              //!< 海戦, シルバーにボーナス
    BTL_MATERIAL,            //!< 海戦, 素材にボーナス
    BTL_DANGER_DOWN,         //!< 海戦, 敵の危険度減少
    DIG_UP,
    STAY_DAVINCI,            //!< ダヴィンチ滞在, npにボーナス
    BRING_COST,              //!< 引き抜きコストダウン
    BRING_EXP,
    DAVINCI_COST,            //!< ダヴィンチコストダウン
    DAVINCI_PROB,            //!< ダヴィンチ成功確率上昇
}

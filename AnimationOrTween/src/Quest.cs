/// <summary>
/// Both enums carry only INVALID and BLANK1, so the only usable value is 1.
/// </summary>
public enum E_QUEST_INVALID1 {
    INVALID,
    BLANK1,
}//public enum E_QUEST_INVALID1
public enum E_QUEST_INVALID2 {
    INVALID,
    BLANK1,
}//public enum E_QUEST_INVALID2
/// <summary>
/// Values run from INVALID = 0 to KEYMAP_BONUS = 28. Add new kinds at the end so stored values keep
/// their meaning.
/// </summary>
public enum E_QUEST_KIND {
    INVALID,
    DISCOVERY, //発見をする
    RUIN_SURVEY, //遺跡調査をする
    TREASURE, //トレジャー
    SEARCH, //探索をする
    MAIL,
    BODYGUARD,
    BATTLE_SPOT,
    BATTLE_NUMBER, //海賊を〇〇倒す
    BATTLE_FLEET,
    BATTLE_CAPTURE, //海賊を捕縛する
    TRAINING, //修行する
    SEA_ANIMAL,
    VOYAGE, //航海する
    DEBT_COLLECTION, //貸付金を回収する
    TRADE, //交易で儲ける
    FASHION,
    BAD_REPTATION,
    FUND_LOAN, //ファンドにお金貸す
    SHIP_PREPARE, //船を調達する
    INVEST, //投資
    ALLIANCE, // 同盟
    SAVE_MONEY,
    LV_UP,
    ROYAL,
    CAPTURE,
    MATCH_POINT, // マッチポイント
    MATCH_WIN, //勝利数
    KEYMAP_BONUS,
}//public enum E_QUEST_KIND
/// <summary>
/// Groups the quest kinds into four families: exploration, battle, trade and other.
/// </summary>
public enum E_QUEST_LINEAGE {
    INVALID,
    EXPLORE, //探検系
    BATTLE, //戦闘系
    TRADE, //交易系
    OTHER, //その他
}//public enum E_QUEST_LINEAGE
/// <summary>
/// This simpler lifecycle skips the FINISH and ACHIEVE stages that E_QUEST_STEP has.
/// </summary>
public enum E_QUEST_GUIDE_STEP {
    INVALID,
    NONE, //未受注
    CONTRACT, //受注済
    COMPLETE, //達成済
}
/// <summary>
/// The steps are unlocked in the order listed. Comparing two steps by numeric value only works
/// while new steps are appended.
/// </summary>
public enum E_QUEST_QUEST_STEP {
    INVALID,
    TUTO_START,  //チュートリアル開始
    TUTO_SCOUT_OPEN,  //チュートリアル偵察開放
    TUTO_MENU_OPEN,  //チュートリアルメニュー開放
    TUTO_CRUISE1_OPEN,  //チュートリアルクルーズ1開放
    TUTO_CRUISE2_OPEN,  //チュートリアルクルーズ2開放
    TUTO_RENTAL_OPEN,  //チュートリアルレンタル開放
    TUTO_TRADE_OPEN,  //チュートリアル交易開放
    TUTO_QUEST_OPEN,  //チュートリアルクエスト開放
    TUTO_WMAP_OPEN,  //チュートリアル世界地図開放
    TUTO_TRAIN_OPEN,  //チュートリアル訓練開放
    PART_A_DOCK1_OPEN,
    PART_A_PALACE_OPEN,
    PART_A_DOCK2_OPEN,
    PART_A_MAPCHANGE_OPEN,
    PART_B_REVO_TUTORIAL,
}//public enum E_QUEST_QUEST_STEP
public enum E_QUEST_SCENARIO_SE {
    INVALID,
    CANNON,
}
public enum E_QUEST_SCENARIO_EFFECT {
    INVALID,
    FOG,
    RAIN,
    SUNBAKED,
}
public enum E_QUEST_SCENARIO_TYPE {
    INVALID,
    PROLOGUE,
    EPILOGUE,
}
/// <summary>
/// The steps progress NONE, CONTRACT, FINISH, ACHIEVE, COMPLETE. DAILY_COMPLETE is a separate end
/// state for daily quests.
/// </summary>
public enum E_QUEST_STEP {
    INVALID,
    NONE, //未受注
    CONTRACT, //受注済
    FINISH, //終了済
    ACHIEVE, //報告済
    COMPLETE, //完了済
    DAILY_COMPLETE, //デイリー達成
}
public enum E_QUEST_TYPE {
    INVALID,
    WORK, //仕事
    MISSION, //使命
    TRIAL, //試練
    BIOGRAPHY, //自伝
    CHALLENGE, //挑戦
    CHART, //チャート
    LIMIT, //期間限定
    KEYMAP, //キーマップ
    KEYMAP_TRIAL, //キーマップ復刻試練
}

/// <summary>
/// Carries one flat set of public fields whose name prefixes split them into ship, fleet, quest,
/// player and level-up groups, and rebuilds each group as its own S_UT_SHIP, S_UT_FLEET,
/// S_UT_QUEST, S_UT_PLAYER or S_UT_LV_UP object on request. Each GET_ method only reads: it creates
/// a fresh object and assigns every field of its group to the member of the same name without the
/// prefix. Nothing here writes to the fields, so the GET_ methods may run in any order and
/// repeatedly, but they see only what was stored before the call. None of them passes on
/// NEW_SHIP_UID.
/// </summary>
public class S_RECV_BUILD_DATA:JSONPack
{
    //船UID
    public ulong[] SHIP_UID;
    //船種ID
    public ushort[] SHIP_KIND_ID;
    //船名
    public string[] SHIP_NAME;
    //船状態コド
    public byte[] SHIP_CONDITION;
    //建造時の乗組員数
    public ushort[] SHIP_CREW;
    //船状態コード
    public byte[] SHIP_STATE;
    //編成時の船か否か
    public byte[] SHIP_PRESET_FLAG;
    //最大装備数
    public byte[] SHIP_MAX__PARTS;
    //1UID
    public ulong[] SHIP_PARTS1UID;
    //2UID
    public ulong[] SHIP_PARTS2UID;
    //3UID
    public ulong[] SHIP_PARTS3UID;
    //4UID
    public ulong[] SHIP_PARTS4UID;
    //5UID
    public ulong[] SHIP_PARTS5UID;
    //6UID
    public ulong[] SHIP_PARTS6UID;
    //7UID
    public ulong[] SHIP_PARTS7UID;
    //8UID
    public ulong[] SHIP_PARTS8UID;
    //船体色
    public int[] SHIP_SYMBOL_COL;
    //帆色
    public int[] SHIP_SAIL_COL;
    //船旗色
    public int[] SHIP_BODY_COL;
    //船積載量最大値
    public ushort[] SHIP_MAX_CARGO;
    //船耐久最大値
    public ushort[] SHIP_MAX_DURABILITY;
    //船乗組員最大値
    public ushort[] SHIP_MAX_CREW;
    //船巡航距離最大値
    public byte[] SHIP_MAX_CRUSERANGE;
    //攻撃値
    public ushort[] SHIP_ATTACK;
    //防御値
    public byte[] SHIP_DEFENSE;
    //船属性。0から「赤」「青」「黒」「新白」。
    public byte[] SHIP_ATTR;
    //積載量
    public ushort[] SHIP_CARGO;
    //巡航距離
    public ushort[] SHIP_CRUSERANGE;
    //超えられる荒波の上限値
    public byte[] SHIP_WAVE_RESIST_VAL;
    //スキル1
    public ushort[] SHIP_SKILL_ID1;
    //スキル2
    public ushort[] SHIP_SKILL_ID2;
    //スキル3
    public ushort[] SHIP_SKILL_ID3;
    //船に設定されているエムブレムのUID
    public ulong[] SHIP_EMBLEM_UID;
    //船につけられた強化項目数
    public int[] SHIP_ENHANCE_NUM;
    //船の耐久力の増加状況
    public int[] SHIP_ENHANCE_DUR;
    //船の航続距離の増加状況
    public int[] SHIP_ENHANCE_CRUISE;
    //船の積載量の増加状況
    public int[] SHIP_ENHANCE_CARGO;
    //船の乗組員数の増加状況
    public int[] SHIP_ENHANCE_CREW;
    //船の攻撃力の増加状況
    public int[] SHIP_ENHANCE_ATTACK;
    //船の防御力の増加状況
    public int[] SHIP_ENHANCE_DEFENCE;
    //船の短距離防御力の増加状況
    public int[] SHIP_ENHANCE_DEF_SHORT;
    //船の中距離防御力の増加状況
    public int[] SHIP_ENHANCE_DEF_MIDDLE;
    //船の長距離防御力の増加状況
    public int[] SHIP_ENHANCE_DEF_LONG;
    //建造残数
    public int SHIP_REBUILD_LIMIT;
    //訓練地点ID
    public int FLEET_POINT_ID;
    //航海マップID（0なら殖民地マップ）
    public byte FLEET_SEAMAP_ID;
    //航海マップの滞在X座標
    public ushort FLEET_STAY_X;
    //航海マップの滞在Y座標
    public ushort FLEET_STAY_Y;
    //陣形IDを取得する
    public byte FLEET_FORMATION;
    //船団の出撃フラグ
    public byte FLEET_ACTIVE;
    //船団に登録されている船UIDを取得,NONEは0
    public ulong[] FLEET_SHIP_UID;
    //訓練艦の船長uidを取得する
    public ulong[] FLEET_CAP_UID_AP;
    //訓練艦の船長uidを取得する
    public ulong[] FLEET_CAP_UID_CP;
    //訓練艦の船長uidを取得する
    public ulong[] FLEET_CAP_UID_BP;
    //船団の士気値を取得する
    public byte FLEET_MORAL;
    //最後に出撃した訓練地点IDを取得する
    public int FLEET_LAST_PONT_ID;
    //船団の潜伏フラグを取得する
    public byte FLEET_SNEAK_FLAG;
    //登録した船長コレクションID
    public int[] FLEET_OFFICER_COLLECTION_ID;
    //NEW船のuid
    public ulong NEW_SHIP_UID;
    //クエストID
    public int[] QUEST_ID;
    //クエストの進行状態
    public byte[] QUEST_PROC;
    //クエストの挑戦結果
    public byte[] QUEST_RESULT;
    //クエストのパラメータ
    public ushort[] QUEST_PARAM;
    //このクエストは既にクリアしたIDを表示
    public int[] QUEST_CLEAR_ID;
    //クエスト受注日時
    public string[] QUEST_ACCEPT_DATE;
    //プレイヤー名
    public string PLAYER_NAME;
    //自己紹介
    public string PLAYER_SELF_INTRODUCTION;
    //水の現在量
    public ushort PLAYER_WATER_NOW;
    //水の最大量
    public ushort PLAYER_WATER_MAX;
    //食料の現在量
    public byte PLAYER_FOOD_NOW;
    //食料の最大量
    public byte PLAYER_FOOD_MAX;
    //資金
    public int PLAYER_SILVER;
    //Gマイル
    public ushort PLAYER_MILEAGE;
    //回復までの残り時間
    public int PLAYER_WATER_TO_RECOVER;
    //抽選ポイント
    public int PLAYER_LOTTERY_POINT;
    //船団の最大船数
    public int PLAYER_CARD_MAX_NUM;
    //船団の登録数
    public int PLAYER_CARD_MAX;
    //プレイヤーレベル
    public byte PLAYER_LEVEL;
    //項目有無によるプレイヤーレベル最大値
    public byte PLAYER_MAX_LEVEL;
    //プレイヤーの経験値
    public int PLAYER_EXP;
    //プレイヤーに有効な経験値アップ値
    public int PLAYER_EXP_ADD;
    //ノーマルブループリント保持数
    public ushort[] PLAYER_BLUE_PRINT;
    //アイテム「船素材」の現在数
    public int PLAYER_MATERIAL_SHIP;
    //アイテム「船素材」の最大数
    public int PLAYER_MATERIAL_SHIP_MAX;
    //アイテム「修理素材」の現在数
    public byte PLAYER_MATERIAL_REPAIR;
    //認知度
    public ushort PLAYER_DIG_POINT;
    //コマンド／マップ状態フラグ
    public byte PLAYER_EXEC_FLAG;
    //無料抽選実行可能フラグ
    public byte PLAYER_NOTICE_FREE_LOT;
    //新しいフレンド申請通知数
    public ushort PLAYER_NOTICE_FRIEND_NUM;
    //新しいプレゼント通知数
    public ushort PLAYER_NOTICE_PRESENT_NUM;
    //借用期限到達通知数
    public byte PLAYER_NOTICE_RENTAL_RETURN;
    //デイリークエスト通知
    public byte PLAYER_NOTICE_DAILY_QUEST;
    //未受け取りの全体報酬数
    public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;
    //引き上げ屋リセット通知
    public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
    //発生中の熱狂の渦巻IDを取得
    public int PLAYER_FEVER_RUIN_ID;
    //発生中の熱狂の渦巻終了日時を取得
    public string PLAYER_FEVER_END_DATE;
    //累計ログイン日数
    public int PLAYER_TOTAL_LOGIN_DAY;
    //Cスロット合計数
    public byte PLAYER_CARD_STOCK_MAX_NUM;
    //船団のCスロット合計数
    public byte PLAYER_SHIP_STOCK_MAX_NUM;
    //整備員の出張先
    public int PLAYER_CARPENTER_POSITION;
    //チュートリアルフラグ
    public byte PLAYER_TUTORIAL_FLAG;
    //レベル制限値
    public byte PLAYER_SYSTEM_LEVEL_CAP;
    //ラダーPVPヒント
    public byte PLAYER_LADDER_PVP_HINT;
    //ＶＩＰレベル
    public int PLAYER_VIP_LEVEL;
    //ＶＩＰ特典有効フラグ
    public byte PLAYER_VIP_FREE_FLAG;
    //無料体力の残り回数
    public int PLAYER_FREE_VITAL_NUM;
    //無料抽選の残り回数
    public int PLAYER_FREE_GACHA_NUM;
    //無料発掘回数
    public int PLAYER_FREE_DIG_NUM;
    //無料ラダー回数
    public int PLAYER_FREE_PVP_NUM;
    //ファーストチャージ報酬受け取りフラグ
    public int PLAYER_FIRST_CHARGE_FLAG;
    //uidブループリント保持数
    public ulong[] PLAYER_BLUE_PRINT_UID;
    //uidブループリント保持数(対象以外は-1)
    public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
    //チュートリアルコマンド再生状態
    public byte PLAYER_KEYMAP_COMMAND_STEP;
    //初心者チャレンジフラグ
    public int PLAYER_BEGINNER_CHALLENGE_FLAG;
    //船キットCスロット合計数
    public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
    //ブループリントCスロット合計数
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    //無料補填用ジュエル
    public ushort PLAYER_JEWEL_FREE;
    //購入用ジュエル
    public ushort PLAYER_JEWEL_PURCHASED;
    //ポップアップ表示
    public byte PLAYER_SHOW_DLG;
    //プレイヤーレベル
    public byte LV_UP_LEVEL;
    //水の現在量
    public int LV_UP_WATER_NOW;
    //水の最大量
    public int LV_UP_WATER_MAX;
    //回復までの残り時間
    public int LV_UP_WATER_TO_RECOVER;
    //食料の現在量
    public byte LV_UP_FOOD_NOW;
    //食料の最大量
    public byte LV_UP_FOOD_MAX;
    //認知度
    public ushort LV_UP_DIG_POINT;

    /// <summary>
    /// Sets nothing beyond the implicit call to JSONPack's parameterless constructor, so a new
    /// instance has null in every array and string field and zero in every number until the fields
    /// are assigned; a GET_ method called at that point passes those defaults straight on.
    /// </summary>
    public S_RECV_BUILD_DATA()
    {

    }
    /// <summary>
    /// Builds a ship view from the SHIP_ group, where most members are arrays passed on whole, so
    /// any index pairing between them (position 0 of SHIP_UID with position 0 of SHIP_NAME and so
    /// on) is left exactly as stored.
    /// </summary>
    public S_UT_SHIP GET_SHIP()
    {
        // The eight part arrays go across one per member, PARTS1UID to PARTS8UID, and
        // SHIP_MAX__PARTS keeps its double underscore as MAX__PARTS. SHIP_REBUILD_LIMIT is a
        // single int, not an array, so S_UT_SHIP gets one value for the whole group. With nothing
        // stored yet, the result has UID null and REBUILD_LIMIT 0. No array is copied here, and
        // any change to S_UT_SHIP's member list has to be mirrored in this initializer.
        return new S_UT_SHIP {UID = this.SHIP_UID, KIND_ID = this.SHIP_KIND_ID, NAME = this.SHIP_NAME, CONDITION = this.SHIP_CONDITION, CREW = this.SHIP_CREW, STATE = this.SHIP_STATE, PRESET_FLAG = this.SHIP_PRESET_FLAG, MAX__PARTS = this.SHIP_MAX__PARTS, PARTS1UID = this.SHIP_PARTS1UID, PARTS2UID = this.SHIP_PARTS2UID, PARTS3UID = this.SHIP_PARTS3UID, PARTS4UID = this.SHIP_PARTS4UID, PARTS5UID = this.SHIP_PARTS5UID, PARTS6UID = this.SHIP_PARTS6UID, PARTS7UID = this.SHIP_PARTS7UID, PARTS8UID = this.SHIP_PARTS8UID, SYMBOL_COL = this.SHIP_SYMBOL_COL, SAIL_COL = this.SHIP_SAIL_COL, BODY_COL = this.SHIP_BODY_COL, MAX_CARGO = this.SHIP_MAX_CARGO, MAX_DURABILITY = this.SHIP_MAX_DURABILITY, MAX_CREW = this.SHIP_MAX_CREW, MAX_CRUSERANGE = this.SHIP_MAX_CRUSERANGE, ATTACK = this.SHIP_ATTACK, DEFENSE = this.SHIP_DEFENSE, ATTR = this.SHIP_ATTR, CARGO = this.SHIP_CARGO, CRUSERANGE = this.SHIP_CRUSERANGE, WAVE_RESIST_VAL = this.SHIP_WAVE_RESIST_VAL, SKILL_ID1 = this.SHIP_SKILL_ID1, SKILL_ID2 = this.SHIP_SKILL_ID2, SKILL_ID3 = this.SHIP_SKILL_ID3, EMBLEM_UID = this.SHIP_EMBLEM_UID, ENHANCE_NUM = this.SHIP_ENHANCE_NUM, ENHANCE_DUR = this.SHIP_ENHANCE_DUR, ENHANCE_CRUISE = this.SHIP_ENHANCE_CRUISE, ENHANCE_CARGO = this.SHIP_ENHANCE_CARGO, ENHANCE_CREW = this.SHIP_ENHANCE_CREW, ENHANCE_ATTACK = this.SHIP_ENHANCE_ATTACK, ENHANCE_DEFENCE = this.SHIP_ENHANCE_DEFENCE, ENHANCE_DEF_SHORT = this.SHIP_ENHANCE_DEF_SHORT, ENHANCE_DEF_MIDDLE = this.SHIP_ENHANCE_DEF_MIDDLE, ENHANCE_DEF_LONG = this.SHIP_ENHANCE_DEF_LONG, REBUILD_LIMIT = this.SHIP_REBUILD_LIMIT };
    }
    /// <summary>
    /// Builds a fleet view from the FLEET_ group, which mixes single values (map, position,
    /// formation, flags, morale) with arrays of ship and captain UIDs and collection IDs;
    /// FLEET_SHIP_UID becomes SHIP_UID on the result and is a different field from this class's own
    /// SHIP_UID.
    /// </summary>
    public S_UT_FLEET GET_FLEET()
    {
        // No value is checked or converted: a SEAMAP_ID of 0 or a SHIP_UID array holding zeros
        // reaches S_UT_FLEET exactly as stored, and the three captain arrays AP, CP and BP stay
        // separate members.
        return new S_UT_FLEET { POINT_ID = this.FLEET_POINT_ID, SEAMAP_ID = this.FLEET_SEAMAP_ID, STAY_X = this.FLEET_STAY_X, STAY_Y = this.FLEET_STAY_Y, FORMATION = this.FLEET_FORMATION, ACTIVE = this.FLEET_ACTIVE, SHIP_UID = this.FLEET_SHIP_UID, CAP_UID_AP = this.FLEET_CAP_UID_AP, CAP_UID_CP = this.FLEET_CAP_UID_CP, CAP_UID_BP = this.FLEET_CAP_UID_BP, MORAL = this.FLEET_MORAL, LAST_PONT_ID = this.FLEET_LAST_PONT_ID, SNEAK_FLAG = this.FLEET_SNEAK_FLAG, OFFICER_COLLECTION_ID = this.FLEET_OFFICER_COLLECTION_ID };
    }
    /// <summary>
    /// Builds a quest view from the six QUEST_ arrays, all passed through unchanged.
    /// </summary>
    public S_UT_QUEST GET_QUEST()
    {
        // QUEST_ACCEPT_DATE stays a string array and is not parsed, so a malformed entry reaches
        // S_UT_QUEST as is. A null array in any of the six, for example when no quest data was
        // stored, is handed on as null rather than as an empty array.
        return new S_UT_QUEST { ID = this.QUEST_ID, PROC = this.QUEST_PROC, RESULT = this.QUEST_RESULT, PARAM = this.QUEST_PARAM, CLEAR_ID = this.QUEST_CLEAR_ID, ACCEPT_DATE = this.QUEST_ACCEPT_DATE };
    }
    /// <summary>
    /// Builds the player view; the same initializer, field for field, appears in GET_PLAYER of
    /// S_RECV_BUILD_READY_DATA and S_RECV_BUILD_READY_TUTORIAL_DATA, so a member added to
    /// S_UT_PLAYER must be filled in all three places or it is left unset by the ones that miss it.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        // Every PLAYER_ field goes across, from NAME to SHOW_DLG, with the widths declared here
        // (FOOD_NOW as byte, WATER_NOW as ushort). The blueprint arrays BLUE_PRINT, BLUE_PRINT_UID
        // and BLUE_PRINT_LOCKFLAG are passed as separate arrays, with no check that their lengths
        // agree, and FEVER_END_DATE stays an unparsed string.
        return new S_UT_PLAYER { NAME = this.PLAYER_NAME, SELF_INTRODUCTION = this.PLAYER_SELF_INTRODUCTION, WATER_NOW = this.PLAYER_WATER_NOW, WATER_MAX = this.PLAYER_WATER_MAX, FOOD_NOW = this.PLAYER_FOOD_NOW, FOOD_MAX = this.PLAYER_FOOD_MAX, SILVER = this.PLAYER_SILVER, MILEAGE = this.PLAYER_MILEAGE, WATER_TO_RECOVER = this.PLAYER_WATER_TO_RECOVER, LOTTERY_POINT = this.PLAYER_LOTTERY_POINT, CARD_MAX_NUM = this.PLAYER_CARD_MAX_NUM, CARD_MAX = this.PLAYER_CARD_MAX, LEVEL = this.PLAYER_LEVEL, MAX_LEVEL = this.PLAYER_MAX_LEVEL, EXP = this.PLAYER_EXP, EXP_ADD = this.PLAYER_EXP_ADD, BLUE_PRINT = this.PLAYER_BLUE_PRINT, MATERIAL_SHIP = this.PLAYER_MATERIAL_SHIP, MATERIAL_SHIP_MAX = this.PLAYER_MATERIAL_SHIP_MAX, MATERIAL_REPAIR = this.PLAYER_MATERIAL_REPAIR, DIG_POINT = this.PLAYER_DIG_POINT, EXEC_FLAG = this.PLAYER_EXEC_FLAG, NOTICE_FREE_LOT = this.PLAYER_NOTICE_FREE_LOT, NOTICE_FRIEND_NUM = this.PLAYER_NOTICE_FRIEND_NUM, NOTICE_PRESENT_NUM = this.PLAYER_NOTICE_PRESENT_NUM, NOTICE_RENTAL_RETURN = this.PLAYER_NOTICE_RENTAL_RETURN, NOTICE_DAILY_QUEST = this.PLAYER_NOTICE_DAILY_QUEST, NOTICE_BUNDLE_REWARD_NUM = this.PLAYER_NOTICE_BUNDLE_REWARD_NUM, NOTICE_SALVAGE_SHOP_RESET = this.PLAYER_NOTICE_SALVAGE_SHOP_RESET, FEVER_RUIN_ID = this.PLAYER_FEVER_RUIN_ID, FEVER_END_DATE = this.PLAYER_FEVER_END_DATE, TOTAL_LOGIN_DAY = this.PLAYER_TOTAL_LOGIN_DAY, CARD_STOCK_MAX_NUM = this.PLAYER_CARD_STOCK_MAX_NUM, SHIP_STOCK_MAX_NUM = this.PLAYER_SHIP_STOCK_MAX_NUM, CARPENTER_POSITION = this.PLAYER_CARPENTER_POSITION, TUTORIAL_FLAG = this.PLAYER_TUTORIAL_FLAG, SYSTEM_LEVEL_CAP = this.PLAYER_SYSTEM_LEVEL_CAP, LADDER_PVP_HINT = this.PLAYER_LADDER_PVP_HINT, VIP_LEVEL = this.PLAYER_VIP_LEVEL, VIP_FREE_FLAG = this.PLAYER_VIP_FREE_FLAG, FREE_VITAL_NUM = this.PLAYER_FREE_VITAL_NUM, FREE_GACHA_NUM = this.PLAYER_FREE_GACHA_NUM, FREE_DIG_NUM = this.PLAYER_FREE_DIG_NUM, FREE_PVP_NUM = this.PLAYER_FREE_PVP_NUM, FIRST_CHARGE_FLAG = this.PLAYER_FIRST_CHARGE_FLAG, BLUE_PRINT_UID = this.PLAYER_BLUE_PRINT_UID, BLUE_PRINT_LOCKFLAG = this.PLAYER_BLUE_PRINT_LOCKFLAG, KEYMAP_COMMAND_STEP = this.PLAYER_KEYMAP_COMMAND_STEP, BEGINNER_CHALLENGE_FLAG = this.PLAYER_BEGINNER_CHALLENGE_FLAG, SHIP_PART_STOCK_MAX_NUM = this.PLAYER_SHIP_PART_STOCK_MAX_NUM, BLUEPRINT_STOCK_MAX_NUM = this.PLAYER_BLUEPRINT_STOCK_MAX_NUM, JEWEL_FREE = this.PLAYER_JEWEL_FREE, JEWEL_PURCHASED = this.PLAYER_JEWEL_PURCHASED, SHOW_DLG = this.PLAYER_SHOW_DLG };
    }
    /// <summary>
    /// Builds the level-up view from the LV_UP_ group, which is kept apart from the PLAYER_ group
    /// even though several members share names.
    /// </summary>
    public S_UT_LV_UP GET_LV_UP()
    {
        // The LV_UP_ water fields are int while their PLAYER_ counterparts are ushort, so the two
        // groups are not interchangeable: an LV_UP_WATER_NOW of 70000 fits here, but
        // PLAYER_WATER_NOW cannot hold it because its range ends at 65535.
        return new S_UT_LV_UP { LEVEL = this.LV_UP_LEVEL, WATER_NOW = this.LV_UP_WATER_NOW, WATER_MAX = this.LV_UP_WATER_MAX, WATER_TO_RECOVER = this.LV_UP_WATER_TO_RECOVER, FOOD_NOW = this.LV_UP_FOOD_NOW, FOOD_MAX = this.LV_UP_FOOD_MAX, DIG_POINT = this.LV_UP_DIG_POINT };
    }
}

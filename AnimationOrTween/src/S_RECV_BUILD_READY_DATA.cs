/// <summary>
/// Holds the player fields under the PLAYER_ prefix together with a COST array, and GET_PLAYER
/// regroups the player fields into a new S_UT_PLAYER. COST is not part of that object, so it stays
/// reachable on this instance itself. The method only reads, so it can be called at any time and
/// returns whatever the fields hold at that moment.
/// </summary>
public class S_RECV_BUILD_READY_DATA:JSONPack
{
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

    //必要な資金
    public int[] COST;
    /// <summary>
    /// Apart from the implicit base call to JSONPack, nothing is set, so COST starts as null and
    /// every PLAYER_ field starts at null or zero until assigned.
    /// </summary>
    public S_RECV_BUILD_READY_DATA()
    {

    }
    /// <summary>
    /// Creates a new S_UT_PLAYER on each call, so two calls give two separate objects holding the
    /// same field values.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        // The mapping strips the PLAYER_ prefix and matches S_RECV_BUILD_DATA.GET_PLAYER member
        // for member, so the same kind of S_UT_PLAYER comes out of either packet class; any change
        // to the member list must be made there and in S_RECV_BUILD_READY_TUTORIAL_DATA too.
        // Nothing is validated: a PLAYER_SILVER of 0 or a null PLAYER_BLUE_PRINT is passed on
        // unchanged.
        return new S_UT_PLAYER { NAME = this.PLAYER_NAME, SELF_INTRODUCTION = this.PLAYER_SELF_INTRODUCTION, WATER_NOW = this.PLAYER_WATER_NOW, WATER_MAX = this.PLAYER_WATER_MAX, FOOD_NOW = this.PLAYER_FOOD_NOW, FOOD_MAX = this.PLAYER_FOOD_MAX, SILVER = this.PLAYER_SILVER, MILEAGE = this.PLAYER_MILEAGE, WATER_TO_RECOVER = this.PLAYER_WATER_TO_RECOVER, LOTTERY_POINT = this.PLAYER_LOTTERY_POINT, CARD_MAX_NUM = this.PLAYER_CARD_MAX_NUM, CARD_MAX = this.PLAYER_CARD_MAX, LEVEL = this.PLAYER_LEVEL, MAX_LEVEL = this.PLAYER_MAX_LEVEL, EXP = this.PLAYER_EXP, EXP_ADD = this.PLAYER_EXP_ADD, BLUE_PRINT = this.PLAYER_BLUE_PRINT, MATERIAL_SHIP = this.PLAYER_MATERIAL_SHIP, MATERIAL_SHIP_MAX = this.PLAYER_MATERIAL_SHIP_MAX, MATERIAL_REPAIR = this.PLAYER_MATERIAL_REPAIR, DIG_POINT = this.PLAYER_DIG_POINT, EXEC_FLAG = this.PLAYER_EXEC_FLAG, NOTICE_FREE_LOT = this.PLAYER_NOTICE_FREE_LOT, NOTICE_FRIEND_NUM = this.PLAYER_NOTICE_FRIEND_NUM, NOTICE_PRESENT_NUM = this.PLAYER_NOTICE_PRESENT_NUM, NOTICE_RENTAL_RETURN = this.PLAYER_NOTICE_RENTAL_RETURN, NOTICE_DAILY_QUEST = this.PLAYER_NOTICE_DAILY_QUEST, NOTICE_BUNDLE_REWARD_NUM = this.PLAYER_NOTICE_BUNDLE_REWARD_NUM, NOTICE_SALVAGE_SHOP_RESET = this.PLAYER_NOTICE_SALVAGE_SHOP_RESET, FEVER_RUIN_ID = this.PLAYER_FEVER_RUIN_ID, FEVER_END_DATE = this.PLAYER_FEVER_END_DATE, TOTAL_LOGIN_DAY = this.PLAYER_TOTAL_LOGIN_DAY, CARD_STOCK_MAX_NUM = this.PLAYER_CARD_STOCK_MAX_NUM, SHIP_STOCK_MAX_NUM = this.PLAYER_SHIP_STOCK_MAX_NUM, CARPENTER_POSITION = this.PLAYER_CARPENTER_POSITION, TUTORIAL_FLAG = this.PLAYER_TUTORIAL_FLAG, SYSTEM_LEVEL_CAP = this.PLAYER_SYSTEM_LEVEL_CAP, LADDER_PVP_HINT = this.PLAYER_LADDER_PVP_HINT, VIP_LEVEL = this.PLAYER_VIP_LEVEL, VIP_FREE_FLAG = this.PLAYER_VIP_FREE_FLAG, FREE_VITAL_NUM = this.PLAYER_FREE_VITAL_NUM, FREE_GACHA_NUM = this.PLAYER_FREE_GACHA_NUM, FREE_DIG_NUM = this.PLAYER_FREE_DIG_NUM, FREE_PVP_NUM = this.PLAYER_FREE_PVP_NUM, FIRST_CHARGE_FLAG = this.PLAYER_FIRST_CHARGE_FLAG, BLUE_PRINT_UID = this.PLAYER_BLUE_PRINT_UID, BLUE_PRINT_LOCKFLAG = this.PLAYER_BLUE_PRINT_LOCKFLAG, KEYMAP_COMMAND_STEP = this.PLAYER_KEYMAP_COMMAND_STEP, BEGINNER_CHALLENGE_FLAG = this.PLAYER_BEGINNER_CHALLENGE_FLAG, SHIP_PART_STOCK_MAX_NUM = this.PLAYER_SHIP_PART_STOCK_MAX_NUM, BLUEPRINT_STOCK_MAX_NUM = this.PLAYER_BLUEPRINT_STOCK_MAX_NUM, JEWEL_FREE = this.PLAYER_JEWEL_FREE, JEWEL_PURCHASED = this.PLAYER_JEWEL_PURCHASED, SHOW_DLG = this.PLAYER_SHOW_DLG };
    }
}

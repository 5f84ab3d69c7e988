/// <summary>
/// Recv構造体群.
/// </summary>

public class S_RECV_BUNDLE_REWARD_GET_DATA : JSONPack
{
	public byte[]  REWARD_CATEGORY;  // 報酬受取対象種別
	public int[]   PARAM;  // 報酬受取対象ID
	/// <summary>
	/// From here the fields fall into prefix groups (REWARD_INFO_, RANKING_, ALBUM_BONUS_,
	/// GUILD_RANKING_, PVP_RANKING_REWARD_, ITEM_, CARD_, PLAYER_, PRESENT_, QUEST_), and each GET_
	/// method below copies one group into its S_UT_ object under the name with the prefix removed.
	/// A field added to a group is therefore not seen through that group's S_UT_ object until a
	/// matching line is added to its GET_ method.
	/// </summary>
	public int[]   REWARD_INFO_TYPE;  // 報酬物種別
	public int[]   REWARD_INFO_ID;  // 報酬物ID
	public int[]   REWARD_INFO_NUM;  // 報酬物数量
	public int[]   REWARD_INFO_VAR1;  // 拡張変数1
	public int[]   REWARD_INFO_VAR2;  // 拡張変数2
	public int[]   REWARD_INFO_VAR3;  // 拡張変数3
	/// <summary>
	/// The RANKING_ group mixes four arrays (ranks, flags, points) with two single date strings.
	/// The dates stay as text, and nothing in this class parses them.
	/// </summary>
	public int[]   RANKING_CUR_RANK;  // 現在順位
	public int[]   RANKING_BEFORE_RANK;  // 前回順位
	public byte[]  RANKING_REWARD_FLAG;  // 報酬受け取りフラグ
	/// <summary>
	/// Points are ulong while ranks are int, so a point total above 2147483647 still fits here.
	/// Code that moves a point value into an int has to check its range first.
	/// </summary>
	public ulong[]  RANKING_CUR_POINT;  // 現在ポイント
	public string RANKING_HOUR_UPDATE_DATE;  // 最終更新日時（1時間単位ランキング）
	public string RANKING_WEEK_UPDATE_DATE;  // 最終更新日時（1週間単位ランキング）
	public int[]   ALBUM_BONUS_ID;  // ボーナスID
	public byte[]  ALBUM_BONUS_FLAG;  // ボーナスフラグ
	public int[]   GUILD_RANKING_CUR_RANK;  // 現在順位
	public int[]   GUILD_RANKING_BEFORE_RANK;  // 前回順位
	public ulong[]  GUILD_RANKING_CUR_POINT;  // 現在ポイント
	/// <summary>
	/// Unlike RANKING_REWARD_FLAG, which is a byte array, this guild flag is one byte.
	/// GET_GUILD_RANKING passes it on as a single value.
	/// </summary>
	public byte    GUILD_RANKING_REWARD_FLAG;  // 報酬受け取りフラグ
	public string GUILD_RANKING_HOUR_UPDATE_DATE;  // 最終更新日時（1時間単位ランキング）
	public string GUILD_RANKING_WEEK_UPDATE_DATE;  // 最終更新日時（1週間単位ランキング）
	/// <summary>
	/// Both PVP fields are scalars, not arrays. GET_PVP_RANKING_REWARD renames them to FLAG and
	/// LAST_WEEK_RANKING.
	/// </summary>
	public byte    PVP_RANKING_REWARD_FLAG;  // 報酬受け取りフラグ
	public int     PVP_RANKING_REWARD_LAST_WEEK_RANKING;  // 直近一週間の順位
	public int[]   LEVEL_REWARD_ENABLE;  // 報酬受取可能フラグ
	/// <summary>
	/// ITEM_ID and ITEM_NUM are ushort arrays, so each ID and each count lies between 0 and 65535.
	/// </summary>
	public ushort[]  ITEM_ID;  // アイテムID
	public ushort[]  ITEM_NUM;  // アイテム数量
	/// <summary>
	/// The seventeen CARD_ arrays from here through CARD_TMSTAMP are all copied by GET_CARD, in
	/// declaration order.
	/// </summary>
	public ulong[]  CARD_UID;  // カードUID
	public int[]   CARD_ID;  // カードID
	public byte[]  CARD_LV;  // レベル
	public byte[]  CARD_BREAK_COUNT;  // 覚醒回数
	public byte[]  CARD_DEEDS;  // 実績
	public ushort[]  CARD_EXP;  // 経験値
	public ushort[]  CARD_SKILL;  // SKILL_ID
	public byte[]  CARD_SKILL_LV;  // スキルレベル
	public byte[]  CARD_FLAG;  // カードフラグ
	public byte[]  CARD_BONUS;  // 才能
	public byte[]  CARD_BRING_COST;  // 運搬コスト
	public int[]   CARD_AWAKE_COST;  // 覚醒コスト
	public ushort[]  CARD_FIRE_NP;  // 火力
	public byte[]  CARD_LOCK_FLAG;  // ロックフラグ
	public byte[]  CARD_SKILL_POINT;  // スキルポイント
	public byte[]  CARD_PRESET_FLAG;  // おまかせ登録フラグ
	public int[]   CARD_TMSTAMP;  // 発掘時間
	/// <summary>
	/// The PLAYER_ block of 54 fields, through PLAYER_SHOW_DLG, is repeated with the same names and
	/// types in S_RECV_EVENT_ENHANCE_EXEC_DATA, and each class has its own GET_PLAYER. A player
	/// field changed in one class must be changed in both declarations and both methods, so that
	/// S_UT_PLAYER is filled the same way from either reply.
	/// </summary>
	public string PLAYER_NAME;  // 名前
	public string PLAYER_SELF_INTRODUCTION;  // 自己紹介文
	public ushort    PLAYER_WATER_NOW;  // 現在水
	public ushort    PLAYER_WATER_MAX;  // 水最大値
	/// <summary>
	/// Food values are bytes (0 to 255), while the water values above are ushort (0 to 65535). A
	/// food maximum above 255 cannot be held here.
	/// </summary>
	public byte    PLAYER_FOOD_NOW;  // 現在食料
	public byte    PLAYER_FOOD_MAX;  // 食料最大値
	public int     PLAYER_SILVER;  // 銀貨
	public ushort    PLAYER_MILEAGE;  // マイル
	/// <summary>
	/// The count is in seconds, per the existing comment. For example, 150 means 2 minutes 30
	/// seconds remain.
	/// </summary>
	public int     PLAYER_WATER_TO_RECOVER;  // 水回復までの秒数
	public int     PLAYER_LOTTERY_POINT;  // 獲得抽選ポイント（累積）
	public int     PLAYER_CARD_MAX_NUM;  // カード最大数
	public int     PLAYER_CARD_MAX;  // カード最大枠
	/// <summary>
	/// Level and level cap are bytes, so 255 is the highest value either can hold.
	/// </summary>
	public byte    PLAYER_LEVEL;  // レベル
	public byte    PLAYER_MAX_LEVEL;  // レベル上限
	public int     PLAYER_EXP;  // 経験値
	public int     PLAYER_EXP_ADD;  // 獲得経験値
	public ushort[]  PLAYER_BLUE_PRINT;  // 設計図リスト
	public int     PLAYER_MATERIAL_SHIP;  // 造船素材
	public int     PLAYER_MATERIAL_SHIP_MAX;  // 造船素材最大値
	public byte    PLAYER_MATERIAL_REPAIR;  // 修復素材
	public ushort    PLAYER_DIG_POINT;  // 発掘ポイント
	public byte    PLAYER_EXEC_FLAG;  // 通常礼装許可フラグ
	public byte    PLAYER_NOTICE_FREE_LOT;  // おみくじ通知情報
	public ushort    PLAYER_NOTICE_FRIEND_NUM;  // フレンド未読件数
	public ushort    PLAYER_NOTICE_PRESENT_NUM;  // プレゼント未読件数
	public byte    PLAYER_NOTICE_RENTAL_RETURN;  // カード一時使用解除通知フラグ
	public byte    PLAYER_NOTICE_DAILY_QUEST;  // デイリークエスト受注可能フラグ
	public int     PLAYER_NOTICE_BUNDLE_REWARD_NUM;  // 報酬未受取件数
	public byte    PLAYER_NOTICE_SALVAGE_SHOP_RESET;  // 解体ショップ購入登録リセットフラグ
	public int     PLAYER_FEVER_RUIN_ID;  // フィーバー遺跡ID
	public string PLAYER_FEVER_END_DATE;  // フィーバー終了時間
	public int     PLAYER_TOTAL_LOGIN_DAY;  // 総ログイン日数
	public byte    PLAYER_CARD_STOCK_MAX_NUM;  // カードストック数上限追加枠解放済み数
	public byte    PLAYER_SHIP_STOCK_MAX_NUM;  // 艦ストック数上限追加枠解放済み数
	public int    PLAYER_CARPENTER_POSITION;  // 大工座標
	public byte    PLAYER_TUTORIAL_FLAG;  // チュートリアルフラグ
	public byte    PLAYER_SYSTEM_LEVEL_CAP;  // 緊急救済システムのステータスキャップ
	public byte    PLAYER_LADDER_PVP_HINT;  // PVPヒントフラグ
	public int     PLAYER_VIP_LEVEL;  // VIPレベル
	public byte    PLAYER_VIP_FREE_FLAG;  // VIP特典利用限定フラグ
	public int     PLAYER_FREE_VITAL_NUM;  // 回復薬無限使用日数
	public int     PLAYER_FREE_GACHA_NUM;  // ガチャ無料回数
	public int     PLAYER_FREE_DIG_NUM;  // 発掘無料回数
	public int     PLAYER_FREE_PVP_NUM;  // PVP無料回数
	public int     PLAYER_FIRST_CHARGE_FLAG;  // 初回課金報酬フラグ
	public ulong[]  PLAYER_BLUE_PRINT_UID;  // 設計図UID
	public byte[]  PLAYER_BLUE_PRINT_LOCKFLAG;  // 設計図ロックフラグ
	public byte    PLAYER_KEYMAP_COMMAND_STEP;  // キーマップコマンド解禁ステップ
	public int     PLAYER_BEGINNER_CHALLENGE_FLAG;  // 初心者支援フラグ
	public byte    PLAYER_SHIP_PART_STOCK_MAX_NUM;  // 艤装ストック数上限追加枠解放済み数
	public byte    PLAYER_BLUEPRINT_STOCK_MAX_NUM;  // 設計図ストック数上限追加枠解放済み数
	/// <summary>
	/// The free and purchased amounts are kept apart, each as a ushort. Their sum can reach 131070,
	/// which is past the ushort range, so adding them needs an int or wider type.
	/// </summary>
	public ushort    PLAYER_JEWEL_FREE;  // 課金歯車（無償）
	public ushort    PLAYER_JEWEL_PURCHASED;  // 課金歯車（有償）
	public byte    PLAYER_SHOW_DLG;  // ダイアログ出現フラグ
	/// <summary>
	/// The PRESENT_ arrays are all copied by GET_PRESENT, together with the single count
	/// PRESENT_BUNDLE_REWARD_CNT below.
	/// </summary>
	public byte[]  PRESENT_TYPE;  // 種別
	public ulong[]  PRESENT_ID;  // ID
	public int[]   PRESENT_NUM;  // 数量
	public int[]   PRESENT_DETAIL_ID;  // 詳細ID
	public byte[]  PRESENT_SENDER_KIND;  // 送信者種別
	public ulong[]  PRESENT_SENDER_UID;  // 送信者UID
	/// <summary>
	/// Send dates are kept as strings, one per array entry, and nothing in this class parses them.
	/// </summary>
	public string[] PRESENT_SEND_DATE;  // プレゼント送信日時
	public ushort[]  PRESENT_EXPLAIN_ID;  // 説明文ID
	public ushort[]  PRESENT_REASON_ID;  // 送信理由ID
	public byte[]  PRESENT_DELETE_FALG;  // 削除フラグ
	public int     PRESENT_BUNDLE_REWARD_CNT;  // プレゼントの受取報酬件数
	/// <summary>
	/// This QUEST_ group appears with the same six names and types in
	/// S_RECV_KEYMAP_BONUS_CHANGE_DATA, and both classes have an identical GET_QUEST.
	/// </summary>
	public int[]   QUEST_ID;  // クエストID
	public byte[]  QUEST_PROC;  // ミッション進捗
	public byte[]  QUEST_RESULT;  // クエスト結果
	public ushort[]  QUEST_PARAM;  // パラメータ
	public int[]   QUEST_CLEAR_ID;  // 前回クリアクエストID
	public string[] QUEST_ACCEPT_DATE;  // 有効期限
	
	/// <summary>
	/// The constructor sets nothing. Until the fields are assigned, every array and string is null
	/// and every number is zero, and the GET_ methods would pass those nulls and zeros on
	/// unchanged.
	/// </summary>
	public S_RECV_BUNDLE_REWARD_GET_DATA()
	{
	}

    /// <summary>
    /// Builds a new S_UT_REWARD_INFO on each call and assigns the six REWARD_INFO_ arrays to TYPE,
    /// ID, NUM and VAR1 to VAR3. It checks neither null nor array length, so arrays of different
    /// lengths reach the result as they are.
    /// </summary>
    public S_UT_REWARD_INFO GET_REWARD_INFO()
    {
        S_UT_REWARD_INFO info = new S_UT_REWARD_INFO();

        info.TYPE = REWARD_INFO_TYPE;
        info.ID = REWARD_INFO_ID;
        info.NUM = REWARD_INFO_NUM;
        info.VAR1 = REWARD_INFO_VAR1;
        info.VAR2 = REWARD_INFO_VAR2;
        info.VAR3 = REWARD_INFO_VAR3;

        return info;
    }

    /// <summary>
    /// Builds a new S_UT_RANKING from the six RANKING_ fields. The four arrays and the two date
    /// strings are assigned without any null or length check.
    /// </summary>
    public S_UT_RANKING GET_RANKING()
    {
        S_UT_RANKING info = new S_UT_RANKING();

        info.CUR_RANK = RANKING_CUR_RANK;
        info.BEFORE_RANK = RANKING_BEFORE_RANK;
        info.REWARD_FLAG = RANKING_REWARD_FLAG;
        info.CUR_POINT = RANKING_CUR_POINT;
        info.HOUR_UPDATE_DATE = RANKING_HOUR_UPDATE_DATE;
        info.WEEK_UPDATE_DATE = RANKING_WEEK_UPDATE_DATE;

        return info;
    }

    /// <summary>
    /// Pairs ALBUM_BONUS_ID with ALBUM_BONUS_FLAG in a new S_UT_ALBUM_BONUS, renamed to ID and
    /// FLAG, with no length comparison.
    /// </summary>
    public S_UT_ALBUM_BONUS GET_ALBUM_BONUS()
    {
        S_UT_ALBUM_BONUS info = new S_UT_ALBUM_BONUS();

        info.ID = ALBUM_BONUS_ID;
        info.FLAG = ALBUM_BONUS_FLAG;

        return info;
    }

    /// <summary>
    /// Same shape as GET_RANKING, but REWARD_FLAG here is the single byte GUILD_RANKING_REWARD_FLAG
    /// rather than an array.
    /// </summary>
    public S_UT_GUILD_RANKING GET_GUILD_RANKING()
    {
        S_UT_GUILD_RANKING info = new S_UT_GUILD_RANKING();

        info.CUR_RANK = GUILD_RANKING_CUR_RANK;
        info.BEFORE_RANK = GUILD_RANKING_BEFORE_RANK;
        info.CUR_POINT = GUILD_RANKING_CUR_POINT;
        info.REWARD_FLAG = GUILD_RANKING_REWARD_FLAG;
        info.HOUR_UPDATE_DATE = GUILD_RANKING_HOUR_UPDATE_DATE;
        info.WEEK_UPDATE_DATE = GUILD_RANKING_WEEK_UPDATE_DATE;

        return info;
    }

    /// <summary>
    /// Copies the two PVP scalars into a new S_UT_PVP_RANKING_REWARD. Since both are value types,
    /// an unset field arrives as zero rather than null.
    /// </summary>
    public S_UT_PVP_RANKING_REWARD GET_PVP_RANKING_REWARD()
    {
        S_UT_PVP_RANKING_REWARD info = new S_UT_PVP_RANKING_REWARD();

        info.FLAG = PVP_RANKING_REWARD_FLAG;
        info.LAST_WEEK_RANKING = PVP_RANKING_REWARD_LAST_WEEK_RANKING;

        return info;
    }

    /// <summary>
    /// Builds a new S_UT_ITEM from the two ITEM_ arrays, renamed to ID and NUM.
    /// </summary>
    public S_UT_ITEM GET_ITEM()
    {
        S_UT_ITEM info = new S_UT_ITEM();

        info.ID = ITEM_ID;
        info.NUM = ITEM_NUM;

        return info;
    }

    /// <summary>
    /// Copies all seventeen CARD_ arrays into a new S_UT_CARD with the CARD_ prefix removed.
    /// Nothing checks that they hold the same number of entries.
    /// </summary>
    public S_UT_CARD GET_CARD()
    {
        S_UT_CARD info = new S_UT_CARD();

        info.UID = CARD_UID;
        info.ID = CARD_ID;
        info.LV = CARD_LV;
        info.BREAK_COUNT = CARD_BREAK_COUNT;
        info.DEEDS = CARD_DEEDS;
        info.EXP = CARD_EXP;
        info.SKILL = CARD_SKILL;
        info.SKILL_LV = CARD_SKILL_LV;
        info.FLAG = CARD_FLAG;
        info.BONUS = CARD_BONUS;
        info.BRING_COST = CARD_BRING_COST;
        info.AWAKE_COST = CARD_AWAKE_COST;
        info.FIRE_NP = CARD_FIRE_NP;
        info.LOCK_FLAG = CARD_LOCK_FLAG;
        info.SKILL_POINT = CARD_SKILL_POINT;
        info.PRESET_FLAG = CARD_PRESET_FLAG;
        info.TMSTAMP = CARD_TMSTAMP;

        return info;
    }


    /// <summary>
    /// Copies the 54 PLAYER_ fields into a new S_UT_PLAYER, dropping the PLAYER_ prefix; for
    /// example, PLAYER_JEWEL_FREE becomes JEWEL_FREE. Its body matches GET_PLAYER in
    /// S_RECV_EVENT_ENHANCE_EXEC_DATA line for line.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        S_UT_PLAYER info = new S_UT_PLAYER();

        info.NAME = PLAYER_NAME;
        info.SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION;
        info.WATER_NOW = PLAYER_WATER_NOW;
        info.WATER_MAX = PLAYER_WATER_MAX;
        info.FOOD_NOW = PLAYER_FOOD_NOW;
        info.FOOD_MAX = PLAYER_FOOD_MAX;
        info.SILVER = PLAYER_SILVER;
        info.MILEAGE = PLAYER_MILEAGE;
        info.WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER;
        info.LOTTERY_POINT = PLAYER_LOTTERY_POINT;
        info.CARD_MAX_NUM = PLAYER_CARD_MAX_NUM;
        info.CARD_MAX = PLAYER_CARD_MAX;
        info.LEVEL = PLAYER_LEVEL;
        info.MAX_LEVEL = PLAYER_MAX_LEVEL;
        info.EXP = PLAYER_EXP;
        info.EXP_ADD = PLAYER_EXP_ADD;
        info.BLUE_PRINT = PLAYER_BLUE_PRINT;
        info.MATERIAL_SHIP = PLAYER_MATERIAL_SHIP;
        info.MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX;
        info.MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR;
        info.DIG_POINT = PLAYER_DIG_POINT;
        info.EXEC_FLAG = PLAYER_EXEC_FLAG;
        info.NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT;
        info.NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM;
        info.NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM;
        info.NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN;
        info.NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST;
        info.NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM;
        info.NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET;
        info.FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID;
        info.FEVER_END_DATE = PLAYER_FEVER_END_DATE;
        info.TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY;
        info.CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM;
        info.SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM;
        info.CARPENTER_POSITION = PLAYER_CARPENTER_POSITION;
        info.TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG;
        info.SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP;
        info.LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT;
        info.VIP_LEVEL = PLAYER_VIP_LEVEL;
        info.VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG;
        info.FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM;
        info.FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM;
        info.FREE_DIG_NUM = PLAYER_FREE_DIG_NUM;
        info.FREE_PVP_NUM = PLAYER_FREE_PVP_NUM;
        info.FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG;
        info.BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID;
        info.BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG;
        info.KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP;
        info.BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG;
        info.SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM;
        info.BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM;
        info.JEWEL_FREE = PLAYER_JEWEL_FREE;
        info.JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED;
        info.SHOW_DLG = PLAYER_SHOW_DLG;

        return info;
    }


    /// <summary>
    /// Copies the ten PRESENT_ arrays and the scalar PRESENT_BUNDLE_REWARD_CNT into a new
    /// S_UT_PRESENT. The member DELETE_FALG keeps the same spelling on both sides.
    /// </summary>
    public S_UT_PRESENT GET_PRESENT()
    {
        S_UT_PRESENT info = new S_UT_PRESENT();

        info.TYPE = PRESENT_TYPE;
        info.ID = PRESENT_ID;
        info.NUM = PRESENT_NUM;
        info.DETAIL_ID = PRESENT_DETAIL_ID;
        info.SENDER_KIND = PRESENT_SENDER_KIND;
        info.SENDER_UID = PRESENT_SENDER_UID;
        info.SEND_DATE = PRESENT_SEND_DATE;
        info.EXPLAIN_ID = PRESENT_EXPLAIN_ID;
        info.REASON_ID = PRESENT_REASON_ID;
        info.DELETE_FALG = PRESENT_DELETE_FALG;
        info.BUNDLE_REWARD_CNT = PRESENT_BUNDLE_REWARD_CNT;

        return info;
    }


    /// <summary>
    /// Builds a new S_UT_QUEST from the six QUEST_ arrays. It is identical to GET_QUEST in
    /// S_RECV_KEYMAP_BONUS_CHANGE_DATA.
    /// </summary>
    public S_UT_QUEST GET_QUEST()
    {
        S_UT_QUEST info = new S_UT_QUEST();

        info.ID = QUEST_ID;
        info.PROC = QUEST_PROC;
        info.RESULT = QUEST_RESULT;
        info.PARAM = QUEST_PARAM;
        info.CLEAR_ID = QUEST_CLEAR_ID;
        info.ACCEPT_DATE = QUEST_ACCEPT_DATE;

        return info;
    }
}


/// <summary>
/// Holds two EVENT_ENHANCE_ arrays, a block of EVENT_STATE_ scalars and arrays, and the same
/// PLAYER_ block as S_RECV_BUNDLE_REWARD_GET_DATA. Three GET_ methods split these into
/// S_UT_EVENT_ENHANCE, S_UT_EVENT_STATE and S_UT_PLAYER objects.
/// </summary>
public class S_RECV_EVENT_ENHANCE_EXEC_DATA : JSONPack
{
	/// <summary>
	/// GROUP_ID and STEP are copied together by GET_EVENT_ENHANCE, with no check that the two
	/// arrays have equal length.
	/// </summary>
	public int[]   EVENT_ENHANCE_GROUP_ID;  // 強化グループID
	public int[]   EVENT_ENHANCE_STEP;  // 強化ステップ
	public ushort    EVENT_STATE_EVENT_ID;  // イベントID
	public int     EVENT_STATE_RANK_TOTAL;  // 総合順位
	public int     EVENT_STATE_RANK_DEFEAT;  // 撃破順位
	public int     EVENT_STATE_RANK_TREASURE;  // 宝物順位
	public int     EVENT_STATE_RANK_INVEST;  // 投資順位
	public int     EVENT_STATE_RANK_CATE;  // キャット順位
	public int     EVENT_STATE_POINT_DEFEAT;  // 撃破ポイント
	public int     EVENT_STATE_POINT_TREASURE;  // 宝物ポイント
	public int     EVENT_STATE_POINT_INVEST;  // 投資ポイント
	public int     EVENT_STATE_POINT_CATE;  // キャットポイント
	/// <summary>
	/// These four bytes hold bit flags with the values 1, 2, 4 and 8. For example, 5 has the 1 and
	/// 4 bits set and the 2 and 8 bits clear, and a single bit is tested with (value &amp; 4) != 0.
	/// GET_EVENT_STATE passes the byte on whole, without splitting it.
	/// </summary>
	public byte    EVENT_STATE_REWARD_DEFEAT;  // 撃破報酬受け取りフラグ(bit1,2,4,8)
	public byte    EVENT_STATE_REWARD_TREASURE;  // 宝物報酬受け取りフラグ(bit1,2,4,8)
	public byte    EVENT_STATE_REWARD_INVEST;  // 投資報酬受け取りフラグ(bit1,2,4,8)
	public byte    EVENT_STATE_REWARD_CATE;  // キャット報酬受け取りフラグ(bit1,2,4,8)
	/// <summary>
	/// CLEAR_STEP is a ushort array and CLEAR_DEGREE is a byte array. Both are copied as they are,
	/// so an index valid in one is not checked against the other.
	/// </summary>
	public ushort[]  EVENT_STATE_CLEAR_STEP;  // クリアした所まで
	public byte[]  EVENT_STATE_CLEAR_DEGREE;  // 各ステップの到達度
	public byte    EVENT_STATE_REWARD_RANKING;  // 順位報酬受取フラグ
	public byte    EVENT_STATE_V_COUNTER;  // Vカウンタ
	public ushort    EVENT_STATE_EVENT_LOT_POINT;  // 抽選ポイント
	public byte    EVENT_STATE_BOX_STEP;  // BOXステップ
	public ushort    EVENT_STATE_LIMITED_ITEM_NUM;  // 周回カウント
	public byte    EVENT_STATE_RAID_BOSS_REWARD;  // レイドボスクリア時の報酬受取フラグ
	public byte    EVENT_STATE_ENHANCE_FLAG;  // 強化フラグ
	/// <summary>
	/// This PLAYER_ block must stay identical in names and types to the one in
	/// S_RECV_BUNDLE_REWARD_GET_DATA, since both GET_PLAYER methods fill the same S_UT_PLAYER
	/// members.
	/// </summary>
	public string PLAYER_NAME;  // 名前
	public string PLAYER_SELF_INTRODUCTION;  // 自己紹介文
	public ushort    PLAYER_WATER_NOW;  // 現在水
	public ushort    PLAYER_WATER_MAX;  // 水最大値
	public byte    PLAYER_FOOD_NOW;  // 現在食料
	public byte    PLAYER_FOOD_MAX;  // 食料最大値
	public int     PLAYER_SILVER;  // 銀貨
	public ushort    PLAYER_MILEAGE;  // マイル
	public int     PLAYER_WATER_TO_RECOVER;  // 水回復までの秒数
	public int     PLAYER_LOTTERY_POINT;  // 獲得抽選ポイント（累積）
	public int     PLAYER_CARD_MAX_NUM;  // カード最大数
	public int     PLAYER_CARD_MAX;  // カード最大枠
	public byte    PLAYER_LEVEL;  // レベル
	public byte    PLAYER_MAX_LEVEL;  // レベル上限
	public int     PLAYER_EXP;  // 経験値
	public int     PLAYER_EXP_ADD;  // 獲得経験値
	public ushort[]  PLAYER_BLUE_PRINT;  // 設計図リスト
	public int     PLAYER_MATERIAL_SHIP;  // 造船素材
	public int     PLAYER_MATERIAL_SHIP_MAX;  // 造船素材最大値
	public byte    PLAYER_MATERIAL_REPAIR;  // 修復素材
	public ushort    PLAYER_DIG_POINT;  // 発掘ポイント
	public byte    PLAYER_EXEC_FLAG;  // 通常礼装許可フラグ
	public byte    PLAYER_NOTICE_FREE_LOT;  // おみくじ通知情報
	public ushort    PLAYER_NOTICE_FRIEND_NUM;  // フレンド未読件数
	public ushort    PLAYER_NOTICE_PRESENT_NUM;  // プレゼント未読件数
	public byte    PLAYER_NOTICE_RENTAL_RETURN;  // カード一時使用解除通知フラグ
	public byte    PLAYER_NOTICE_DAILY_QUEST;  // デイリークエスト受注可能フラグ
	public int     PLAYER_NOTICE_BUNDLE_REWARD_NUM;  // 報酬未受取件数
	public byte    PLAYER_NOTICE_SALVAGE_SHOP_RESET;  // 解体ショップ購入登録リセットフラグ
	public int     PLAYER_FEVER_RUIN_ID;  // フィーバー遺跡ID
	public string PLAYER_FEVER_END_DATE;  // フィーバー終了時間
	public int     PLAYER_TOTAL_LOGIN_DAY;  // 総ログイン日数
	public byte    PLAYER_CARD_STOCK_MAX_NUM;  // カードストック数上限追加枠解放済み数
	public byte    PLAYER_SHIP_STOCK_MAX_NUM;  // 艦ストック数上限追加枠解放済み数
	public int    PLAYER_CARPENTER_POSITION;  // 大工座標
	public byte    PLAYER_TUTORIAL_FLAG;  // チュートリアルフラグ
	public byte    PLAYER_SYSTEM_LEVEL_CAP;  // 緊急救済システムのステータスキャップ
	public byte    PLAYER_LADDER_PVP_HINT;  // PVPヒントフラグ
	public int     PLAYER_VIP_LEVEL;  // VIPレベル
	public byte    PLAYER_VIP_FREE_FLAG;  // VIP特典利用限定フラグ
	public int     PLAYER_FREE_VITAL_NUM;  // 回復薬無限使用日数
	public int     PLAYER_FREE_GACHA_NUM;  // ガチャ無料回数
	public int     PLAYER_FREE_DIG_NUM;  // 発掘無料回数
	public int     PLAYER_FREE_PVP_NUM;  // PVP無料回数
	public int     PLAYER_FIRST_CHARGE_FLAG;  // 初回課金報酬フラグ
	public ulong[]  PLAYER_BLUE_PRINT_UID;  // 設計図UID
	public byte[]  PLAYER_BLUE_PRINT_LOCKFLAG;  // 設計図ロックフラグ
	public byte    PLAYER_KEYMAP_COMMAND_STEP;  // キーマップコマンド解禁ステップ
	public int     PLAYER_BEGINNER_CHALLENGE_FLAG;  // 初心者支援フラグ
	public byte    PLAYER_SHIP_PART_STOCK_MAX_NUM;  // 艤装ストック数上限追加枠解放済み数
	public byte    PLAYER_BLUEPRINT_STOCK_MAX_NUM;  // 設計図ストック数上限追加枠解放済み数
	public ushort    PLAYER_JEWEL_FREE;  // 課金歯車（無償）
	public ushort    PLAYER_JEWEL_PURCHASED;  // 課金歯車（有償）
	public byte    PLAYER_SHOW_DLG;  // ダイアログ出現フラグ
	
	/// <summary>
	/// The constructor is empty, so all EVENT_ and PLAYER_ arrays and strings start as null and all
	/// numbers start at zero.
	/// </summary>
	public S_RECV_EVENT_ENHANCE_EXEC_DATA()
	{
	}

    /// <summary>
    /// Builds a new S_UT_EVENT_ENHANCE from the two EVENT_ENHANCE_ arrays, renamed to GROUP_ID and
    /// STEP.
    /// </summary>
    public S_UT_EVENT_ENHANCE GET_EVENT_ENHANCE()
    {
        S_UT_EVENT_ENHANCE info = new S_UT_EVENT_ENHANCE();

        info.GROUP_ID = EVENT_ENHANCE_GROUP_ID;
        info.STEP = EVENT_ENHANCE_STEP;

        return info;
    }

    /// <summary>
    /// Copies the 23 EVENT_STATE_ fields into a new S_UT_EVENT_STATE with the prefix removed.
    /// Reward bit-flag bytes and step arrays are assigned unchanged.
    /// </summary>
    public S_UT_EVENT_STATE GET_EVENT_STATE()
    {
        S_UT_EVENT_STATE info = new S_UT_EVENT_STATE();

        info.EVENT_ID = EVENT_STATE_EVENT_ID;
        info.RANK_TOTAL = EVENT_STATE_RANK_TOTAL;
        info.RANK_DEFEAT = EVENT_STATE_RANK_DEFEAT;
        info.RANK_TREASURE = EVENT_STATE_RANK_TREASURE;
        info.RANK_INVEST = EVENT_STATE_RANK_INVEST;
        info.RANK_CATE = EVENT_STATE_RANK_CATE;
        info.POINT_DEFEAT = EVENT_STATE_POINT_DEFEAT;
        info.POINT_TREASURE = EVENT_STATE_POINT_TREASURE;
        info.POINT_INVEST = EVENT_STATE_POINT_INVEST;
        info.POINT_CATE = EVENT_STATE_POINT_CATE;
        info.REWARD_DEFEAT = EVENT_STATE_REWARD_DEFEAT;
        info.REWARD_TREASURE = EVENT_STATE_REWARD_TREASURE;
        info.REWARD_INVEST = EVENT_STATE_REWARD_INVEST;
        info.REWARD_CATE = EVENT_STATE_REWARD_CATE;
        info.CLEAR_STEP = EVENT_STATE_CLEAR_STEP;
        info.CLEAR_DEGREE = EVENT_STATE_CLEAR_DEGREE;
        info.REWARD_RANKING = EVENT_STATE_REWARD_RANKING;
        info.V_COUNTER = EVENT_STATE_V_COUNTER;
        info.EVENT_LOT_POINT = EVENT_STATE_EVENT_LOT_POINT;
        info.BOX_STEP = EVENT_STATE_BOX_STEP;
        info.LIMITED_ITEM_NUM = EVENT_STATE_LIMITED_ITEM_NUM;
        info.RAID_BOSS_REWARD = EVENT_STATE_RAID_BOSS_REWARD;
        info.ENHANCE_FLAG = EVENT_STATE_ENHANCE_FLAG;

        return info;
    }

    /// <summary>
    /// Fills a new S_UT_PLAYER with the same 54 assignments as GET_PLAYER in
    /// S_RECV_BUNDLE_REWARD_GET_DATA, so the two results have the same shape for the same input.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        S_UT_PLAYER info = new S_UT_PLAYER();

        info.NAME = PLAYER_NAME;
        info.SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION;
        info.WATER_NOW = PLAYER_WATER_NOW;
        info.WATER_MAX = PLAYER_WATER_MAX;
        info.FOOD_NOW = PLAYER_FOOD_NOW;
        info.FOOD_MAX = PLAYER_FOOD_MAX;
        info.SILVER = PLAYER_SILVER;
        info.MILEAGE = PLAYER_MILEAGE;
        info.WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER;
        info.LOTTERY_POINT = PLAYER_LOTTERY_POINT;
        info.CARD_MAX_NUM = PLAYER_CARD_MAX_NUM;
        info.CARD_MAX = PLAYER_CARD_MAX;
        info.LEVEL = PLAYER_LEVEL;
        info.MAX_LEVEL = PLAYER_MAX_LEVEL;
        info.EXP = PLAYER_EXP;
        info.EXP_ADD = PLAYER_EXP_ADD;
        info.BLUE_PRINT = PLAYER_BLUE_PRINT;
        info.MATERIAL_SHIP = PLAYER_MATERIAL_SHIP;
        info.MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX;
        info.MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR;
        info.DIG_POINT = PLAYER_DIG_POINT;
        info.EXEC_FLAG = PLAYER_EXEC_FLAG;
        info.NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT;
        info.NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM;
        info.NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM;
        info.NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN;
        info.NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST;
        info.NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM;
        info.NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET;
        info.FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID;
        info.FEVER_END_DATE = PLAYER_FEVER_END_DATE;
        info.TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY;
        info.CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM;
        info.SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM;
        info.CARPENTER_POSITION = PLAYER_CARPENTER_POSITION;
        info.TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG;
        info.SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP;
        info.LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT;
        info.VIP_LEVEL = PLAYER_VIP_LEVEL;
        info.VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG;
        info.FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM;
        info.FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM;
        info.FREE_DIG_NUM = PLAYER_FREE_DIG_NUM;
        info.FREE_PVP_NUM = PLAYER_FREE_PVP_NUM;
        info.FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG;
        info.BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID;
        info.BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG;
        info.KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP;
        info.BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG;
        info.SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM;
        info.BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM;
        info.JEWEL_FREE = PLAYER_JEWEL_FREE;
        info.JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED;
        info.SHOW_DLG = PLAYER_SHOW_DLG;

        return info;
    }
}


/// <summary>
/// Holds a ship-parts group and a blueprint group of parallel-named arrays. GET_SHIP_PARTS and
/// GET_BLUEPRINT each copy one group into its S_UT_ object.
/// </summary>
public class S_RECV_SHIP_PARTS_CHANGE_LOCK_FLAG_DATA : JSONPack
{
	/// <summary>
	/// TYPE and LOCK_FLAG are single bytes that neither GET_ method copies. Only the SHIP_PARTS_
	/// and BLUEPRINT_ arrays reach the S_UT_ objects.
	/// </summary>
	public byte    TYPE;  // タイプ
	public byte    LOCK_FLAG;  // ロックフラグ
	public ulong[]  SHIP_PARTS_UID;  // 艤装UID
	public ushort[]  SHIP_PARTS_ID;  // 艤装ID
	public byte[]  SHIP_PARTS_STATE;  // 艤装状態
	public byte[]  SHIP_PARTS_LOCK;  // ロック
	/// <summary>
	/// The upgrade bonus and upgrade count are separate int arrays, and both are copied by
	/// GET_SHIP_PARTS.
	/// </summary>
	public int[]   SHIP_PARTS_UPGRADE_BONUS;  // 性能強化にかけられた素材のボーナス値加算済み
	public int[]   SHIP_PARTS_UPGRADE_COUNT;  // 性能強化回数
	public ulong[]  BLUEPRINT_UID;  // 設計図UID
	public ushort[]  BLUEPRINT_ID;  // 設計図ID
	/// <summary>
	/// The blueprint lock field is named LOCKFLAG, without an underscore, while ship parts use
	/// LOCK. GET_BLUEPRINT keeps that name as LOCKFLAG.
	/// </summary>
	public byte[]  BLUEPRINT_LOCKFLAG;  // ロックフラグ
	
	public S_RECV_SHIP_PARTS_CHANGE_LOCK_FLAG_DATA()
	{
	}

    /// <summary>
    /// Builds a new S_UT_SHIP_PARTS from the six SHIP_PARTS_ arrays with the prefix removed, with
    /// no null or length check.
    /// </summary>
    public S_UT_SHIP_PARTS GET_SHIP_PARTS()
    {
        S_UT_SHIP_PARTS info = new S_UT_SHIP_PARTS();

        info.UID = SHIP_PARTS_UID;
        info.ID = SHIP_PARTS_ID;
        info.STATE = SHIP_PARTS_STATE;
        info.LOCK = SHIP_PARTS_LOCK;
        info.UPGRADE_BONUS = SHIP_PARTS_UPGRADE_BONUS;
        info.UPGRADE_COUNT = SHIP_PARTS_UPGRADE_COUNT;

        return info;
    }

    /// <summary>
    /// Builds a new S_UT_BLUEPRINT from the three BLUEPRINT_ arrays, renamed to UID, ID and
    /// LOCKFLAG.
    /// </summary>
    public S_UT_BLUEPRINT GET_BLUEPRINT()
    {
        S_UT_BLUEPRINT info = new S_UT_BLUEPRINT();

        info.UID = BLUEPRINT_UID;
        info.ID = BLUEPRINT_ID;
        info.LOCKFLAG = BLUEPRINT_LOCKFLAG;

        return info;
    }
}


/// <summary>
/// Holds four int scalars and has no GET_ method, so these values are available only through the
/// fields themselves.
/// </summary>
public class S_RECV_JEWEL_CONSUME_NUM_GET_DATA : JSONPack
{
	public int     EVENT_ID;  // エントリーしたイベントのID
	public int     EVENT_TYPE;  // イベントタイプ
	/// <summary>
	/// The consumed count and its target value are both int. Nothing in this class compares them or
	/// limits one by the other.
	/// </summary>
	public int     JEWEL_CONSUME_NUM;  // ジュエル消費数
	public int     JEWEL_CONSUME_TARGET;  // ジュエル消費数の指定値
	
	public S_RECV_JEWEL_CONSUME_NUM_GET_DATA()
	{
	}
}


/// <summary>
/// Holds a KEYMAP_ group and a KEYMAP_BONUS_ group. GET_KEYMAP and GET_KEYMAP_BONUS return them as
/// separate S_UT_ objects.
/// </summary>
public class S_RECV_KEYMAP_READY_DATA : JSONPack
{
	public byte[]  KEYMAP_MAP_ID;  // マップID
	public byte[]  KEYMAP_MAP_STATE;  // マップ状態
	public int[]   KEYMAP_SURVEY_POINT;  // 調査値
	public ushort[]  KEYMAP_SUBJECT_LIST;  // 対象ポインタ
	public byte[]  KEYMAP_SUBJECT_KEYMAP;  // マップ
	public int[]   KEYMAP_SUBJECT_QUESTID;  // クエストID
	public byte[]  KEYMAP_SUBJECT_STATE;  // 状態
	public byte[]  KEYMAP_SUBJECT_FIRST;  // 初踏破
	public int[]   KEYMAP_SUBJECT_ACCEPTABLE;  // 受注可能案件
	/// <summary>
	/// SUBJECT_MAX is a single byte (0 to 255) that sits beside the subject arrays. GET_KEYMAP
	/// copies it without comparing it to their lengths.
	/// </summary>
	public byte    KEYMAP_SUBJECT_MAX;  // Ｍａｘ
	/// <summary>
	/// The five KEYMAP_BONUS_ fields match those in S_RECV_KEYMAP_BONUS_CHANGE_DATA, and both
	/// classes fill S_UT_KEYMAP_BONUS with identical code.
	/// </summary>
	public ushort[]  KEYMAP_BONUS_BONUS_ID;  // ボーナスID
	public string[] KEYMAP_BONUS_END_DATE;  // 終了予定日時
	public ushort[]  KEYMAP_BONUS_ENABLE_BONUS_ID;  // 有効ボーナスID
	public byte    KEYMAP_BONUS_BONUS_MAX;  // Ｍａｘ
	public int     KEYMAP_BONUS_HAVE_POINT;  // 獲得ポイント
	
	public S_RECV_KEYMAP_READY_DATA()
	{
	}

    /// <summary>
    /// Copies the ten KEYMAP_ fields, nine arrays plus SUBJECT_MAX, into a new S_UT_KEYMAP with the
    /// KEYMAP_ prefix removed.
    /// </summary>
    public S_UT_KEYMAP GET_KEYMAP()
    {
        S_UT_KEYMAP info = new S_UT_KEYMAP();

        info.MAP_ID = KEYMAP_MAP_ID;
        info.MAP_STATE = KEYMAP_MAP_STATE;
        info.SURVEY_POINT = KEYMAP_SURVEY_POINT;
        info.SUBJECT_LIST = KEYMAP_SUBJECT_LIST;
        info.SUBJECT_KEYMAP = KEYMAP_SUBJECT_KEYMAP;
        info.SUBJECT_QUESTID = KEYMAP_SUBJECT_QUESTID;
        info.SUBJECT_STATE = KEYMAP_SUBJECT_STATE;
        info.SUBJECT_FIRST = KEYMAP_SUBJECT_FIRST;
        info.SUBJECT_ACCEPTABLE = KEYMAP_SUBJECT_ACCEPTABLE;
        info.SUBJECT_MAX = KEYMAP_SUBJECT_MAX;

        return info;
    }

    /// <summary>
    /// Builds a new S_UT_KEYMAP_BONUS from the three arrays and two scalars of the KEYMAP_BONUS_
    /// group. End dates stay as strings.
    /// </summary>
    public S_UT_KEYMAP_BONUS GET_KEYMAP_BONUS()
    {
        S_UT_KEYMAP_BONUS info = new S_UT_KEYMAP_BONUS();

        info.BONUS_ID = KEYMAP_BONUS_BONUS_ID;
        info.END_DATE = KEYMAP_BONUS_END_DATE;
        info.ENABLE_BONUS_ID = KEYMAP_BONUS_ENABLE_BONUS_ID;
        info.BONUS_MAX = KEYMAP_BONUS_BONUS_MAX;
        info.HAVE_POINT = KEYMAP_BONUS_HAVE_POINT;

        return info;
    }
}


/// <summary>
/// Carries a KEYMAP_BONUS_ group, a QUEST_ group and two single bytes. The GET_ methods return the
/// first two groups, using the same code as the classes above.
/// </summary>
public class S_RECV_KEYMAP_BONUS_CHANGE_DATA : JSONPack
{
	public ushort[]  KEYMAP_BONUS_BONUS_ID;  // ボーナスID
	public string[] KEYMAP_BONUS_END_DATE;  // 終了予定日時
	public ushort[]  KEYMAP_BONUS_ENABLE_BONUS_ID;  // 有効ボーナスID
	public byte    KEYMAP_BONUS_BONUS_MAX;  // Ｍａｘ
	public int     KEYMAP_BONUS_HAVE_POINT;  // 獲得ポイント
	/// <summary>
	/// These QUEST_ fields must keep the names and types used in S_RECV_BUNDLE_REWARD_GET_DATA,
	/// because both GET_QUEST methods fill the same S_UT_QUEST members.
	/// </summary>
	public int[]   QUEST_ID;  // クエストID
	public byte[]  QUEST_PROC;  // ミッション進捗
	public byte[]  QUEST_RESULT;  // クエスト結果
	public ushort[]  QUEST_PARAM;  // パラメータ
	public int[]   QUEST_CLEAR_ID;  // 前回クリアクエストID
	public string[] QUEST_ACCEPT_DATE;  // 有効期限
	/// <summary>
	/// KEYMAP_COMMAND_STEP and KEYMAP_QUEST_NUM are single bytes that neither GET_ method below
	/// copies.
	/// </summary>
	public byte    KEYMAP_COMMAND_STEP;  // 解禁ステップ
	public byte    KEYMAP_QUEST_NUM;  // クエスト数
	
	public S_RECV_KEYMAP_BONUS_CHANGE_DATA()
	{
	}

    /// <summary>
    /// Same five assignments as GET_KEYMAP_BONUS in S_RECV_KEYMAP_READY_DATA, so a bonus field
    /// change must be made in both classes.
    /// </summary>
    public S_UT_KEYMAP_BONUS GET_KEYMAP_BONUS()
    {
        S_UT_KEYMAP_BONUS info = new S_UT_KEYMAP_BONUS();

        info.BONUS_ID = KEYMAP_BONUS_BONUS_ID;
        info.END_DATE = KEYMAP_BONUS_END_DATE;
        info.ENABLE_BONUS_ID = KEYMAP_BONUS_ENABLE_BONUS_ID;
        info.BONUS_MAX = KEYMAP_BONUS_BONUS_MAX;
        info.HAVE_POINT = KEYMAP_BONUS_HAVE_POINT;

        return info;
    }

    /// <summary>
    /// Builds a new S_UT_QUEST from the six QUEST_ arrays with the prefix removed. Null arrays are
    /// passed on as null.
    /// </summary>
    public S_UT_QUEST GET_QUEST()
    {
        S_UT_QUEST info = new S_UT_QUEST();

        info.ID = QUEST_ID;
        info.PROC = QUEST_PROC;
        info.RESULT = QUEST_RESULT;
        info.PARAM = QUEST_PARAM;
        info.CLEAR_ID = QUEST_CLEAR_ID;
        info.ACCEPT_DATE = QUEST_ACCEPT_DATE;

        return info;
    }
}

/// <summary>
/// Holds the result data sent back after a quest action, as flat public fields grouped by name
/// prefix (QUEST_, REWARD_, TRADE_, LOG_RESULT_, LV_UP_, COMPETITION_POINT_, KEYMAP_,
/// KEYMAP_BONUS_, KEYMAP_OFFICER_, TREASURE_MAP_, SEA_SEARCH_) plus some loose fields. The class
/// derives from JSONPack and does no parsing of its own here. Eleven getters each build a new unit
/// object for one group and assign that group's fields to it with the prefix dropped. They only
/// read fields and keep no state, so they can be called in any order, and each sees the values held
/// at the moment it is called. Dates stay strings throughout.
/// </summary>
public class S_RECV_QUEST_REPORT_DATA : JSONPack {
        /// <summary>クエストID</summary>
    public int ID;
        /// <summary>クエストID</summary>
    public int[] QUEST_ID;
        /// <summary>クエスト進捗</summary>
    public byte[] QUEST_PROC;
        /// <summary>クエスト結果</summary>
    public byte[] QUEST_RESULT;
        /// <summary>クエストパラメータ</summary>
    public ushort[] QUEST_PARAM;
        /// <summary>クリアID</summary>
    public int[] QUEST_CLEAR_ID;
        /// <summary>受注日時年月日時分秒(0時クリア)</summary>
    public string[] QUEST_ACCEPT_DATE;
        /// <summary>報酬 LOT消費ポイント</summary>
    public int REWARD_LOT_POINT;
        /// <summary>報酬 木材</summary>
    public int REWARD_MATERIAL;
        /// <summary>報酬 金貨</summary>
    public int REWARD_GOLD;
        /// <summary>報酬 銀貨</summary>
    public int REWARD_SILVER;
        /// <summary>報酬 カードID</summary>
    public ushort REWARD_CARD_ID;
        /// <summary>報酬 カードIDランダム時UID</summary>
    public ulong REWARD_CARD_UID;
        /// <summary>交易 品物ID</summary>
    public ushort[] TRADE_ID;
        /// <summary>交易 現在数</summary>
    public ushort[] TRADE_NUM;
        /// <summary>交易 2回前登録額(売却)</summary>
    public int[] TRADE_SELL;
        /// <summary>交易 2回前登録額(購入)</summary>
    public int[] TRADE_PURCHASE;
        /// <summary>交易 最大量</summary>
    public ushort[] TRADE_MAX_CAPACITY;
        /// <summary>log結果 レベル</summary>
    public byte[] LOG_RESULT_LEVEL;
        /// <summary>log結果 経験値</summary>
    public int[] LOG_RESULT_EXP;
        /// <summary>log結果 LOT消費</summary>
    public int[] LOG_RESULT_LOT_POINT;
        /// <summary>log結果 木材</summary>
    public int[] LOG_RESULT_MATERIAL;
        /// <summary>log結果 探索力(掘りポイント)</summary>
    public int[] LOG_RESULT_DIG_POINT;
        /// <summary>log結果 搭載前の装備</summary>
    public ushort[] LOG_RESULT_EQUIP_BEFORE;
        /// <summary>log結果 搭載後の装備</summary>
    public ushort[] LOG_RESULT_EQUIP_AFTER;
        /// <summary>log結果 入手した品物ID</summary>
    public ushort[] LOG_RESULT_ITEM_ID_GET;
        /// <summary>log結果 入手した品物数</summary>
    public ushort[] LOG_RESULT_ITEM_NUM_GET;
        /// <summary>log結果 使用した品物ID</summary>
    public ushort[] LOG_RESULT_ITEM_ID_USE;
        /// <summary>log結果 ポイントID</summary>
    public int LOG_RESULT_POINT_ID;
        /// <summary>log結果 クエストID</summary>
    public int LOG_RESULT_QUEST_ID;
        /// <summary>log結果 探索ポイント</summary>
    public int[] LOG_RESULT_FIND_POINT;
        /// <summary>log結果 プレゼント</summary>
    public byte LOG_RESULT_PRESENT;
        /// <summary>log結果 糧食消費</summary>
    public byte[] LOG_RESULT_FOOD;
        /// <summary>log結果 被オブジェクトHP</summary>
    public byte[] LOG_RESULT_SHIP_HP;
        /// <summary>log結果 被オブジェクト人員</summary>
    public ushort[] LOG_RESULT_SHIP_SAILOR;
        /// <summary>log結果 報酬カード</summary>
    public ushort LOG_RESULT_REWARD_CARD;
        /// <summary>船長レベルアップ レベル</summary>
    public byte LV_UP_LEVEL;
        /// <summary>船長レベルアップ 水量現在値</summary>
    public int LV_UP_WATER_NOW;
        /// <summary>船長レベルアップ 水量最大値</summary>
    public int LV_UP_WATER_MAX;
        /// <summary>船長レベルアップ 水量回復値</summary>
    public int LV_UP_WATER_TO_RECOVER;
        /// <summary>船長レベルアップ 糧食量</summary>
    public byte LV_UP_FOOD_NOW;
        /// <summary>船長レベルアップ 糧食量</summary>
    public byte LV_UP_FOOD_MAX;
        /// <summary>船長レベルアップ 探索力(掘りポイント)</summary>
    public ushort LV_UP_DIG_POINT;
        /// <summary>プリセット報酬 報酬数</summary>
    public int PRESENT_NUM;
        /// <summary>プリセット報酬 報酬種別</summary>
    public byte TYPE;
        /// <summary>プリセット報酬 識別ID</summary>
    public int[] IDS;
        /// <summary>行動結果 デイリークエストのサーバ認識</summary>
    public byte DAILY_STAMP;
        /// <summary>バトルドリル/大時化ポイント(ポイント)</summary>
    public ushort COMPETITION_POINT_BASE;
        /// <summary>バトルドリル/大時化ポイント(倍率)</summary>
    public byte COMPETITION_POINT_BONUS;
        /// <summary>バトルドリル/大時化ポイント(獲得ポイント)</summary>
    public ushort COMPETITION_POINT_GET;
        /// <summary>バトルドリル/大時化ポイント(合計ポイント)</summary>
    public uint COMPETITION_POINT_TOTAL;
        /// <summary>地図ID</summary>
    public byte[] KEYMAP_MAP_ID;
        /// <summary>地図状態(0:初期値)</summary>
    public byte[] KEYMAP_MAP_STATE;
        /// <summary>探索P</summary>
    public int[] KEYMAP_SURVEY_POINT;
        /// <summary>受注情報ID</summary>
    public ushort[] KEYMAP_SUBJECT_LIST;
        /// <summary>地図ID</summary>
    public byte[] KEYMAP_SUBJECT_KEYMAP;
        /// <summary>対象クエスト</summary>
    public int[] KEYMAP_SUBJECT_QUESTID;
        /// <summary>受注状態</summary>
    public byte[] KEYMAP_SUBJECT_STATE;
        /// <summary>発見済フラグ</summary>
    public byte[] KEYMAP_SUBJECT_FIRST;
        /// <summary>受注済数</summary>
    public int[] KEYMAP_SUBJECT_ACCEPTABLE;
        /// <summary>受注数上限</summary>
    public byte KEYMAP_SUBJECT_MAX;
        /// <summary>ボーナスID</summary>
    public ushort[] KEYMAP_BONUS_BONUS_ID;
        /// <summary>終了日時</summary>
    public string[] KEYMAP_BONUS_END_DATE;
        /// <summary>使用可能フラグ</summary>
    public ushort[] KEYMAP_BONUS_ENABLE_BONUS_ID;
        /// <summary>ボーナス最大値</summary>
    public byte KEYMAP_BONUS_BONUS_MAX;
        /// <summary>現在のポイント</summary>
    public int KEYMAP_BONUS_HAVE_POINT;
        /// <summary>到達ステップ</summary>
    public byte KEYMAP_COMMAND_STEP;
        /// <summary>地図ID</summary>
    public byte[] KEYMAP_OFFICER_MAP_ID;
        /// <summary>同乗者の内部管理用ID</summary>
    public uint[] KEYMAP_OFFICER_OFFICER_ID;
        /// <summary>オフィサーID</summary>
    public ulong[] KEYMAP_OFFICER_BASE_OFFICER_ID;
        /// <summary>保有ポイント</summary>
    public ushort[] KEYMAP_OFFICER_POINT;
        /// <summary>オフィサーフラグID</summary>
    public ushort[] KEYMAP_OFFICER_OPEN_FLAG_ID;
        /// <summary>オフィサーフラグ</summary>
    public byte[] KEYMAP_OFFICER_OPEN_FLAG;
        /// <summary>シーズンコレクトポイント(開催中=現在の、終了=終了時点の、カンスト時最大ポイント-1)</summary>
    public int SEASON_CP_FLAG;
        /// <summary>イベントクリア時刻</summary>
    public string CLEAR_TIME;
        /// <summary>宝の地図ID</summary>
    public ushort[] TREASURE_MAP_ID;
        /// <summary>海図ID</summary>
    public ushort[] TREASURE_MAP_CHART_ID;
        /// <summary>等級</summary>
    public byte[] TREASURE_MAP_GRADE;
        /// <summary>お宝種別</summary>
    public byte[] TREASURE_MAP_TREASURE_KIND;
        /// <summary>お宝ID_1</summary>
    public ushort[] TREASURE_MAP_TREASURE_ID1;
        /// <summary>お宝ID_2</summary>
    public ushort[] TREASURE_MAP_TREASURE_ID2;
        /// <summary>お宝ID_3</summary>
    public ushort[] TREASURE_MAP_TREASURE_ID3;
        /// <summary>お宝ID_4</summary>
    public ushort[] TREASURE_MAP_TREASURE_ID4;
        /// <summary>お宝ID_5</summary>
    public ushort[] TREASURE_MAP_TREASURE_ID5;
        /// <summary>まがい物フラグ</summary>
    public byte[] TREASURE_MAP_FAKE_FLAG;
        /// <summary>ステータス</summary>
    public byte[] TREASURE_MAP_STATUS;
        /// <summary>開封日時</summary>
    public string[] TREASURE_MAP_FIND_DATE;
        /// <summary>ポイントID</summary>
    public ushort[] TREASURE_MAP_POINT_ID;
        /// <summary>サルベージの進捗 0:サルベージ失敗,1:サルベージ可能,2～:サルベージ済み</summary>
    public byte[] TREASURE_MAP_SALVAGE_PROGRESS;
        /// <summary>入手理由ID</summary>
    public byte[] TREASURE_MAP_OBTAIN_REASON_ID;
        /// <summary>最新取得フラグ 0:最新以外,1:最新</summary>
    public byte[] TREASURE_MAP_LATEST_FLAG;
        /// <summary>対象クエストID 0はNone扱い</summary>
    public int[] TREASURE_MAP_QUEST_ID;
        /// <summary>亜種お宝の追加情報 0:通常の宝の地図,1:開封した宝の地図じゃない</summary>
    public byte GET_TREASURE_MAP_STATUS;
        /// <summary>亜種お宝の追加情報 対象船長クエストID</summary>
    public int GET_TREASURE_MAP_ID;
        /// <summary>釣果ポイント 蓄積総量</summary>
    public int SEA_SEARCH_SALVAGE_POINT;
        /// <summary>釣りの状態 0:釣り非対象,1:釣り対象</summary>
    public ushort SEA_SEARCH_TOWING_STATUS;
        /// <summary>狙っている獲物のID</summary>
    public ushort SEA_SEARCH_FISHING_TARGET_ID;
        /// <summary>釣りの進捗状態 0:待機中,1:釣り中,2:確定中,3:確定して待機中</summary>
    public byte SEA_SEARCH_FISHING_PROGRESS;
        /// <summary>釣り開始日をDateTime.Parse形式で文字列化したもの ローカル時間</summary>
    public string SEA_SEARCH_FISHING_START_DATE;
        /// <summary>釣りの図鑑解放数</summary>
    public ushort SEA_SEARCH_UNLOCK_CNT;
        /// <summary>1日の特大獲物釣りの回数</summary>
    public byte SEA_SEARCH_DAILY_FISHING_TREASURE_CNT;
        /// <summary>最後に特大獲物を釣った日付をDateTime.Parse形式で文字列化したもの ローカル時間</summary>
    public string SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE;
        /// <summary>釣っている獲物の長さ 0～100 0未満は-10扱い</summary>
    public byte SEA_SEARCH_LENGTH_RATIO;
        /// <summary>釣っている獲物のサイズ 0～100 0未満は-10扱い</summary>
    public byte SEA_SEARCH_WEIGHT_RATIO;
        /// <summary>釣っている獲物の性格</summary>
    public byte SEA_SEARCH_FISH_CHARACTER;

    /// <summary>
    /// The constructor sets nothing, so arrays start null, strings null and numbers zero until the
    /// fields are filled. Ten fields belong to no getter below: ID, PRESENT_NUM, TYPE, IDS,
    /// DAILY_STAMP, KEYMAP_COMMAND_STEP, SEASON_CP_FLAG, CLEAR_TIME, GET_TREASURE_MAP_STATUS and
    /// GET_TREASURE_MAP_ID. They can be read only as fields of this object. GET_TREASURE_MAP_STATUS
    /// and GET_TREASURE_MAP_ID are fields, not methods, and GET_TREASURE_MAP() below does not
    /// include them despite the shared prefix.
    /// </summary>
    public S_RECV_QUEST_REPORT_DATA() {
    }

    //convert
    public S_UT_QUEST GET_QUEST() {
        // The scalar ID field is not used here. The result's ID is filled from the QUEST_ID array,
        // so S_UT_QUEST.ID holds one entry per quest, not a single value.
        var _ut = new S_UT_QUEST();
            _ut.ID = QUEST_ID;
            _ut.PROC = QUEST_PROC;
            _ut.RESULT = QUEST_RESULT;
            _ut.PARAM = QUEST_PARAM;
            _ut.CLEAR_ID = QUEST_CLEAR_ID;
            // ACCEPT_DATE is passed on as raw strings with no parsing or validation, so a
            // malformed date only shows up where a caller parses it.
            _ut.ACCEPT_DATE = QUEST_ACCEPT_DATE;
        return _ut;
    }
    public S_UT_REWARD GET_REWARD() {
        // Every reward value is a scalar, so the result holds its own copies. CARD_ID is a ushort
        // while CARD_UID is a ulong, so the two cannot be swapped. With no reward, all six come
        // out as 0.
        var _ut = new S_UT_REWARD();
            _ut.LOT_POINT = REWARD_LOT_POINT;
            _ut.MATERIAL = REWARD_MATERIAL;
            _ut.GOLD = REWARD_GOLD;
            _ut.SILVER = REWARD_SILVER;
            _ut.CARD_ID = REWARD_CARD_ID;
            _ut.CARD_UID = REWARD_CARD_UID;
        return _ut;
    }
    public S_UT_TRADE GET_TRADE() {
        // The five trade arrays are forwarded without checks. SELL and PURCHASE are int[] while
        // ID, NUM and MAX_CAPACITY are ushort[], so each target field must keep the same element
        // type for the assignment to compile.
        var _ut = new S_UT_TRADE();
            _ut.ID = TRADE_ID;
            _ut.NUM = TRADE_NUM;
            _ut.SELL = TRADE_SELL;
            _ut.PURCHASE = TRADE_PURCHASE;
            _ut.MAX_CAPACITY = TRADE_MAX_CAPACITY;
        return _ut;
    }
    public S_UT_LOG_RESULT GET_LOG_RESULT() {
        // The log result mixes arrays with four scalars: POINT_ID, QUEST_ID, PRESENT and
        // REWARD_CARD. The scalars are copied into the result; the arrays are assigned as they
        // stand, with no length or null checks.
        var _ut = new S_UT_LOG_RESULT();
            _ut.LEVEL = LOG_RESULT_LEVEL;
            _ut.EXP = LOG_RESULT_EXP;
            _ut.LOT_POINT = LOG_RESULT_LOT_POINT;
            _ut.MATERIAL = LOG_RESULT_MATERIAL;
            _ut.DIG_POINT = LOG_RESULT_DIG_POINT;
            _ut.EQUIP_BEFORE = LOG_RESULT_EQUIP_BEFORE;
            _ut.EQUIP_AFTER = LOG_RESULT_EQUIP_AFTER;
            _ut.ITEM_ID_GET = LOG_RESULT_ITEM_ID_GET;
            _ut.ITEM_NUM_GET = LOG_RESULT_ITEM_NUM_GET;
            _ut.ITEM_ID_USE = LOG_RESULT_ITEM_ID_USE;
            // POINT_ID and QUEST_ID here come from LOG_RESULT_POINT_ID and LOG_RESULT_QUEST_ID,
            // not from the QUEST_ID array used by GET_QUEST.
            _ut.POINT_ID = LOG_RESULT_POINT_ID;
            _ut.QUEST_ID = LOG_RESULT_QUEST_ID;
            _ut.FIND_POINT = LOG_RESULT_FIND_POINT;
            _ut.PRESENT = LOG_RESULT_PRESENT;
            _ut.FOOD = LOG_RESULT_FOOD;
            _ut.SHIP_HP = LOG_RESULT_SHIP_HP;
            _ut.SHIP_SAILOR = LOG_RESULT_SHIP_SAILOR;
            _ut.REWARD_CARD = LOG_RESULT_REWARD_CARD;
        return _ut;
    }
    public S_UT_LV_UP GET_LV_UP() {
        // All seven level-up values are scalars copied as they are. Nothing clamps NOW against
        // MAX, so a WATER_NOW above WATER_MAX or a FOOD_NOW above FOOD_MAX passes through
        // unchanged. Water values are int while food values are byte.
        var _ut = new S_UT_LV_UP();
            _ut.LEVEL = LV_UP_LEVEL;
            _ut.WATER_NOW = LV_UP_WATER_NOW;
            _ut.WATER_MAX = LV_UP_WATER_MAX;
            _ut.WATER_TO_RECOVER = LV_UP_WATER_TO_RECOVER;
            _ut.FOOD_NOW = LV_UP_FOOD_NOW;
            _ut.FOOD_MAX = LV_UP_FOOD_MAX;
            _ut.DIG_POINT = LV_UP_DIG_POINT;
        return _ut;
    }
    public S_UT_COMPETITION_POINT GET_COMPETITION_POINT() {
        // The four point values are copied separately, and GET is not derived from BASE and BONUS
        // here. For example, BASE 100 with BONUS 2 arrives with whatever GET the message held.
        // TOTAL is a uint, wider than the ushort parts.
        var _ut = new S_UT_COMPETITION_POINT();
            _ut.BASE = COMPETITION_POINT_BASE;
            _ut.BONUS = COMPETITION_POINT_BONUS;
            _ut.GET = COMPETITION_POINT_GET;
            _ut.TOTAL = COMPETITION_POINT_TOTAL;
        return _ut;
    }
    public S_UT_KEYMAP GET_KEYMAP() {
        // This covers the map and subject fields only. KEYMAP_COMMAND_STEP has the same prefix but
        // is not assigned here, and the bonus and officer groups have their own getters.
        // SUBJECT_MAX is the one scalar in the group.
        var _ut = new S_UT_KEYMAP();
            _ut.MAP_ID = KEYMAP_MAP_ID;
            _ut.MAP_STATE = KEYMAP_MAP_STATE;
            _ut.SURVEY_POINT = KEYMAP_SURVEY_POINT;
            _ut.SUBJECT_LIST = KEYMAP_SUBJECT_LIST;
            _ut.SUBJECT_KEYMAP = KEYMAP_SUBJECT_KEYMAP;
            _ut.SUBJECT_QUESTID = KEYMAP_SUBJECT_QUESTID;
            _ut.SUBJECT_STATE = KEYMAP_SUBJECT_STATE;
            _ut.SUBJECT_FIRST = KEYMAP_SUBJECT_FIRST;
            _ut.SUBJECT_ACCEPTABLE = KEYMAP_SUBJECT_ACCEPTABLE;
            _ut.SUBJECT_MAX = KEYMAP_SUBJECT_MAX;
        return _ut;
    }
    public S_UT_KEYMAP_BONUS GET_KEYMAP_BONUS() {
        // END_DATE stays a string array and is not parsed. BONUS_MAX and HAVE_POINT are scalars,
        // copied into the result; the three arrays are forwarded unchecked.
        var _ut = new S_UT_KEYMAP_BONUS();
            _ut.BONUS_ID = KEYMAP_BONUS_BONUS_ID;
            _ut.END_DATE = KEYMAP_BONUS_END_DATE;
            _ut.ENABLE_BONUS_ID = KEYMAP_BONUS_ENABLE_BONUS_ID;
            _ut.BONUS_MAX = KEYMAP_BONUS_BONUS_MAX;
            _ut.HAVE_POINT = KEYMAP_BONUS_HAVE_POINT;
        return _ut;
    }
    public S_UT_KEYMAP_OFFICER GET_KEYMAP_OFFICER() {
        // OFFICER_ID is uint[] and BASE_OFFICER_ID is ulong[]; they are two distinct ID lists, and
        // mixing them up fails to compile because the array types differ.
        var _ut = new S_UT_KEYMAP_OFFICER();
            _ut.MAP_ID = KEYMAP_OFFICER_MAP_ID;
            _ut.OFFICER_ID = KEYMAP_OFFICER_OFFICER_ID;
            _ut.BASE_OFFICER_ID = KEYMAP_OFFICER_BASE_OFFICER_ID;
            _ut.POINT = KEYMAP_OFFICER_POINT;
            _ut.OPEN_FLAG_ID = KEYMAP_OFFICER_OPEN_FLAG_ID;
            _ut.OPEN_FLAG = KEYMAP_OFFICER_OPEN_FLAG;
        return _ut;
    }
    public S_UT_TREASURE_MAP GET_TREASURE_MAP() {
        // The five treasure IDs travel as five separate arrays, TREASURE_ID1 to TREASURE_ID5, in
        // the same style as the ship part slots. FIND_DATE stays a string array.
        var _ut = new S_UT_TREASURE_MAP();
            _ut.ID = TREASURE_MAP_ID;
            _ut.CHART_ID = TREASURE_MAP_CHART_ID;
            _ut.GRADE = TREASURE_MAP_GRADE;
            _ut.TREASURE_KIND = TREASURE_MAP_TREASURE_KIND;
            _ut.TREASURE_ID1 = TREASURE_MAP_TREASURE_ID1;
            _ut.TREASURE_ID2 = TREASURE_MAP_TREASURE_ID2;
            _ut.TREASURE_ID3 = TREASURE_MAP_TREASURE_ID3;
            _ut.TREASURE_ID4 = TREASURE_MAP_TREASURE_ID4;
            _ut.TREASURE_ID5 = TREASURE_MAP_TREASURE_ID5;
            _ut.FAKE_FLAG = TREASURE_MAP_FAKE_FLAG;
            _ut.STATUS = TREASURE_MAP_STATUS;
            _ut.FIND_DATE = TREASURE_MAP_FIND_DATE;
            _ut.POINT_ID = TREASURE_MAP_POINT_ID;
            // SALVAGE_PROGRESS is forwarded raw. Going by its field comment, 0 means salvage
            // failed and 1 means salvage is possible, while any value of 2 or more, such as 3,
            // counts as already salvaged, so callers should test with >= 2 rather than == 2.
            _ut.SALVAGE_PROGRESS = TREASURE_MAP_SALVAGE_PROGRESS;
            _ut.OBTAIN_REASON_ID = TREASURE_MAP_OBTAIN_REASON_ID;
            _ut.LATEST_FLAG = TREASURE_MAP_LATEST_FLAG;
            _ut.QUEST_ID = TREASURE_MAP_QUEST_ID;
        return _ut;
    }
    public S_UT_SEA_SEARCH GET_SEA_SEARCH() {
        // All sea search values are scalars copied as they are. The two date strings are not
        // parsed here; their field comments expect DateTime.Parse and local time wherever they are
        // read.
        var _ut = new S_UT_SEA_SEARCH();
            _ut.SALVAGE_POINT = SEA_SEARCH_SALVAGE_POINT;
            _ut.TOWING_STATUS = SEA_SEARCH_TOWING_STATUS;
            _ut.FISHING_TARGET_ID = SEA_SEARCH_FISHING_TARGET_ID;
            _ut.FISHING_PROGRESS = SEA_SEARCH_FISHING_PROGRESS;
            _ut.FISHING_START_DATE = SEA_SEARCH_FISHING_START_DATE;
            _ut.UNLOCK_CNT = SEA_SEARCH_UNLOCK_CNT;
            _ut.DAILY_FISHING_TREASURE_CNT = SEA_SEARCH_DAILY_FISHING_TREASURE_CNT;
            _ut.LAST_FISHING_TREASURE_GET_DATE = SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE;
            // LENGTH_RATIO and WEIGHT_RATIO are bytes and are forwarded unchanged. No scaling to
            // the 0 to 100 range named in their comments happens in this getter.
            _ut.LENGTH_RATIO = SEA_SEARCH_LENGTH_RATIO;
            _ut.WEIGHT_RATIO = SEA_SEARCH_WEIGHT_RATIO;
            _ut.FISH_CHARACTER = SEA_SEARCH_FISH_CHARACTER;
        return _ut;
    }
}

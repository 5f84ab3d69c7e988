// [ Description ] 出撃準備画面電文
public class S_RECV_DEPT_READY_DATA : JSONPack
{
    /// <summary>
    /// No GET_ method copies LENGTH, so callers must read it directly from this message.
    /// </summary>
    public ushort LENGTH;

    // Seamap
    public byte[] SEAMAP_SLOT = null;
    /// <summary>
    /// GET_POINT copies these three arrays together by reference, with no check that their lengths
    /// match.
    /// </summary>
    public ushort[] POINT_INDEX = null;   // 経由地テーブルのインデックス番号
    public byte[] POINT_DISCOVER = null;   // 経由地発見フラグ
    public byte[] POINT_ALLIANCE = null;   // 経由地同盟フラグ

    // Item
    public ushort[] ITEM_EQUIP = null;
    /// <summary>
    /// GET_ITEM copies only ITEM_ID and ITEM_NUM, so ITEM_EQUIP must be read from this message
    /// directly.
    /// </summary>
    public ushort[] ITEM_ID = null;   // アイテムID
    public ushort[] ITEM_NUM = null;   // 個数

    // Quest_Lite
    public int[] QUEST_ID = null;
    /// <summary>
    /// GET_QUEST copies these arrays, together with QUEST_ID, by reference into a new quest object.
    /// </summary>
    public byte[] QUEST_PROC = null;
    public byte[] QUEST_RESULT = null;
    public ushort[] QUEST_PARAM = null;
    public int[] QUEST_CLEAR_ID = null;
    public string[] QUEST_ACCEPT_DATE = null;   // UTC

    // Battle_info
    public int[] BATTLE_INFO_POINT_ID = null;
    /// <summary>
    /// GET_BATTLE_INFO shares this array and BATTLE_INFO_POINT_ID with the returned object rather
    /// than copying their contents.
    /// </summary>
    public int[] BATTLE_INFO_DECK_ID = null;

    /// <summary>
    /// No getter copies this byte (0–255), so callers must read it from this message.
    /// </summary>
    public byte CREW_QUALITY;   // 搭乗員練度

    // Chart_data
    public ushort[] CHARTDATA_ID = null;
    /// <summary>
    /// GET_CHARTDATA copies all five CHARTDATA_ arrays by reference.
    /// </summary>
    public byte[] CHARTDATA_FLAG = null;
    public byte[] CHARTDATA_DANGER = null;   // 危険度
    public byte[] CHARTDATA_DOMINATION_FLAG = null;   // 支配フラグ
    public byte[] CHARTDATA_DOMINATION_DEGREE = null;   // 支配済み進捗度

    /// <summary>
    /// DECKID and CLEAR_STEP are copied by value, while the two ushort arrays are shared with the
    /// returned event enemy object.
    /// </summary>
    public int EVENT_ENEMY_DECKID;   // デッキID
    public ushort[] EVENT_ENEMY_DURABILITY = null;   // 最低4隻分
    public ushort[] EVENT_ENEMY_CREW = null;   // 最低4隻分
    public ushort EVENT_ENEMY_CLEAR_STEP;

    /// <summary>
    /// All nine MATCH_BASIC_ values are value types, so GET_MATCH_BASIC copies them in full. BTL_PT
    /// is a byte (0–255), while the counts are ints.
    /// </summary>
    public byte MATCH_BASIC_BTL_PT;
    public int MATCH_BASIC_BTL_PT_RECOVER;
    public int MATCH_BASIC_RATING;
    public byte MATCH_BASIC_FERVER_KIND;
    public int MATCH_BASIC_FERVER_END;
    public int MATCH_BASIC_BTL_SCORE;
    public int MATCH_BASIC_BTL_COUNT;
    public int MATCH_BASIC_BTL_WIN;
    public int MATCH_BASIC_BTL_LOSE;

    /// <summary>
    /// No getter copies CREW_NUM, so callers must read it directly from this message.
    /// </summary>
    public ushort CREW_NUM;   // 装備している搭乗員の数

    //-----------------------------------------------------------
    // サルベージ
    //-----------------------------------------------------------
    // トレジャーマップ
    public ushort[] TREASURE_MAP_ID;   // マップ個別ナンバー
    /// <summary>
    /// These fields have no initializer but still default to null, just like the explicit null
    /// fields above.
    /// </summary>
    public ushort[] TREASURE_MAP_CHART_ID;   // トレジャーマップテーブル参照用 
    public byte[] TREASURE_MAP_GRADE;   // 海図の品質
    public byte[] TREASURE_MAP_TREASURE_KIND;   // 財宝種類
    public ushort[] TREASURE_MAP_TREASURE_ID1;   // アイテムid
    public ushort[] TREASURE_MAP_TREASURE_ID2;   // アイテムid
    public ushort[] TREASURE_MAP_TREASURE_ID3;   // アイテムid
    public ushort[] TREASURE_MAP_TREASURE_ID4;   // アイテムid
    public ushort[] TREASURE_MAP_TREASURE_ID5;   // アイテムid
    public byte[] TREASURE_MAP_FAKE_FLAG;   // トレジャーマップ偽物フラグ
    public byte[] TREASURE_MAP_STATUS;   // 保有状態
    /// <summary>
    /// Find dates stay strings and are passed on by reference through GET_TREASURE_MAP.
    /// </summary>
    public string[] TREASURE_MAP_FIND_DATE;   // 発見日
    public ushort[] TREASURE_MAP_POINT_ID;   // 経由地ID
    public byte[] TREASURE_MAP_SALVAGE_PROGRESS;   // サルベージ回収率
    public byte[] TREASURE_MAP_OBTAIN_REASON_ID;   // トレジャーマップ取得理由
    public byte[] TREASURE_MAP_LATEST_FLAG;   // 最後に受け取ったトレジャーマップ
    public int[] TREASURE_MAP_QUEST_ID;   // クエストID

    // 海域捜索
    public int SEA_SEARCH_SALVAGE_POINT;   // サルベージポイント
    /// <summary>
    /// GET_SEA_SEARCH copies every sea-search value, and the two date strings keep their raw form.
    /// </summary>
    public ushort SEA_SEARCH_TOWING_STATUS;  // タイミングサルベージ：トーイング状態
    public ushort SEA_SEARCH_FISHING_TARGET_ID;   // スタンバイサルベージ：抽選対象区間取得データID
    public byte SEA_SEARCH_FISHING_PROGRESS;   // スタンバイサルベージ：進捗状態
    public string SEA_SEARCH_FISHING_START_DATE;   // スタンバイサルベージ：釣り開始日時
    public ushort SEA_SEARCH_UNLOCK_CNT;   // トッケン取得済みの回数
    public byte SEA_SEARCH_DAILY_FISHING_TREASURE_CNT;   // 今日の海底回収数
    public string SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE;   // 最終海底回収取得日
    public byte SEA_SEARCH_LENGTH_RATIO;   // 雑魚の体長比率
    public byte SEA_SEARCH_WEIGHT_RATIO;   // 雑魚の体重比率
    public byte SEA_SEARCH_FISH_CHARACTER;

    /// <summary>
    /// The constructor does no work, so every array stays null until it is assigned.
    /// </summary>
    public S_RECV_DEPT_READY_DATA() {  }

    /// <summary>
    /// Each call builds a new seamap object that shares SEAMAP_SLOT.
    /// </summary>
    public S_UT_SEAMAP GET_SEAMAP()
    {
        S_UT_SEAMAP vo = new S_UT_SEAMAP();
        vo.SLOT = SEAMAP_SLOT;
        return vo;
    }

    /// <summary>
    /// Groups the three POINT_ arrays into a new point object without copying their elements.
    /// </summary>
    public S_UT_POINT GET_POINT()
    {
        S_UT_POINT vo = new S_UT_POINT();
        vo.INDEX = POINT_INDEX;
        vo.DISCOVER = POINT_DISCOVER;
        vo.ALLIANCE = POINT_ALLIANCE;
        return vo;
    }

    /// <summary>
    /// Builds an item object from ITEM_ID and ITEM_NUM only; ITEM_EQUIP is not carried over.
    /// </summary>
    public S_UT_ITEM GET_ITEM()
    {
        S_UT_ITEM vo = new S_UT_ITEM();
        vo.ID = ITEM_ID;
        vo.NUM = ITEM_NUM;
        return vo;
    }

    /// <summary>
    /// Copies the six QUEST_ arrays by reference into a new quest object.
    /// </summary>
    public S_UT_QUEST GET_QUEST()
    {
        S_UT_QUEST vo = new S_UT_QUEST();
        vo.ID = QUEST_ID;
        vo.PROC = QUEST_PROC;
        vo.RESULT = QUEST_RESULT;
        vo.PARAM = QUEST_PARAM;
        vo.CLEAR_ID = QUEST_CLEAR_ID;
        vo.ACCEPT_DATE = QUEST_ACCEPT_DATE;
        return vo;
    }


    /// <summary>
    /// Pairs the two BATTLE_INFO_ arrays in a new object without checking that their lengths match.
    /// </summary>
    public S_UT_BATTLE_INFO GET_BATTLE_INFO()
    {
        S_UT_BATTLE_INFO vo = new S_UT_BATTLE_INFO();
        vo.POINT_ID = BATTLE_INFO_POINT_ID;
        vo.DECK_ID = BATTLE_INFO_DECK_ID;
        return vo;
    }


    /// <summary>
    /// Copies the five CHARTDATA_ arrays by reference into a new chart data object.
    /// </summary>
    public S_UT_CHARTDATA GET_CHARTDATA()
    {
        S_UT_CHARTDATA vo = new S_UT_CHARTDATA();
        vo.ID = CHARTDATA_ID;
        vo.FLAG = CHARTDATA_FLAG;
        vo.DANGER = CHARTDATA_DANGER;
        vo.DOMINATION_FLAG = CHARTDATA_DOMINATION_FLAG;
        vo.DOMINATION_DEGREE = CHARTDATA_DOMINATION_DEGREE;
        return vo;
    }


    /// <summary>
    /// For a 4-element DURABILITY array, vo.DURABILITY is that same 4-element array, while DECKID
    /// and CLEAR_STEP are copied by value.
    /// </summary>
    public S_UT_EVENT_ENEMY GET_EVENT_ENEMY()
    {
        S_UT_EVENT_ENEMY vo = new S_UT_EVENT_ENEMY();
        vo.DECKID = EVENT_ENEMY_DECKID;
        vo.DURABILITY = EVENT_ENEMY_DURABILITY;
        vo.CREW = EVENT_ENEMY_CREW;
        vo.CLEAR_STEP = EVENT_ENEMY_CLEAR_STEP;
        return vo;
    }


    /// <summary>
    /// Copies the nine MATCH_BASIC_ scalars one to one into a new object.
    /// </summary>
    public S_UT_MATCH_BASIC GET_MATCH_BASIC()
    {
        S_UT_MATCH_BASIC vo = new S_UT_MATCH_BASIC();
        vo.BTL_PT = MATCH_BASIC_BTL_PT;
        vo.BTL_PT_RECOVER = MATCH_BASIC_BTL_PT_RECOVER;
        vo.RATING = MATCH_BASIC_RATING;
        vo.FERVER_KIND = MATCH_BASIC_FERVER_KIND;
        vo.FERVER_END = MATCH_BASIC_FERVER_END;
        vo.BTL_SCORE = MATCH_BASIC_BTL_SCORE;
        vo.BTL_COUNT = MATCH_BASIC_BTL_COUNT;
        vo.BTL_WIN = MATCH_BASIC_BTL_WIN;
        vo.BTL_LOSE = MATCH_BASIC_BTL_LOSE;
        return vo;
    }

    /// <summary>
    /// Copies all 17 TREASURE_MAP_ arrays by reference, so edits through the returned object also
    /// reach this message.
    /// </summary>
    public S_UT_TREASURE_MAP GET_TREASURE_MAP()
    {
        S_UT_TREASURE_MAP vo = new S_UT_TREASURE_MAP();
        vo.ID = TREASURE_MAP_ID;
        vo.CHART_ID = TREASURE_MAP_CHART_ID;
        vo.GRADE = TREASURE_MAP_GRADE;
        vo.TREASURE_KIND = TREASURE_MAP_TREASURE_KIND;
        vo.TREASURE_ID1 = TREASURE_MAP_TREASURE_ID1;
        vo.TREASURE_ID2 = TREASURE_MAP_TREASURE_ID2;
        vo.TREASURE_ID3 = TREASURE_MAP_TREASURE_ID3;
        vo.TREASURE_ID4 = TREASURE_MAP_TREASURE_ID4;
        vo.TREASURE_ID5 = TREASURE_MAP_TREASURE_ID5;
        vo.FAKE_FLAG = TREASURE_MAP_FAKE_FLAG;
        vo.STATUS = TREASURE_MAP_STATUS;
        vo.FIND_DATE = TREASURE_MAP_FIND_DATE;
        vo.POINT_ID = TREASURE_MAP_POINT_ID;
        vo.SALVAGE_PROGRESS = TREASURE_MAP_SALVAGE_PROGRESS;
        vo.OBTAIN_REASON_ID = TREASURE_MAP_OBTAIN_REASON_ID;
        vo.LATEST_FLAG = TREASURE_MAP_LATEST_FLAG;
        vo.QUEST_ID = TREASURE_MAP_QUEST_ID;
        return vo;
    }

    /// <summary>
    /// Copies the 11 SEA_SEARCH_ values into a new object; the string fields are passed on as they
    /// are, nulls included.
    /// </summary>
    public S_UT_SEA_SEARCH GET_SEA_SEARCH()
    {
        S_UT_SEA_SEARCH vo = new S_UT_SEA_SEARCH();
        vo.SALVAGE_POINT = SEA_SEARCH_SALVAGE_POINT;
        vo.TOWING_STATUS = SEA_SEARCH_TOWING_STATUS;
        vo.FISHING_TARGET_ID = SEA_SEARCH_FISHING_TARGET_ID;
        vo.FISHING_PROGRESS = SEA_SEARCH_FISHING_PROGRESS;
        vo.FISHING_START_DATE = SEA_SEARCH_FISHING_START_DATE;
        vo.UNLOCK_CNT = SEA_SEARCH_UNLOCK_CNT;
        vo.DAILY_FISHING_TREASURE_CNT = SEA_SEARCH_DAILY_FISHING_TREASURE_CNT;
        vo.LAST_FISHING_TREASURE_GET_DATE = SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE;
        vo.LENGTH_RATIO = SEA_SEARCH_LENGTH_RATIO;
        vo.WEIGHT_RATIO = SEA_SEARCH_WEIGHT_RATIO;
        vo.FISH_CHARACTER = SEA_SEARCH_FISH_CHARACTER;
        return vo;
    }

}

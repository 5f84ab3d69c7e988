/// <summary>
/// Carries the result of selling a ship as flat fields grouped by table prefix, and lets callers
/// rebuild per-table objects from them. GET_SHIP, GET_FLEET, GET_QUEST and GET_PLAYER each allocate
/// a new S_UT_ instance and assign every field with their prefix one to one, with no checks or
/// conversion. Array fields are handed over by reference, so every object built from one pack
/// shares storage with it and with every other object built from it. Scalar fields are copied by
/// value. The sale totals and the top-level UID belong to no builder and must be read from the pack
/// itself.
/// </summary>
public class S_RECV_SHIP_SELL_DATA : JSONPack
{
  /// <summary>
  /// A single value, not an array, and no GET_ method copies it, so callers that need it read this
  /// field directly.
  /// </summary>
  public ulong     UID;                                    //	プレイヤーUID
  //**	SHIP	テーブル
  public ulong[]   SHIP_UID;                               //	船UID
  public ushort[]  SHIP_KIND_ID;                           //	船ID
  public string[]  SHIP_NAME;                              //	船名
  public byte[]    SHIP_CONDITION;                         //	コンディション
  public ushort[]  SHIP_CREW;                              //	現在乗員数
  public byte[]    SHIP_STATE;                             //	状態
  public byte[]    SHIP_PRESET_FLAG;
  /// <summary>
  /// GET_SHIP assigns this to a member with the same double underscore, so renaming only this field
  /// breaks the reference in GET_SHIP.
  /// </summary>
  public byte[]    SHIP_MAX__PARTS;
  /// <summary>
  /// The slots are eight separate arrays rather than one two-dimensional array, and GET_SHIP maps
  /// PARTS1UID through PARTS8UID one by one, so adding a slot needs both a new field here and a new
  /// assignment there.
  /// </summary>
  public ulong[]   SHIP_PARTS1UID;
  public ulong[]   SHIP_PARTS2UID;
  public ulong[]   SHIP_PARTS3UID;
  public ulong[]   SHIP_PARTS4UID;
  public ulong[]   SHIP_PARTS5UID;
  public ulong[]   SHIP_PARTS6UID;
  public ulong[]   SHIP_PARTS7UID;
  public ulong[]   SHIP_PARTS8UID;
  public int[]     SHIP_SYMBOL_COL;                        //	船シンボルカラー
  public int[]     SHIP_SAIL_COL;                          //	帆色
  public int[]     SHIP_BODY_COL;                          //	本体色
  public ushort[]  SHIP_MAX_CARGO;
  public ushort[]  SHIP_MAX_DURABILITY;
  public ushort[]  SHIP_MAX_CREW;
  public byte[]    SHIP_MAX_CRUSERANGE;
  public ushort[]  SHIP_ATTACK;
  public byte[]    SHIP_DEFENSE;
  public byte[]    SHIP_ATTR;
  public ushort[]  SHIP_CARGO;
  public ushort[]  SHIP_CRUSERANGE;
  public byte[]    SHIP_WAVE_RESIST_VAL;
  public ushort[]  SHIP_SKILL_ID1;
  public ushort[]  SHIP_SKILL_ID2;
  public ushort[]  SHIP_SKILL_ID3;
  public ulong[]   SHIP_EMBLEM_UID;
  public int[]     SHIP_ENHANCE_NUM;
  public int[]     SHIP_ENHANCE_DUR;
  public int[]     SHIP_ENHANCE_CRUISE;
  public int[]     SHIP_ENHANCE_CARGO;
  public int[]     SHIP_ENHANCE_CREW;
  public int[]     SHIP_ENHANCE_ATTACK;
  public int[]     SHIP_ENHANCE_DEFENCE;
  public int[]     SHIP_ENHANCE_DEF_SHORT;
  public int[]     SHIP_ENHANCE_DEF_MIDDLE;
  public int[]     SHIP_ENHANCE_DEF_LONG;
  /// <summary>
  /// A scalar among the SHIP_ arrays, so GET_SHIP copies its value, and later changes on the pack
  /// or on the built object stay separate.
  /// </summary>
  public int       SHIP_REBUILD_LIMIT;
  //**	FLEET	テーブル
  public int       FLEET_POINT_ID;                         //	現在居るPOINTテーブルのID
  public byte      FLEET_SEAMAP_ID;                        //	状態（航行／停泊）
  public ushort    FLEET_STAY_X;                           //	海上X座標（停泊時）
  public ushort    FLEET_STAY_Y;                           //	海上Y座標（停泊時）
  public byte      FLEET_FORMATION;
  public byte      FLEET_ACTIVE;                           //	艦隊番号
  /// <summary>
  /// GET_FLEET hands this array over as is; nothing in this class matches its values against
  /// SHIP_UID.
  /// </summary>
  public ulong[]   FLEET_SHIP_UID;                         //	SHIPテーブルの対象船UID
  public ulong[]   FLEET_CAP_UID_AP;                       //	艦隊花形艦UID
  public ulong[]   FLEET_CAP_UID_CP;                       //	艦隊花形艦UID
  public ulong[]   FLEET_CAP_UID_BP;                       //	艦隊花形艦UID
  public byte      FLEET_MORAL;                            //	モラル
  public int       FLEET_LAST_PONT_ID;                     //	最後に居たポイントID
  public byte      FLEET_SNEAK_FLAG;                       //	忍び込み支度フラグ
  public int[]     FLEET_OFFICER_COLLECTION_ID;
  //**	船食堂
  public int       SILVER;                                 //	金貨
  public int       SOLD_PRICE;                             //	売却金額
  public int       MATERIAL;                               //	合成素材
  public int       SOLD_MATERIAL;                          //	売却で得られた合成素材
  //**	データテーブル
  public int[]     QUEST_ID;                               //	クエストID
  public byte[]    QUEST_PROC;                             //	クエストの進み具合
  public byte[]    QUEST_RESULT;                           //	クエストの結果
  public ushort[]  QUEST_PARAM;                            //	クエストパラメータ
  public int[]     QUEST_CLEAR_ID;                         //	クエストクリア済みID
  /// <summary>
  /// Kept as raw strings. Neither this class nor GET_QUEST parses them, and PLAYER_FEVER_END_DATE
  /// is handled the same way.
  /// </summary>
  public string[]  QUEST_ACCEPT_DATE;                      //	クエスト受注日時
  //**	PLAYER	テーブル
  public string    PLAYER_NAME;                            //	プレイヤー名
  public string    PLAYER_SELF_INTRODUCTION;               //	自己紹介文
  public ushort    PLAYER_WATER_NOW;                       //	現在の水
  public ushort    PLAYER_WATER_MAX;                       //	保有できる水の最大値
  public byte      PLAYER_FOOD_NOW;                        //	現在の食料
  public byte      PLAYER_FOOD_MAX;                        //	保有できる食料の最大値
  public int       PLAYER_SILVER;                          //	金貨
  public ushort    PLAYER_MILEAGE;                         //	マイル値
  public int       PLAYER_WATER_TO_RECOVER;
  public int       PLAYER_LOTTERY_POINT;                   //	リトライポイント
  public int       PLAYER_CARD_MAX_NUM;                    //	カード保持枚数
  public int       PLAYER_CARD_MAX;                        //	カード最大枚数
  public byte      PLAYER_LEVEL;                           //	提督LV
  public byte      PLAYER_MAX_LEVEL;
  public int       PLAYER_EXP;                             //	提督経験値
  public int       PLAYER_EXP_ADD;                         //	次LVまでの必要経験値
  /// <summary>
  /// This is one of the three PLAYER_ arrays, together with PLAYER_BLUE_PRINT_UID and
  /// PLAYER_BLUE_PRINT_LOCKFLAG. They are the only PLAYER_ fields that GET_PLAYER shares rather
  /// than copies.
  /// </summary>
  public ushort[]  PLAYER_BLUE_PRINT;                      //	ブループリント
  public int       PLAYER_MATERIAL_SHIP;                   //	船運搬船
  public int       PLAYER_MATERIAL_SHIP_MAX;               //	船運搬船
  public byte      PLAYER_MATERIAL_REPAIR;                 //	船整備船
  public ushort    PLAYER_DIG_POINT;                       //	リッチレートゲーの点数
  public byte      PLAYER_EXEC_FLAG;                       //	イベント実行フラグ
  public byte      PLAYER_NOTICE_FREE_LOT;                 //	通知用 フリー抽選有無
  public ushort    PLAYER_NOTICE_FRIEND_NUM;               //	通知用 フレンド申請件数
  public ushort    PLAYER_NOTICE_PRESENT_NUM;              //	通知用 プレゼント受取件数
  public byte      PLAYER_NOTICE_RENTAL_RETURN;            //	通知用 カードレンタル返却フラグ
  public byte      PLAYER_NOTICE_DAILY_QUEST;              //	通知用 クエスト受理可能
  public int       PLAYER_NOTICE_BUNDLE_REWARD_NUM;        //	通知用 一括クエスト報酬受取件数
  public byte      PLAYER_NOTICE_SALVAGE_SHOP_RESET;       //	通知用 サルベージショップ商品リセット
  public int       PLAYER_FEVER_RUIN_ID;                   //	フィーバー対象の秘宝
  public string    PLAYER_FEVER_END_DATE;                  //	フィーバー終了日時
  public int       PLAYER_TOTAL_LOGIN_DAY;                 //	累計ログイン日数
  public byte      PLAYER_CARD_STOCK_MAX_NUM;              //	カードストック枚数
  public byte      PLAYER_SHIP_STOCK_MAX_NUM;              //	船ストック最大数
  public int    PLAYER_CARPENTER_POSITION;              //	大工の居る港ID
  public byte      PLAYER_TUTORIAL_FLAG;                   //	チュートリアルの実行状態
  public byte      PLAYER_SYSTEM_LEVEL_CAP;                //	システム開放レベル
  public byte      PLAYER_LADDER_PVP_HINT;                 //	ヒント表示回数カウンタ
  public int       PLAYER_VIP_LEVEL;                       //支援会員ランク
  public byte      PLAYER_VIP_FREE_FLAG;                   //通知用 支援会員フリー船紙貰える状態か
  public int       PLAYER_FREE_VITAL_NUM;                  //フリー押せるガチャの回数
  public int       PLAYER_FREE_GACHA_NUM;                  //フリー押せる幻士郎の回数
  public int       PLAYER_FREE_DIG_NUM;                    //発掘を押せる回数
  public int       PLAYER_FREE_PVP_NUM;                  //フリーPVP受けられる回数
  public int       PLAYER_FIRST_CHARGE_FLAG;               //初回課金の特典フラグ
  
  /// <summary>
  /// GET_PLAYER does not compare the lengths of these two arrays with each other or with
  /// PLAYER_BLUE_PRINT.
  /// </summary>
  public ulong[]   PLAYER_BLUE_PRINT_UID;                  //ブループリントUID
  public byte[]    PLAYER_BLUE_PRINT_LOCKFLAG;             //ブループリントLOCKFLAG
  
  public byte      PLAYER_KEYMAP_COMMAND_STEP;             //キーマップゲージコマンドステップ
  public int       PLAYER_BEGINNER_CHALLENGE_FLAG;         // 初心者挑戦デバイス貸し出しフラグ
  public byte      PLAYER_SHIP_PART_STOCK_MAX_NUM;         // 船パーツのストック最大数
  public byte      PLAYER_BLUEPRINT_STOCK_MAX_NUM;         // 設計図のストック最大数
  public ushort    PLAYER_JEWEL_FREE;                      // 非課金ジュエル数
  public ushort    PLAYER_JEWEL_PURCHASED;                 // 課金ジュエル数
  /// <summary>
  /// GET_PLAYER only copies this byte into SHOW_DLG; acting on it is left to whatever reads that
  /// member.
  /// </summary>
  public byte      PLAYER_SHOW_DLG;                        // 「船の売却が完了しました」ステップの終了報告を次のシーン遷移でサーバに送るべき！
  
  /// <summary>
  /// Allocates a new S_UT_SHIP on every call, so two calls give distinct objects that still share
  /// all the SHIP_ arrays. If a SHIP_ field on the pack is later pointed at a new array, objects
  /// already built keep the old one. Writes into elements of an existing array are seen by both.
  /// </summary>
  public S_UT_SHIP GET_SHIP()
  {
    S_UT_SHIP SHIP = new S_UT_SHIP();
    // This is a reference assignment, so SHIP.UID and SHIP_UID are one array. Setting SHIP.UID[0]
    // = 5 also makes SHIP_UID[0] equal 5.
    SHIP.UID = this.SHIP_UID;
    SHIP.KIND_ID = this.SHIP_KIND_ID;
    SHIP.NAME = this.SHIP_NAME;
    SHIP.CONDITION = this.SHIP_CONDITION;
    SHIP.CREW = this.SHIP_CREW;
    SHIP.STATE = this.SHIP_STATE;
    SHIP.PRESET_FLAG = this.SHIP_PRESET_FLAG;
    
    // Each assignment is independent of the others, so their order has no effect on the result.
    SHIP.MAX__PARTS = this.SHIP_MAX__PARTS;
    SHIP.PARTS1UID = this.SHIP_PARTS1UID;
    SHIP.PARTS2UID = this.SHIP_PARTS2UID;
    SHIP.PARTS3UID = this.SHIP_PARTS3UID;
    SHIP.PARTS4UID = this.SHIP_PARTS4UID;
    SHIP.PARTS5UID = this.SHIP_PARTS5UID;
    SHIP.PARTS6UID = this.SHIP_PARTS6UID;
    SHIP.PARTS7UID = this.SHIP_PARTS7UID;
    SHIP.PARTS8UID = this.SHIP_PARTS8UID;
    SHIP.SYMBOL_COL = this.SHIP_SYMBOL_COL;
    SHIP.SAIL_COL = this.SHIP_SAIL_COL;
    SHIP.BODY_COL = this.SHIP_BODY_COL;
    SHIP.MAX_CARGO = this.SHIP_MAX_CARGO;
    SHIP.MAX_DURABILITY = this.SHIP_MAX_DURABILITY;
    SHIP.MAX_CREW = this.SHIP_MAX_CREW;
    SHIP.MAX_CRUSERANGE = this.SHIP_MAX_CRUSERANGE;
    SHIP.ATTACK = this.SHIP_ATTACK;
    SHIP.DEFENSE = this.SHIP_DEFENSE;
    SHIP.ATTR = this.SHIP_ATTR;
    SHIP.CARGO = this.SHIP_CARGO;
    SHIP.CRUSERANGE = this.SHIP_CRUSERANGE;
    SHIP.WAVE_RESIST_VAL = this.SHIP_WAVE_RESIST_VAL;
    SHIP.SKILL_ID1 = this.SHIP_SKILL_ID1;
    SHIP.SKILL_ID2 = this.SHIP_SKILL_ID2;
    SHIP.SKILL_ID3 = this.SHIP_SKILL_ID3;
    SHIP.EMBLEM_UID = this.SHIP_EMBLEM_UID;
    SHIP.ENHANCE_NUM = this.SHIP_ENHANCE_NUM;
    SHIP.ENHANCE_DUR = this.SHIP_ENHANCE_DUR;
    SHIP.ENHANCE_CRUISE = this.SHIP_ENHANCE_CRUISE;
    SHIP.ENHANCE_CARGO = this.SHIP_ENHANCE_CARGO;
    SHIP.ENHANCE_CREW = this.SHIP_ENHANCE_CREW;
    SHIP.ENHANCE_ATTACK = this.SHIP_ENHANCE_ATTACK;
    SHIP.ENHANCE_DEFENCE = this.SHIP_ENHANCE_DEFENCE;
    SHIP.ENHANCE_DEF_SHORT = this.SHIP_ENHANCE_DEF_SHORT;
    SHIP.ENHANCE_DEF_MIDDLE = this.SHIP_ENHANCE_DEF_MIDDLE;
    SHIP.ENHANCE_DEF_LONG = this.SHIP_ENHANCE_DEF_LONG;
    // REBUILD_LIMIT is the only scalar copied here, and it is copied by value.
    SHIP.REBUILD_LIMIT = this.SHIP_REBUILD_LIMIT;
    return SHIP;
  }
  /// <summary>
  /// Copies the seven FLEET_ scalars by value and the four UID arrays plus OFFICER_COLLECTION_ID by
  /// reference into a fresh S_UT_FLEET. Nothing is checked, so, for example, a null FLEET_SHIP_UID
  /// comes out as a null SHIP_UID.
  /// </summary>
  public S_UT_FLEET GET_FLEET()
  {
    S_UT_FLEET FLEET = new S_UT_FLEET();
    FLEET.POINT_ID = this.FLEET_POINT_ID;
    FLEET.SEAMAP_ID = this.FLEET_SEAMAP_ID;
    FLEET.STAY_X = this.FLEET_STAY_X;
    FLEET.STAY_Y = this.FLEET_STAY_Y;
    FLEET.FORMATION = this.FLEET_FORMATION;
    FLEET.ACTIVE = this.FLEET_ACTIVE;
    FLEET.SHIP_UID = this.FLEET_SHIP_UID;
    FLEET.CAP_UID_AP = this.FLEET_CAP_UID_AP;
    FLEET.CAP_UID_CP = this.FLEET_CAP_UID_CP;
    FLEET.CAP_UID_BP = this.FLEET_CAP_UID_BP;
    FLEET.MORAL = this.FLEET_MORAL;
    // GET_FLEET assigns this to a member with the same spelling, so renaming only this field
    // breaks the reference here.
    FLEET.LAST_PONT_ID = this.FLEET_LAST_PONT_ID;
    FLEET.SNEAK_FLAG = this.FLEET_SNEAK_FLAG;
    FLEET.OFFICER_COLLECTION_ID = this.FLEET_OFFICER_COLLECTION_ID;
    return FLEET;
  }
  /// <summary>
  /// Builds a fresh S_UT_QUEST on each call. Its six members alias the QUEST_ arrays, so clearing
  /// QUEST_PROC[i] through either side shows in both.
  /// </summary>
  public S_UT_QUEST GET_QUEST()
  {
    S_UT_QUEST QUEST = new S_UT_QUEST();
    QUEST.ID = this.QUEST_ID;
    QUEST.PROC = this.QUEST_PROC;
    QUEST.RESULT = this.QUEST_RESULT;
    QUEST.PARAM = this.QUEST_PARAM;
    QUEST.CLEAR_ID = this.QUEST_CLEAR_ID;
    QUEST.ACCEPT_DATE = this.QUEST_ACCEPT_DATE;
    return QUEST;
  }
  /// <summary>
  /// Copies each PLAYER_ field into a fresh S_UT_PLAYER under its name without the prefix; for
  /// example, PLAYER_WATER_NOW becomes WATER_NOW. Only the three blueprint arrays are shared.
  /// Strings are immutable, so sharing NAME or FEVER_END_DATE has no visible effect, and every
  /// other member is copied by value.
  /// </summary>
  public S_UT_PLAYER GET_PLAYER()
  {
    S_UT_PLAYER PLAYER = new S_UT_PLAYER();
    PLAYER.NAME = this.PLAYER_NAME;
    PLAYER.SELF_INTRODUCTION = this.PLAYER_SELF_INTRODUCTION;
    PLAYER.WATER_NOW = this.PLAYER_WATER_NOW;
    PLAYER.WATER_MAX = this.PLAYER_WATER_MAX;
    PLAYER.FOOD_NOW = this.PLAYER_FOOD_NOW;
    PLAYER.FOOD_MAX = this.PLAYER_FOOD_MAX;
    // This is PLAYER_SILVER, not the top-level SILVER, so the sale's gold figures never reach
    // S_UT_PLAYER through this method.
    PLAYER.SILVER = this.PLAYER_SILVER;
    PLAYER.MILEAGE = this.PLAYER_MILEAGE;
    PLAYER.WATER_TO_RECOVER = this.PLAYER_WATER_TO_RECOVER;
    PLAYER.LOTTERY_POINT = this.PLAYER_LOTTERY_POINT;
    PLAYER.CARD_MAX_NUM = this.PLAYER_CARD_MAX_NUM;
    PLAYER.CARD_MAX = this.PLAYER_CARD_MAX;
    PLAYER.LEVEL = this.PLAYER_LEVEL;
    PLAYER.MAX_LEVEL = this.PLAYER_MAX_LEVEL;
    PLAYER.EXP = this.PLAYER_EXP;
    PLAYER.EXP_ADD = this.PLAYER_EXP_ADD;
    PLAYER.BLUE_PRINT = this.PLAYER_BLUE_PRINT;
    PLAYER.MATERIAL_SHIP = this.PLAYER_MATERIAL_SHIP;
    PLAYER.MATERIAL_SHIP_MAX = this.PLAYER_MATERIAL_SHIP_MAX;
    PLAYER.MATERIAL_REPAIR = this.PLAYER_MATERIAL_REPAIR;
    PLAYER.DIG_POINT = this.PLAYER_DIG_POINT;
    PLAYER.EXEC_FLAG = this.PLAYER_EXEC_FLAG;
    PLAYER.NOTICE_FREE_LOT = this.PLAYER_NOTICE_FREE_LOT;
    PLAYER.NOTICE_FRIEND_NUM = this.PLAYER_NOTICE_FRIEND_NUM;
    PLAYER.NOTICE_PRESENT_NUM = this.PLAYER_NOTICE_PRESENT_NUM;
    PLAYER.NOTICE_RENTAL_RETURN = this.PLAYER_NOTICE_RENTAL_RETURN;
    PLAYER.NOTICE_DAILY_QUEST = this.PLAYER_NOTICE_DAILY_QUEST;
    PLAYER.NOTICE_BUNDLE_REWARD_NUM = this.PLAYER_NOTICE_BUNDLE_REWARD_NUM;
    PLAYER.NOTICE_SALVAGE_SHOP_RESET = this.PLAYER_NOTICE_SALVAGE_SHOP_RESET;
    PLAYER.FEVER_RUIN_ID = this.PLAYER_FEVER_RUIN_ID;
    PLAYER.FEVER_END_DATE = this.PLAYER_FEVER_END_DATE;
    PLAYER.TOTAL_LOGIN_DAY = this.PLAYER_TOTAL_LOGIN_DAY;
    PLAYER.CARD_STOCK_MAX_NUM = this.PLAYER_CARD_STOCK_MAX_NUM;
    PLAYER.SHIP_STOCK_MAX_NUM = this.PLAYER_SHIP_STOCK_MAX_NUM;
    PLAYER.CARPENTER_POSITION = this.PLAYER_CARPENTER_POSITION;
    PLAYER.TUTORIAL_FLAG = this.PLAYER_TUTORIAL_FLAG;
    PLAYER.SYSTEM_LEVEL_CAP = this.PLAYER_SYSTEM_LEVEL_CAP;
    PLAYER.LADDER_PVP_HINT = this.PLAYER_LADDER_PVP_HINT;
    PLAYER.VIP_LEVEL = this.PLAYER_VIP_LEVEL;
    PLAYER.VIP_FREE_FLAG = this.PLAYER_VIP_FREE_FLAG;
    PLAYER.FREE_VITAL_NUM = this.PLAYER_FREE_VITAL_NUM;
    PLAYER.FREE_GACHA_NUM = this.PLAYER_FREE_GACHA_NUM;
    PLAYER.FREE_DIG_NUM = this.PLAYER_FREE_DIG_NUM;
    PLAYER.FREE_PVP_NUM = this.PLAYER_FREE_PVP_NUM;
    PLAYER.FIRST_CHARGE_FLAG = this.PLAYER_FIRST_CHARGE_FLAG;
    // These two lines and the PLAYER.BLUE_PRINT assignment above alias the pack's arrays.
    // Replacing an element through the player object changes the pack too.
    PLAYER.BLUE_PRINT_UID = this.PLAYER_BLUE_PRINT_UID;
    PLAYER.BLUE_PRINT_LOCKFLAG = this.PLAYER_BLUE_PRINT_LOCKFLAG;
    PLAYER.KEYMAP_COMMAND_STEP = this.PLAYER_KEYMAP_COMMAND_STEP;
    PLAYER.BEGINNER_CHALLENGE_FLAG = this.PLAYER_BEGINNER_CHALLENGE_FLAG;
    PLAYER.SHIP_PART_STOCK_MAX_NUM = this.PLAYER_SHIP_PART_STOCK_MAX_NUM;
    PLAYER.BLUEPRINT_STOCK_MAX_NUM = this.PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    // The free and purchased jewel counts stay as two separate ushort values; no total is formed
    // here.
    PLAYER.JEWEL_FREE = this.PLAYER_JEWEL_FREE;
    PLAYER.JEWEL_PURCHASED = this.PLAYER_JEWEL_PURCHASED;
    // This is the last assignment. A new PLAYER_ field is carried into S_UT_PLAYER only if a
    // matching line is added in this method.
    PLAYER.SHOW_DLG = this.PLAYER_SHOW_DLG;
    return PLAYER;
  }
}

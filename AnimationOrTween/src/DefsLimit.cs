/// <summary>
/// Collects the game's fixed limits as public compile-time constants. They cover type ceilings for
/// the server layer, sizes for master data tables, per-player caps and timers, battle tuning
/// values, tutorial quest and chart IDs, and guild, chat, home-base and treasure-search bounds. The
/// class has no state and no methods, and every member is a const int except WORLD_MAX_UINT. The
/// compiler copies each const value into every place that reads it, so code built against an older
/// copy keeps the old numbers until it is recompiled. A few constants are computed from others, so
/// changing a base value such as PLAYER_PLAY_TOTAL_ONE_HOUR also changes every value built on it.
/// </summary>
public class DefsLimit
{
    /*サーバFW*/
    public const int WORLD_PLATFORM = 3;
    /// <summary>
    /// This is a count, so an array of this length holds indices 0 through 8.
    /// </summary>
    public const int WORLD_RANKING_KIND = 9;           // デイリー，ウィークリー，対人戦累計・本日，累計，Fバトル累計・本日，累計，交易累計・本日
    /// <summary>
    /// The market displays 100 entries out of a history of 500, one fifth of it.
    /// </summary>
    public const int WORLD_USEDMARKET_DISPLAY = 100;
    public const int WORLD_USEDMARKET_HISTORY = 500;
    /// <summary>
    /// These four match the ranges of byte, ushort, int and uint (byte.MaxValue, ushort.MaxValue,
    /// int.MaxValue, uint.MaxValue), so a value capped by one of them fits the matching type.
    /// </summary>
    public const int WORLD_MAX_BYTE = 255;
    public const int WORLD_MAX_USHORT = 65535;
    public const int WORLD_MAX_INT = 2147483647;
    /// <summary>
    /// The literal is larger than int.MaxValue, so this member alone is declared uint; declared as
    /// int it would not compile.
    /// </summary>
    public const uint WORLD_MAX_UINT = 4294967295;

    /*外部マスタデータ*/
    public const int DATA_OFFICER_KIND = 600;               // 部下データ
    public const int DATA_OFFICER_POWER_KIND = 3;
    public const int DATA_OFFICER_LANGUAGE = 3;             
    public const int DATA_ALBUM_KIND = 5;                   // 図鑑データ
    public const int DATA_BATTLE_KIND = 3;                  // バトルデータ
    public const int DATA_LOT_COUNTER_KIND = 2;             // カウンターデータ
    public const int DATA_LOT_KIND = 4;                     // ロットデータ
    public const int DATA_FAME_KIND = 3;                    // 評判データ
    /// <summary>
    /// PLAYER_MAX_VALID_SEAMAP_ID further down is 74, a lower ceiling than this count of 89.
    /// </summary>
    public const int DATA_SEAMAP_KIND = 89;                 // 海図データ
    public const int DATA_NATION_KIND = 10;                 // 国籍団体データ
    /// <summary>
    /// These five major nations are a subset of the ten counted by DATA_NATION_KIND.
    /// </summary>
    public const int DATA_NATION_MAJOR_KIND = 5;            // 世界各国主要国籍
    public const int DATA_AGENCY_KIND = 20;                 // 国籍団体データ
    public const int DATA_FLEET_SHIP = 12;                  // 船隊系
    /// <summary>
    /// Four of the twelve fleet ships counted by DATA_FLEET_SHIP.
    /// </summary>
    public const int DATA_FLEET_SHIP_ACTIVE = 4;
    public const int DATA_FLLET_SHIP_ARRANGEMENT = 15;
    public const int DATA_SHIP_PARTS = 8;                   // 装備箇所のパーツ数
    public const int DATA_TRADEGOODS_KIND = 300;            // 交易品
    public const int DATA_CHART_KIND = 600;                 // 海図器
    public const int DATA_CHART_AREA = 7;                   // 地域海図区分
    public const int DATA_PORT_KIND = 200;                  // 港情報
    public const int DATA_PORT_SPECIALITY = 5;              // 港情報
    public const int DATA_WORK = 2;
    public const int DATA_MISSION = 2;
    public const int DATA_TRIAL = 2;
    public const int DATA_BIOGRAPHY = 2;	// 伝記系クエスト数
    public const int DATA_CHALLENGE = 2;    // 挑戦状系クエスト数

    /// <summary>
    /// 255 equals WORLD_MAX_BYTE, so the day count fits in a byte. At this limit the per-day rate
    /// in DATA_CARD_RETIRE_SILVER gives 255 × 25 = 6375.
    /// </summary>
    public const int DATA_CARD_KEEP_LIMIT = 255;	// カード売却受け取り限界日数
    public const int DATA_CARD_RETIRE_SILVER = 25;	// カード売却1日ごとの引退金単価
    public const int DATA_TUTORIAL_NUM = 21;				// チュートリアル数
    public const int DATA_STOCK_BAROMETER = 10;		// 株価バロメータ
    public const int DATA_POINT_KIND = 400;			// ポイントマスタ
    public const int DATA_SHIP_ADDITION_KIND = 5;	// 改造定義数
    public const int DATA_SKILL_ADD_ACTIVE = 5;		// スキル補正でactiveがアクティブな数、担当officerに依存
    public const int DATA_PRODUCT_SPECIAL = 2;		// 生産特殊カテゴリ数
    public const int DATA_PRODUCT_POTENTIAL = 3;	// 生産ポテンシャルカテゴリ数
    public const int DATA_SKILL_REFLECT = 3;		// スキル反映カテゴリ数
    public const int DATA_IMPORTANT_POINT = 10;     // 重点ポイント数
    public const int DATA_NEIGHBOR_POINT = 5;       // 近隣ポイント数
    public const int DATA_SAILOR_PRICE = 5;         // 船員策ごとの報酬カテゴリ数
    public const int DATA_DIG_MAP_SIZE = 42;        // 潮目の海リストのサイズ
    public const int DATA_SKILL_EFFECT = 10;        // スキル効果数
    public const int DATA_NUM_SPECIALITY = 6;        // 得意ジャンル数
    public const int DATA_MAX_PRODUCT_MANAGE = 5;   // 生産管理優先度カテゴリ数
    public const int DATA_MAX_PORT_DEV = 3;         // 港開発量カテゴリ数
    public const int DATA_OFFICER_SKILL_SLOT = 2;   // スキル枠数
    public const int DATA_MAX_AREA_ACTIVE_SEA = 15; // スキル「ポーチャー」参照の最大件数
    public const int DATA_MAX_IDLE_INTIMACY = 250;	// スキル「ホール和尚」参照の最大件数
    public const int DATA_MAX_CITY_LEVEL = 40;	    // スキル「カルーソ」参照の最大件数
    public const int DATA_SAILOR_LOYALTY = 2;       // 船員方針ごとの忠誠率上昇カテゴリ数
    public const int DATA_IDLE_MONEY = 100;       // 休暇報酬
    public const int DATA_PALACE_VITAL = 20;       // 宮殿活力費用
    public const int DATA_PALACE_VITAL2 = 30;       // 宮殿活力費用
    public const int DATA_DIG_POINT_BASE = 18;        // 潮目の海基準地点数
    public const int DATA_DEPT_EQUIP_ITEM_NUM = 6;
    public const int DATA_QUEST_DIFFICULTY = 10;        // クエスト難易度カテゴリ数(依頼板)
    public const int DATA_BLUEPRINT_RARITY = 14;        // 戦艦設計図の種類数
    public const int DATA_BLUEPRINT_NEED_LV = 8;        // 戦艦設計図の家中要求ランク数
    public const int DATA_SHIP_PARTS_RARITY = 14;	// 戦艦パーツの種類数
    public const int DATA_SHIP_PARTS_NEED_LV = 8;       // 戦艦パーツの家中要求ランク数
    public const int DATA_SKILL_LV = 10;			    // スキルレベル
    public const int DATA_SKILL_RARITY = 5;			    // スキルレア度

    public const int DATA_MAX_TWEET = 30;			    // つぶやき反応データ最大数
    public const int DATA_MAX_TRADE_LOG = 10;			// 交易ログデータ最大数

    public const int DATA_FIX_POINT_BASE_POINT = 9;     // 要所の基準ポイント数
    public const int DATA_FIX_SEA_POINT = 12;           // 要所の海味数

    /// <summary>
    /// Equal to WORLD_MAX_USHORT (65535), so one increase of this size fits a ushort.
    /// DATA_QUEST_IMPOSSIBLE below uses the same number.
    /// </summary>
    public const int DATA_JEWEL_MAX = 65535;    // 一回の増加で登録できるジュエル最大値

    public const int DATA_RECOVERY_DIGPT_ITEM = 5;  // サルベージポイント回復アイテムのNO

    /// <summary>
    /// At these unit prices, restoring 10 crew points costs 10 × 40 = 400 and 10 food points cost
    /// 10 × 50 = 500.
    /// </summary>
    public const int DATA_PRICE_CHARGE_CREW     = 40;   // クルー回復値1あたりの価格(軍港での自動補給用)
    public const int DATA_PRICE_CHARGE_FOOD     = 50;   // 食糧回復値1あたりの価格(軍港での自動補給用)
    /// <summary>
    /// Vitality costs across the class: 5 here and for investment and the guild boss, 10 for food
    /// supply and sea search, 15 for a raid boss, and 20 or 30 for the palace.
    /// </summary>
    public const int DATA_USE_VITAL = 5;   // バトル１回あたりの使用活力

    public const int DATA_DAILY_FASHION_MIN_LEVEL = 4; // 着せ替えが発生するファッション提督レベル

    // バトル回数制限
    public const int DATA_MAX_COMMON_BATTLE = 10;
    public const int DATA_USE_VITAL_INVEST = 5;         // 投資活力消耗
    public const int DATA_USE_VITAL_FOODSUPPLY = 10;         // 食糧供給活力消耗
    // 潮目情報
    public const int DATA_MAX_INFORMATION = 12;
    public const int DATA_CITY_LVUP_EXP_UNIT = 100;     // 都市に時間増加で給付される経験値の量

    public const int DATA_MAX_DEED = 200;               // 武勲の数

    public const int DATA_MAX_ANNOUNCE = 30;    /// お知らせリスト

    /// <summary>
    /// A duration of 30 paired with a multiplier of 3. DATA_VICTORY_CHANCE_TIME and
    /// DATA_VICTORY_CHANCE_VALUE below use the same time and value pairing with 10 and 2.
    /// </summary>
    public const int DATA_GOLD_RASH_TIME = 30;      // ゴールドラッシュの時間
    public const int DATA_GOLD_RASH_VALUE = 3;      // ゴールドラッシュの価値

    public const int DATA_MAX_LOGINBONUS_STAND = 30;  // ログインボーナス起立リストMAX

    public const int DATA_MAX_USER_TIPS = 97;           // 提督日記データのMaxID
    public const int DATA_HISTORY_REWARD_JEWEL = 5;      // 遭遇報酬ジュエル５

    public const int DATA_VICTORY_CHANCE_TIME = 10;    // 絶対勝利タイム

    public const int DATA_VICTORY_CHANCE_VALUE = 2;    // 絶対勝利ボーナス値2倍

    /// <summary>
    /// 60 days normally. DATA_PRESENT_LIMIT_DAYS_MAINTENANCE raises this to 90 during maintenance,
    /// and DATA_PRESENT_LIMIT_NOTICE sets 14 days for the notice.
    /// </summary>
    public const int DATA_PRESENT_LIMIT_DAYS = 60;  // プレゼント有効日数

    public const int DATA_MAX_SAIL_TREASURE = 10;   // 最大寄港折り畳みの数

    /// <summary>
    /// Holds the ushort ceiling 65535 as a marker value rather than a count.
    /// </summary>
    public const int DATA_QUEST_IMPOSSIBLE = 65535; // 期限切れフラグ

    public const int DATA_PRESENT_LIMIT_NOTICE = 14;  // プレゼント期限告知日数

    // アクティブクエスト欄の港の特徴表示数
    public const int DATA_QUOTATION_AREA_FEATURE = 28;

    // 定期船団設定可能数
    public const int DATA_MAX_CAMPAIGN_SETTING = 8;

    // ビスマルクチャートMission中央太平洋
    public const int DATA_CHART_MISSION_CENTRAL_PACIFIC = 30176;
    
    // ●受注船廠　修理・改装費削減効果
    public const int DATA_REMODEL_BASE_COST = 10;		// 受注船廠　補正1段階あたり10％削減

    public const int DATA_MAX_VOLUME      = 10;		// 音量設定最大値

    public const int DATA_TWEET_ENOUGH_LV = 10;			// つぶやき可能プレイヤーレベル

    // 宝箱
    public const int DATA_MAX_BOX_HISTORY      = 40;  // 関い履歴のりすとのマックス数
    public const int DATA_MAX_BOX_LOT_COUNT    = 10;  // 回した回数や入れたポイントのカウンターのマックス数
    /// <summary>
    /// At 100 exchange points per draw after STEP 2, five draws consume 500.
    /// </summary>
    public const int DATA_BOX_LOT_USE_POINT    = 100;  // STEP2以降、１回引くごとに消費する交換ポイント
    // ビスマルク
    public const int DATA_INVEST_VICTORY_CHANCE_TIME = 5;    // 投資に関連して絶対勝利が発動する回数

    public const int DATA_MAX_EVENT_DIG_SUBJECT = 6;		// サルベージ探索依頼の最大数
    public const int DATA_MAX_EVENT_DIG_TREASURE = 36;		// 埋められる秘宝の最大数
    public const int DATA_MAX_EVENT_DIG_DIFFICULTY = 8;		// 秘宝の難易度
    public const int DATA_MAX_SHIP_SKILL = 3;				// 戦艦スキルの最大数
    /// <summary>
    /// Activation rates are scaled to 10000, so 2500 is one quarter of the maximum rate and 10000
    /// is the full rate.
    /// </summary>
    public const int DATA_MAX_SHIP_SKILL_PROBABILITY = 10000;	// 戦艦スキル発動率の最大値
    public const int DATA_MAX_EVENT_DIG_PUT_TRAP = 9;
    public const int DATA_MAX_EVENT_DIG_HAVE_TREASURE = 200;	// 所持秘宝の最大数
    public const int DATA_MAX_EVENT_DIG_HISTORY = 10;		// 秘宝上陸履歴の最大テキスト数
    /// <summary>
    /// DATA_SHIP_ENHANCE_RESET_CHARGE below sets 30 for enhancement resets, five times this 6.
    /// </summary>
    public const int DATA_SHIP_SKILL_RESET_CHARGE = 6;		// 戦艦スキルリセット1回あたりの消費チャージ
    public const int DATA_CONQUEST_OFFICER = 5;       // 征服　使用・残存情報数(文官)
    public const int DATA_CONQUEST_ADJUTANT = 1;      // 征服　使用・残存情報数(副官)
    public const int DATA_INSTANT_FINISH_UNIT = 5;      // 即日完成消費ゴールド
    public const int DATA_MAX_TRADE_FAME_UNIT = 20;     // 交易報酬全国評判値上昇の単位
    public const int DATA_KEYMAP_IDENTIFY = 101;      // 暗号解析器の鑑定相当スキーソルの数

    // クエスト素材ドロップ率
    public const int DATA_QUEST_MATERIAL_RATE = 1000;   // 食料：酒，木材：果実，鉄　：貴金属

    // 艦強化
    public const int DATA_MAX_SHIP_ENHANCE = 4;		// 艦強化の最大数
    /// <summary>
    /// Parts allow one more enhancement level (5) than ships (4).
    /// </summary>
    public const int DATA_MAX_SHIP_PARTS_ENHANCE = 5;		// パーツ強化の最大数
    public const int DATA_SHIP_ENHANCE_RESET_CHARGE = 30;	// 艦強化リセット1回あたりの消費チャージ

    // プレゼント有効日数　メンテ中はこちらの日数が参照される
    public const int DATA_PRESENT_LIMIT_DAYS_MAINTENANCE = 90;

    // 宝箱探索その他
    public const int DATA_EXCURSION_DISP_MAX = 14;      // 宝箱探索その他の出撃履歴数制限

    // 宝箱／探索
    public const int DATA_MAX_SALVAGE_SHOP_SETTING = 16;      // 宝箱探索で行ける所は16カ所

    public const int DATA_USE_VITAL_SEASEARCH = 10;         // 海の大捜索活力消耗

    public const int DATA_MAX_FISHING_LIMIT_MINUTES = 10;

    // ギルドボス
    public const int DATA_GUILD_BOSS_ENERGY_MAX = 6;

    // ラピスラズリ関連
    public const int DATA_LIFE_SPRING_BUY_MAX = 5;	// 一回の購入で注入できるエネルギー最大値

    // ギルドボス
    public const int DATA_GUILD_BOSS_USE_VITAL    = 5;         // ギルドボス挑戦活力消耗

    /// <summary>
    /// Removal costs 5 per medal and one salvage costs 20, so four removals cost the same as one
    /// salvage.
    /// </summary>
    public const int DATA_CATE_EVENT_REMOVE_COST=5;                // 除去1メダルの値段
    public const int DATA_CATE_EVENT_DIG_COST=20;                    // サルベージ１回のコスト
    /*制限系*/
    public const int DATA_CATE_EVENT_ITEM_LIMIT=99;

    // プレイヤー関連
    public const int PLAYER_FRIEND = 100;           // フレンド登録MAX
    /// <summary>
    /// The friend and ignore lists share the same cap of 100.
    /// </summary>
    public const int PLAYER_IGNORE = 100;           // 拒否リストMAX
    public const int PLAYER_PAY_HISTORY = 300;      // 支払い明細MAX
    public const int PLAYER_IDLE = 50;              // 休暇施設の種類

    public const int PLAYER_BLUEPRINT = 20;			        // 戦艦の設計図の種類
    public const int PLAYER_SHIP_PARTS = 100;		        // 戦艦の部品の種類
    public const int PLAYER_LOGBOOK = 20;			    // 航海日誌
    /// <summary>
    /// 180 seconds is three minutes.
    /// </summary>
    public const int PLAYER_AUTO_RECOVER_TIME = 180;		// クルー・食糧自然回復時間(単位：秒)
    /// <summary>
    /// 9999999 is well under int.MaxValue, so a sum of up to 214 such balances still fits in an
    /// int.
    /// </summary>
    public const int PLAYER_MAX_SILVER = 9999999;		// 最大ゴールド
    public const int PLAYER_MAX_MILEAGE = 50000;		// 最大マイレージ
    public const int PLAYER_MIN_FOOD = 10;			    // 最小食料
    /// <summary>
    /// Food lies between 10 and 50. PLAYER_MAX_FOOD_WITH_BONUS further down allows 60, ten above
    /// this cap.
    /// </summary>
    public const int PLAYER_MAX_FOOD = 50;              // 最大食料
    public const int PLAYER_MAX_LOT_POINT = 50000;	    // 最大ゴールドポイント
    public const int PLAYER_MAX_MATERIAL = 50000; 	    // 最大素材数
    public const int PLAYER_MAX_OFFICER = 80;		    // プレイヤー所持できる提督の数
    public const int PLAYER_MAX_QUEST_RECORD = 5;	    // 画面上に同時に表示できるクエスト数
    public const int PLAYER_MAX_ITEM_STAK = 999;	    // アイテム最大保有数
    public const int PLAYER_MAX_SAIL_LENGTH = 1000;	    // 依頼達成に必要な距離
    public const int PLAYER_MAX_TRADEGOODS_KIND = 5;    // 交易品保有最大数
    /// <summary>
    /// Nine characters, the same limit that GUILD_MAX_NAME_LENGTH sets for guild names.
    /// </summary>
    public const int PLAYER_MAX_NAME_LENGTH = 9;    // プレイヤー、、船、艦隊名最大数
    public const int PLAYER_MAX_PRESENT = 200;	    // 贈り物ホルダー最大数
    public const int PLAYER_MAX_CREW_QUALITY = 100;	// クルーの品質最大値
    public const int PLAYER_MAX_SELF_INTRODUCTION = 100;	// 自己紹介最大文字数
    /// <summary>
    /// Level caps across the class rise in steps of five: 75 here, 80 for the C40 variant, then 85,
    /// 90, 95, 100, 105, 110 and 115 in the later PLAYER_MAX_LEVEL_CAP constants.
    /// </summary>
    public const int PLAYER_MAX_LEVEL = 75; 	// プレイヤーの最大レベル
    public const int PLAYER_MAX_LEVEL_C40 = 80; 	// プレイヤーの最大レベル
    public const int PLAYER_MAX_CONTRIBUTION = 65000; 	// プレイヤーの貢献度

    /// <summary>
    /// Shares the value 10000 with PLAYER_MIN_VALID_PLAYER_ID below.
    /// </summary>
    public const int PLAYER_MAX_VALID_POINT_ID = 10000;
    public const int	PLAYER_MAX_VALID_SEAMAP_ID = 74;
    public const int	PLAYER_MAX_SHIP_PARAM = 999;
    /// <summary>
    /// These times are in seconds: one hour is 60 × 60 = 3600.
    /// </summary>
    public const int	PLAYER_PLAY_TOTAL_ONE_HOUR = 60*60;
    /// <summary>
    /// 2 × 3600 = 7200 seconds, two hours.
    /// </summary>
    public const int	PLAYER_PLAY_TOTAL_TWO_HOUR = 2*PLAYER_PLAY_TOTAL_ONE_HOUR;
    /// <summary>
    /// 7200 + 1800 = 9000 seconds, two and a half hours.
    /// </summary>
    public const int	PLAYER_PLAY_TOTAL_TWO_HOUR_HALF = PLAYER_PLAY_TOTAL_TWO_HOUR+30*60;
    /// <summary>
    /// 7200 + 2700 = 9900 seconds, two hours 45 minutes.
    /// </summary>
    public const int	PLAYER_PLAY_TOTAL_TWO_HOUR_3_QUARTER = PLAYER_PLAY_TOTAL_TWO_HOUR+45*60;
    /// <summary>
    /// 7200 + 3300 = 10500 seconds, two hours 55 minutes.
    /// </summary>
    public const int	PLAYER_PLAY_TOTAL_TWO_HOUR_55_MIN = PLAYER_PLAY_TOTAL_TWO_HOUR+55*60;
    /// <summary>
    /// 7200 + 3600 = 10800 seconds, three hours. Each of the steps above is smaller than this
    /// value.
    /// </summary>
    public const int	PLAYER_PLAY_TOTAL_MAX_VALID = PLAYER_PLAY_TOTAL_TWO_HOUR+60*60;
    /// <summary>
    /// 5 × 60 × 60 = 18000 seconds, five hours. It is not built from PLAYER_PLAY_TOTAL_ONE_HOUR, so
    /// changing that constant leaves this one as it is.
    /// </summary>
    public const int	PLAYER_REST_TOTAL_MIN_VALID = 5*60*60;

    public const int PLAYER_MIN_VALID_PLAYER_ID = 10000;

    public const int PLAYER_MAX_NAME_LENGTH_IXDALOR = 6;		// プレイヤー最大文字数for ixdalor, not used.

    public const int PLAYER_CHART_MISSION_FIRST_STEP = 10;
    public const int PLAYER_OFFICER_MAX_UNIT = 5;
    public const int PLAYER_OFFICER_MAX_CHARGE = 18;
    public const int PLAYER_OFFICER_MAX_LIMIT = 18;
    
    public const int PLAYER_MAX_VILLAGE_BUILD    = 16;
    public const int PLAYER_MAX_DRIVE_POINT             = 6;                //　最大
    public const int PLAYER_DRIVE_AUTO_RECOVER_TIME = 1200;     //　回復時間

    public const int PLAYER_JEWEL_MAX_BUY_COUNT= 49999; // 上限（ヘッダからコピー）

    public const int PLAYER_OFFICER_MAX_CHARGE_SC_SP = 20;
    public const int PLAYER_CHART_MISSION_STEP_2 = 20;

    public const int PLAYER_MAX_LEVEL_CAP_2 = 85; // ルヴール乗艦前上限

    // マイショップ
    public const int PLAYER_MAX_EVENT_LOT_POINT = 50000;     // イベントに於ける最大ポイント

    //VIPの最大レベル
    public const int PLAYER_PLAYER_MAX_VIP_LEVEL = 7; //0始まりの7

    // トレード開示の職員Lv・提督レベル・交易レベル
    public const int PLAYER_MAX_QUOTATION_PRICE = 99999;

    public const int PLAYER_OFFICER_STOCK = 20;
    public const int PLAYER_OFFICER_STOCK_MAX_UNIT = 5;
    public const int PLAYER_OFFICER_STOCK_MAX_CHARGE = 12;
    public const int PLAYER_OFFICER_STOCK_MAX_LIMIT = 28;

    /// <summary>
    /// Ship stock starts at 1, against 20 for officers and 5 for presets.
    /// </summary>
    public const int PLAYER_SHIP_STOCK = 1;
    public const int PLAYER_SHIP_STOCK_MAX_UNIT = 1;
    public const int PLAYER_SHIP_STOCK_MAX_CHARGE = 20;
    public const int PLAYER_SHIP_STOCK_MAX_LIMIT = 27;

    public const int PLAYER_PRESET_STOCK = 5;
    public const int PLAYER_PRESET_STOCK_LIMIT = 5;

    public const int PLAYER_MAX_LEVEL_CAP_3 = 100; // 上限開放Lv
    public const int PLAYER_MAX_LEVEL_CAP_3_MAP_POINT_BASE_ID = 1025;

    public const int PLAYER_MAX_DAILY_STAMP_COUNT = 60; // デイリースタンプ獲得マックス

    public const int PLAYER_MAX_LEVEL_CAP_4 = 105; // 上限開放Lv

    public const int PLAYER_CHART_MISSION_STEP_4 = 50;

    public const int PLAYER_MAX_KEY_MAP_BONUS = 3;          // 最大取得可能暗号解析ボーナス数

    // 艦パーツのストックサイズ
    public const int PLAYER_SHIP_PART_STOCK_MAX_UNIT    = 5;
    public const int PLAYER_SHIP_PART_STOCK_MAX_CHARGE  = 20;
    public const int PLAYER_SHIP_PART_STOCK_MAX_LIMIT   = 20;

    // 図面のストックサイズ
    public const int PLAYER_BLUEPRINT_STOCK_MAX_UNIT    = 1;
    /// <summary>
    /// Blueprint stock has the same charge and limit of 20 as the ship part stock, but a unit of 1
    /// instead of 5.
    /// </summary>
    public const int PLAYER_BLUEPRINT_STOCK_MAX_CHARGE  = 20;
    public const int PLAYER_BLUEPRINT_STOCK_MAX_LIMIT   = 20;

    // 食料最大回復量
    public const int PLAYER_MAX_FOOD_WITH_BONUS = 60;

    // プレイヤー、艦船のチャージ数など
    public const int PLAYER_BLOCK_NUM   = 100;                                                  

    public const int PLAYER_CHART_MISSION_STEP_2_1 = 30;
    /// <summary>
    /// The chart mission steps rise in tens (10, 20, 30, 40, 50, 60). They sit beside level caps
    /// that rise in fives from 85 to 115.
    /// </summary>
    public const int	PLAYER_MAX_LEVEL_CAP_2_1 = 90;
    public const int PLAYER_CHART_MISSION_STEP_2_2 = 40;
    public const int  PLAYER_MAX_LEVEL_CAP_2_2 = 95;

    public const int PLAYER_CHART_MISSION_STEP_5 = 60;
    public const int PLAYER_MAX_LEVEL_CAP_5 = 110;

    /// <summary>
    /// This is a quest ID, not a level; the cap beside it is 115.
    /// </summary>
    public const int PLAYER_MAX_LEVEL_CAP_6_QUEST_ID = 2167; // ベイ乗艦クエスト
    public const int PLAYER_MAX_LEVEL_CAP_6 = 115;

    // 戦闘
    public const int BATTLE_SHIP_TOTAL                = 10;
    public const int BATTLE_FORMATION_EFFECT          = 2;
    /// <summary>
    /// The NPC side (5) plus the ally side (5) equals BATTLE_SHIP_TOTAL (10).
    /// </summary>
    public const int BATTLE_SHIP_TOTAL_NPC            = 5;//AttackTriggerから開示
    public const int BATTLE_SHIP_TOTAL_ALLY           = 5;//AttackTriggerから開示
    public const int BATTLE_MAX_MAP_POP               = 10;//FleetMaster + MapPop で構成される戦闘相手の最大値
        
    public const int BATTLE_BALANCE_VAL = 80;       // 戦闘の強さ比較用

    public const int BATTLE_EVENT_DRIVE_PT_BONUS_1 = 100;
    public const int BATTLE_EVENT_DRIVE_PT_BONUS_2 = 120;
    public const int BATTLE_EVENT_DRIVE_PT_BONUS_3 = 150;

    public const int BATTLE_SHIP_TOTAL_MATCH = 4;
    public const int BATTLE_MANUAL_BTL_BONUS = 130;     // 手動での戦闘を開始した際に付与される強さ係数
    public const int BATTLE_MANUAL_BTL_BONUS_PART = 150;    // 手動での連続戦闘で得る強さ係数ボーナス
    public const int BATTLE_CAMPAIGN_BTL_BONUS = 120;       // 定期船団で得られるボーナス
    public const int BATTLE_CAMPAIGN_BTL_BONUS_PART = 200;  // 定期船団が無敵になったときに得られるボーナス
    public const int BATTLE_CAMPAIGN_ENEMY_WEAK = 75;       // 定期船団探索の際の敵の弱さ係数

    /// <summary>
    /// Match battle points cap at 6, the same as BATTLE_PVP_BATTLE_POINT_MAX, and both use a
    /// recovery value of 1800.
    /// </summary>
    public const int BATTLE_MATCH_BATTLE_POINT_MAX            = 6;			//戦闘ポイント最大値
    public const int BATTLE_MATCH_BATTLE_POINT_RECOVER        = 1800;		//戦闘ポイント回復時間
    /// <summary>
    /// The match rating cap is 10000, one above BATTLE_PVP_MAX_RATING (9999).
    /// </summary>
    public const int BATTLE_MATCH_MAX_RATING                  = 10000;//レーティング最大値
    public const int BATTLE_MATCH_SCORE_MAX_REWARD            = 10000;	//勲章、戦績報酬　獲得点数最大値(報酬付与ループ回数)

    public const int BATTLE_MATCH_SCORE_LOOP                  = 1000;     //勲章獲得勝率策定ループ回数
    public const int BATTLE_MATCH_MAX_HISTORY                 = 3;			//対戦記録 最大個数
    public const int BATTLE_MATCH_FERVER_TIME                 = 600;		//熱烈歓迎時間
    public const int BATTLE_MATCH_FERVER_COOLTIME             = 3600;		//熱烈クールタイム
    public const int BATTLE_MATCH_SCORE_REWARD_TERM           = 6;			//戦績報酬で開示する最大ターム数

    /// <summary>
    /// The forecast bounds share a floor of 33. The ceiling is 90 normally and 100 with the skill
    /// value.
    /// </summary>
    public const int BATTLE_FORECAST_SKILL_MAX        = 100;       //スキルフォーキャストMAX
    public const int BATTLE_FORECAST_NORMAL_MAX       = 90;        //フォーキャストMAX
    public const int BATTLE_FORECAST_MIN              = 33;        //フォーキャストMIN

    public const int BATTLE_MATCH_ALGO_INDEX                  = 3;			//対人戦Webサーバーのアルゴリズムインデックス
    
    public const int BATTLE_PVP_MAX_RATING                    = 9999;	    // PVP 最大レート
    public const int BATTLE_PVP_MAX_FREE_TARGET_CHANGE        = 3;			// PVP フリー対戦PT最大値
    public const int BATTLE_PVP_BATTLE_POINT_MAX              = 6;			// PVP 対戦PT最大値
    /// <summary>
    /// 1800 seconds is 30 minutes. Six such intervals, one for each point of
    /// BATTLE_PVP_BATTLE_POINT_MAX, add up to 10800 seconds, three hours.
    /// </summary>
    public const int BATTLE_PVP_BATTLE_POINT_RECOVER          = 1800;		// PVP 対戦PT回復時間(単位：秒)
    public const int BATTLE_PVP_MAX_HISTORY                   = 10;			// PVP 歴戦の記録最大数
    public const int BATTLE_PVP_MAX_TARGET_HISTORY            = 10;			// PVP 委託の記録最大数

    /// <summary>
    /// This is in minutes, unlike the recovery times above, which are in seconds.
    /// </summary>
    public const int BATTLE_RAID_BOSS_APPEAR_TIME       = 30;		// レイドボス出現するまでの時間(分)
    public const int BATTLE_RAID_BOSS_HELP_MAX          = 30;		// レイドボスに手伝いに行ける最大数
    public const int BATTLE_RAID_BOSS_ACTIVE_PLAYER     = 1;		// アクティベートするプレイヤー数
    public const int BATTLE_RAID_BOSS_ACTIVE_OTHER      = 3;		// エリア活性他人数
    /// <summary>
    /// 99999999 is under int.MaxValue, but 22 values of this size add up to 2199999978, which is
    /// larger than int.MaxValue. 21 of them, at 2099999979, still fit.
    /// </summary>
    public const int BATTLE_RAID_BOSS_HP_MAX            = 99999999;	// HP初期値
    /// <summary>
    /// Three times the per-battle cost in DATA_USE_VITAL (5).
    /// </summary>
    public const int BATTLE_RAID_BOSS_USE_VITAL         = 15;		// レイドボス挑戦活力消耗
    public const int BATTLE_RAID_BOSS_LOG_MAX           = 10;		// ログ最大数

    // チュートリアルクエストデータ
    //--------------------------------------------------
    public const int TUT_QUEST_OPENING = 1;
    /// <summary>
    /// Tutorial values are quest IDs, not positions. Their declaration order does not follow the
    /// numbers: 25 sits between 11 and 12, and 30001 falls among two-digit IDs, so a numeric range
    /// does not list the tutorial steps.
    /// </summary>
    public const int TUT_QUEST_OPENING2 = 2;
    public const int TUT_QUEST_NAME_INPUT = 3;
    public const int TUT_QUEST_SCOUT = 4;
    public const int TUT_QUEST_DEPT = 5;
    public const int TUT_QUEST_FLEET = 6;
    public const int TUT_QUEST_UPDATE = 7;                //設計図
    public const int TUT_QUEST_DEPT_RETURN = 8;
    public const int TUT_QUEST_VOYAGE = 9;
    public const int TUT_QUEST_DO_MARKET = 10;
    public const int TUT_QUEST_BUY_MARKET = 11;
    public const int TUT_QUEST_RETURN_HOME = 25;    // IXDALOR
    public const int TUT_QUEST_SELL_MARKET = 12;
    public const int TUT_QUEST_PUSH_REQUEST = 13;
    public const int TUT_QUEST_SELECT_QUEST = 14;
    public const int TUT_QUEST_SHIP_RENTAL = 27;        // IXDALOR
    public const int TUT_QUEST_BTL_READY = 15;
    public const int TUT_QUEST_BTL_PIRATES = 30001;
    public const int TUT_QUEST_SHIP_REPAIR = 75;   // 艤装
    public const int TUT_QUEST_BTL_AFTER = 16;
    public const int TUT_QUEST_HISTORY = 106;
    public const int TUT_QUEST_VOYAGE2 = 17;
    public const int TUT_QUEST_VOYAGE3 = 23;
    public const int TUT_QUEST_CHARA_BRING = 26;
    public const int TUT_QUEST_AREA_COMPLETE = 18;
    public const int TUT_QUEST_CHART_CHANGE = 19;
    public const int TUT_QUEST_CHART_CONFIRM = 20;
    public const int TUT_QUEST_CHART_CHANGE2 = 21;
    public const int TUT_QUEST_HOME_RETURN = 22;
    /// <summary>
    /// The final step's ID, 50018, is not the largest value in this group, since TUT_QUEST_DIG
    /// below is 70005.
    /// </summary>
    public const int TUT_QUEST_TUT_FINAL = 50018;
    // TUT_QUEST_BTL_PIRATES_30001の後続
    public const int TUT_QUEST_SHIP_BUILD = 76; //船の建造
    /// <summary>
    /// This 64 equals TUT_CHART_REWARD_FAKE_ENGLAND, so the two cannot both be case labels in one
    /// switch.
    /// </summary>
    public const int TUT_QUEST_PALACE_REPORT = 64; //事前通達
    public const int TUT_QUEST_CHART_CHANGE3 = 77; //各国領土
    public const int TUT_QUEST_CHARA_AWAKE = 105; // 覚醒によるキャラクター変更
    public const int TUT_QUEST_DIG = 70005; // 宝発掘
    public const int TUT_QUEST_PLYMOUTH = 156;
    
    public const int TUT_CHART_REWARD_EUROPE               = 72;//ヨーロッパ海図到達報酬
    public const int TUT_CHART_REWARD_FAKE_ENGLAND         = 64;//イングランド海図ダミー
    public const int TUT_CHART_REWARD_ENGLAND              = 67;//イングランド海図獲得報酬
    public const int TUT_CHART_REWARD_OTHER_ENGLAND        = 155;//イングランド海図獲得報酬
    // ビスマルクチャートMission
    public const int TUT_QUEST_INVEST_TO_30					= 340;	// 投資Lv30到達
    public const int TUT_QUEST_CHART_CHANGE4				= 348;	// NOAH先行
    public const int TUT_QUEST_CHART_CHANGE5                = 470;  // デイビスにクロス
    public const int TUT_QUEST_CHART_BUILD_HOMEBASE         = 1139; // 本拠地建造チャートチェンジ。

    // 第２カテゴリIIIチュートリアル
    public const int TUT_KEYMAP_OPEN					    = 1354;	// 暗号画面開示
    public const int TUT_KEYMAP_HELP_OPEN					= 1357;	// 暗号ヘルプ開示
    public const int TUT_KEYMAP_SURVEY_HELP_OPEN            = 1359;	// 暗号調査ヘルプ開示
    public const int TUT_KEYMAP_BONUS_OPEN                  = 1362;	// 暗号ボーナス開示
    /// <summary>
    /// Two IDs in this group, 30472 and 20367, lie far outside the 1354 to 1362 run of the others.
    /// </summary>
    public const int TUT_KEYMAP_GET_OPEN                    = 30472;	// 暗号取得ボタン開示
    public const int TUT_KEYMAP_UR_SCOUT_OPEN               = 20367;	// ＵＲスカウトボタン開示
    public const int TUT_QUEST_BTL_TARGET_ID_OVERSEA        = 1813;

    // ギルド
    public const int GUILD_MAX_NAME_LENGTH				= 9;		// ギルド名最大文字数
    public const int GUILD_MAX_NAME_LENGTH_IXDALOR		= 6;		// ギルド名最大文字数for ixdalor, not used.
    public const int GUILD_MAX_PROFILE_LENGTH			= 132;		// ギルドプロフィール最大文字数
    public const int GUILD_MAX_BBSTEXT_LENGTH			= 150;		// ギルドメッセージ最大文字数
    public const int GUILD_MAX_BBSTEXT_RECORD			= 50;		// ギルドメッセージ最大保存数
    public const int GUILD_MAX_DONATION_HISTORY         = 20;

    /// <summary>
    /// Together with GUILD_MIN_LEVEL, guild levels run from 1 to 60, sixty levels in all.
    /// </summary>
    public const int GUILD_MAX_LEVEL                    = 60;       // ギルドレベル最高、無条件で
    public const int GUILD_MIN_LEVEL                    = 1;        // 初期設置  

    public const int GUILD_CREATE_LAPIS_NUM           = 20;      // ギルド作成に必要な覇権勝利の証の数

    public const int GUILD_MAX_OFFER_NUM              = 100;     // 覇権申請の最大数
    public const int GUILD_MAX_REQUEST_NUM            = 100;     // 覇権の申請最大数
    public const int GUILD_MAX_SUBLEADER_NUM          = 2;     // サブリーダー最大数

    // チャット
    public const int CHATSYSTEM_ENOUGH_LV_WORLD			= 0;
    /// <summary>
    /// All three chat channels use the same pair of values: a level threshold of 0 and 50 stored
    /// records.
    /// </summary>
    public const int CHATSYSTEM_MAX_RECORD_WORLD		= 50;
    public const int CHATSYSTEM_ENOUGH_LV_GUILD			= 0;
    public const int CHATSYSTEM_MAX_RECORD_GUILD		= 50;
    public const int CHATSYSTEM_ENOUGH_LV_PRIVATE		= 0;
    public const int CHATSYSTEM_MAX_RECORD_PRIVATE		= 50;

    /// <summary>
    /// Both kinds of facility top out at level 10.
    /// </summary>
    public const int HOMEBASE_MAX_LEVEL = 10; // 資源生成施設レベルマックス
    public const int HOMEBASE_MAX_FACILITY_LEVEL = 10; // 作成施設レベルマックス
    public const int HOMEBASE_MAX_BASE_FACILITY_COUNT = 3; // 設置可能要素数
    public const int HOMEBASE_MAX_FACILITY_EFFECT_NUM = 6; // 上昇要素数

    // 競争強逆値
    public const int COMPETITION_MAX_BONUS_NUM = 250;
    public const int COMPETITION_MAX_FORCE_NUM = 5;

    // 暗号解析器
    public const int KEYMAP_MAX_UR_KEYMAN_SETTING       = 3;    // 暗号解析器のUR提督データ格納数

    // チャージスカウト
    public const int CHARGE_SCOUT_MAX_GAUGE_VALUE       = 1000; //記録できるGUAGE値の最大

    // 宝箱探索
    public const int SEA_SEARCH_MIN_TREASURE_MAP        =  3;   //ポイント毎の実装可能数
    /// <summary>
    /// Treasure map counts per point range from 3 to 5, and map grades go from a default of 3 up to
    /// 7.
    /// </summary>
    public const int SEA_SEARCH_MAX_TREASURE_MAP        =  5;   //ポイント毎の実装可能数
    public const int SEA_SEARCH_MIN_NEED_SEA_MAP        =  7;   //解放に必要な紋章のコストの最低値
    public const int SEA_SEARCH_MAX_TREASURE_TABLE_NUM  =  5;   //各テーブル（無チャージ、チャージ中）への最大設定可能数
    public const int SEA_SEARCH_DEFAULT_MAP_HIGHEST_GRADE= 3;
    public const int SEA_SEARCH_MAX_MAP_HIGHEST_GRADE   = 7;

    /// <summary>
    /// 99999 is the same ceiling as PLAYER_MAX_QUOTATION_PRICE.
    /// </summary>
    public const int SEA_SEARCH_MAX_SALVAGE_PT          = 99999; //サルベージポイントの最大値
    public const int SEA_SEARCH_MAX_DAILY_KEYPICK_GET_CNT = 3;   //1日のピック報酬を付与する回数
}

using UnityEngine;


/**
 * CLASS:パケットのJSON変換クラス
 */
public class S_RECV_DEPT_EMERGENCY_DATA : JSONPack
{

	 /**
	 * @var プレイヤー:名前
	 */
	public string PLAYER_NAME;

	 /**
	 * @var プレイヤー:自己紹介コメント 
	 */
	public string PLAYER_SELF_INTRODUCTION;

	 /**
	 * @var プレイヤー:水  
	 */
	public ushort PLAYER_WATER_NOW;

	 /**
	 * @var プレイヤー:水MAX 
	 */
	public ushort PLAYER_WATER_MAX;

	 /**
	 * @var プレイヤー:食料 
	 */
	public byte PLAYER_FOOD_NOW;

	 /**
	 * @var プレイヤー:食料MAX 
	 */
	public byte PLAYER_FOOD_MAX;

	 /**
	 * @var プレイヤー:銀貨 
	 */
	public int PLAYER_SILVER;

	 /**
	 * @var プレイヤー:累計走行距離 
	 */
	public ushort PLAYER_MILEAGE;

	 /**
	 * @var プレイヤー:回復水量達成値 
	 */
	public int PLAYER_WATER_TO_RECOVER;

	 /**
	 * @var プレイヤー:くじ引きポイント 
	 */
	public int PLAYER_LOTTERY_POINT;

	 /**
	 * @var プレイヤー:カード枚数 配置している乗員カードの枚数
	 */
	public int PLAYER_CARD_MAX_NUM;

	 /**
	 * @var プレイヤー:カード最大枚数 拡張したカードの保持可能枚数
	 */
	public int PLAYER_CARD_MAX;

	 /**
	 * @var プレイヤー:レベル 
	 */
	public byte PLAYER_LEVEL;

	 /**
	 * @var プレイヤー:最大レベル  
	 */
	public byte PLAYER_MAX_LEVEL;

	 /**
	 * @var プレイヤー:経験値 
	 */
	public int PLAYER_EXP;

	 /**
	 * @var プレイヤー:経験値 +加算分 
	 */
	public int PLAYER_EXP_ADD;

	 /**
	 * @var プレイヤー:未入手の設計図ID  配列
	 */
	public ushort[] PLAYER_BLUE_PRINT;

	 /**
	 * @var プレイヤー:船体パーツ素材  
	 */
	public int PLAYER_MATERIAL_SHIP;

	 /**
	 * @var プレイヤー:船体パーツ素材最大値 
	 */
	public int PLAYER_MATERIAL_SHIP_MAX;

	 /**
	 * @var プレイヤー:修理素材  
	 */
	public byte PLAYER_MATERIAL_REPAIR;

	 /**
	 * @var プレイヤー:ダイヤの原石  
	 */
	public ushort PLAYER_DIG_POINT;

	 /**
	 * @var プレイヤー:ゲームで実行できるかのフラグ  
	 */
	public byte PLAYER_EXEC_FLAG;

	 /**
	 * @var プレイヤー:無料くじ引きの残り時間通知  
	 */
	public byte PLAYER_NOTICE_FREE_LOT;

	 /**
	 * @var プレイヤー:フレンド申請通知数  
	 */
	public ushort PLAYER_NOTICE_FRIEND_NUM;

	 /**
	 * @var プレイヤー:プレゼント所持数  
	 */
	public ushort PLAYER_NOTICE_PRESENT_NUM;

	 /**
	 * @var プレイヤー:傭兵の帰還フラグ  
	 */
	public byte PLAYER_NOTICE_RENTAL_RETURN;

	 /**
	 * @var プレイヤー:デイリークエスト  
	 */
	public byte PLAYER_NOTICE_DAILY_QUEST;

	 /**
	 * @var プレイヤー:まとめて受け取る報酬がある場合はその件数  
	 */
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;

	 /**
	 * @var プレイヤー:お宝サルベージショップ個数リセット通知  
	 */
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;

	 /**
	 * @var プレイヤー:フィーバー中のダンジョンID  
	 */
	public int PLAYER_FEVER_RUIN_ID;

	 /**
	 * @var プレイヤー:フィーバー終了日時(yyyyMMdd24mmss制)  
	 */
	public string PLAYER_FEVER_END_DATE;

	 /**
	 * @var プレイヤー:累計ログイン日数  
	 */
	public int PLAYER_TOTAL_LOGIN_DAY;

	 /**
	 * @var プレイヤー:配置お気に入り保持数  
	 */
	public byte PLAYER_CARD_STOCK_MAX_NUM;

	 /**
	 * @var プレイヤー:建造お気に入り保持数  
	 */
	public byte PLAYER_SHIP_STOCK_MAX_NUM;

	 /**
	 * @var プレイヤー:大工の位置  
	 */
	public int PLAYER_CARPENTER_POSITION;

	 /**
	 * @var プレイヤー:チュートリアルフラグ  
	 */
	public byte PLAYER_TUTORIAL_FLAG;

	 /**
	 * @var プレイヤー:システムレベル開放上限  
	 */
	public byte PLAYER_SYSTEM_LEVEL_CAP;

	 /**
	 * @var プレイヤー:ランクPVPの勝敗ログ通知  
	 */
	public byte PLAYER_LADDER_PVP_HINT;

	 /**
	 * @var プレイヤー:VIPレベル  
	 */
	public int PLAYER_VIP_LEVEL;

	 /**
	 * @var プレイヤー:VIP機能専用フラグ  
	 */
	public byte PLAYER_VIP_FREE_FLAG;

	 /**
	 * @var プレイヤー:本日のVIP特典 回復達成数  
	 */
	public int PLAYER_FREE_VITAL_NUM;

	 /**
	 * @var プレイヤー:本日のVIP特典 ガチャ回数  
	 */
	public int PLAYER_FREE_GACHA_NUM;

	 /**
	 * @var プレイヤー:本日のVIP特典 お宝発見回数  
	 */
	public int PLAYER_FREE_DIG_NUM;

	 /**
	 * @var プレイヤー:本日のVIP特典 ランクPVP挑戦回数  
	 */
	public int PLAYER_FREE_PVP_NUM;

	 /**
	 * @var プレイヤー:エンブレムの個数  
	 */
	public int PLAYER_FIRST_CHARGE_FLAG;

	 /**
	 * @var プレイヤー:未入手設計図のシンボルID  
	 */
	public ulong[] PLAYER_BLUE_PRINT_UID;

	 /**
	 * @var プレイヤー:未入手設計図の設計図ロックフラグ  
	 */
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;

	 /**
	 * @var プレイヤー:キーマップコマンドステップ数  
	 */
	public byte PLAYER_KEYMAP_COMMAND_STEP;

	 /**
	 * @var プレイヤー:チャレンジ勝利フラグ  
	 */
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;

	 /**
	 * @var プレイヤー:部品お気に入り保持数  
	 */
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;

#region OPT_AP_CUT 1027 修正
	 /**
	 * @var プレイヤー:設計図お気に入り保持数  
	 */
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
#endregion

	 /**
	 * @var プレイヤー:無料ジュエル数  
	 */
	public ushort PLAYER_JEWEL_FREE;

	 /**
	 * @var プレイヤー:有料ジュエル数  
	 */
	public ushort PLAYER_JEWEL_PURCHASED;

	 /**
	 * @var プレイヤー:ダイアログ表示判別ビットフラグ  
	 */
	public byte PLAYER_SHOW_DLG;


	 /**
	 * @var 艦隊:地点ID  @attention ru_v1m0 では使用されない
	 */
	public int FLEET_POINT_ID;

	 /**
	 * @var 艦隊:海図 ID 
	 */
	public byte FLEET_SEAMAP_ID;

	 /**
	 * @var 艦隊:停泊X 
	 */
	public ushort FLEET_STAY_X;

	 /**
	 * @var 艦隊:停泊Y 
	 */
	public ushort FLEET_STAY_Y;

	 /**
	 * @var 艦隊:陣形  
	 */
	public byte FLEET_FORMATION;

	 /**
	 * @var 艦隊:出撃  
	 */
	public byte FLEET_ACTIVE;

	 /**
	 * @var 艦隊:船部隊UID  
	 */
	public ulong[] FLEET_SHIP_UID;

	 /**
	 * @var 艦隊:船員プレイヤーUID AP 
	 */
	public ulong[] FLEET_CAP_UID_AP;

	 /**
	 * @var 艦隊:船員プレイヤーUID CP 
	 */
	public ulong[] FLEET_CAP_UID_CP;

	 /**
	 * @var 艦隊:船員プレイヤーUID BP 
	 */
	public ulong[] FLEET_CAP_UID_BP;

	 /**
	 * @var 艦隊:モラル 
	 */
	public byte FLEET_MORAL;

	 /**
	 * @var 艦隊:前回地点ID  
	 */
	public int FLEET_LAST_PONT_ID;

	 /**
	 * @var 艦隊:敵対国スニークONOFF 
	 */
	public byte FLEET_SNEAK_FLAG;

	 /**
	 * @var 艦隊:乗艦中オフィサーID  配列 
	 */
	public int[] FLEET_OFFICER_COLLECTION_ID;


	 /**
	 * @var 地点城詳細情報:都市Lv  @attention ru_v1m0 では使用されない
	 */
	public byte POINT_BASE_CITY_LV;

	 /**
	 * @var 地点城詳細情報:投資額 
	 */
	public ushort POINT_BASE_INVESTMENT;

	 /**
	 * @var 地点城詳細情報:同盟寄港可否  
	 */
	public byte POINT_BASE_ALLIANCE_PORT;

	 /**
	 * @var 地点城詳細情報:親密度  配列
	 */
	public byte[] POINT_BASE_INTIMACY;

	 /**
	 * @var 地点城詳細情報:投資額の単位 
	 */
	public ushort POINT_BASE_INVEST_UNIT;

	 /**
	 * @var 地点港詳細情報:N/F交易陸地ID  配列
	 */
	public ushort[] PORTINFO_TRADE_ID;

	 /**
	 * @var 地点港詳細情報:同盟国ID  
	 */
	public byte PORTINFO_ALLY_NATION_ID;

	 /**
	 * @var 地点港詳細情報:敵対国ID  
	 */
	public byte PORTINFO_ENEMY_NATION_ID;

	 /**
	 * @var 地点港詳細情報:海の危険度  
	 */
	public byte PORTINFO_SEA_DANGER;

	 /**
	 * @var 地点港詳細情報:補正プレミアム  陸地ID
	 */
	public ushort PORTINFO_FASHION_ID;

	 /**
	 * @var 地点港詳細情報:初入港フラグ 
	 */
	public byte PORTINFO_FIRST_ENTER;

	 /**
	 * @var 地点港詳細情報:入港許可状態 
	 */
	public byte PORTINFO_PERMIT_ENTER;

	 /**
	 * @var 地点港詳細情報:上陸に必要な称号値 
	 */
	public byte PORTINFO_NEED_PEERAGE;

	 /**
	 * @var 地点港詳細情報:ワープ可能かどうか 
	 */
	public byte PORTINFO_ENABLE_WARP;
	 /**
	 * @var 陸情報:イベントIDリスト  配列
	 */
	public ushort[] EVENT_LIST_ID;

	 /**
	 * @var 陸情報:イベント名リスト   
	 */
	public string[] EVENT_LIST_NAME;

	 /**
	 * @var 陸情報:開催予告文リスト   
	 */
	public string[] EVENT_LIST_NOTICE;

	 /**
	 * @var 陸情報:開始日付リスト   
	 */
	public string[] EVENT_LIST_BEGIN;

	 /**
	 * @var 陸情報:終了日付リスト   
	 */
	public string[] EVENT_LIST_END;

	 /**
	 * @var 陸情報:奥義点灯日時リスト   
	 */
	public string[] EVENT_LIST_FINAL;

	 /**
	 * @var 陸情報:イベント種別リスト 個人(0)ギルド(1)休暇鯖クリア競争(2)多陣営(3)  
	 */
	public byte[] EVENT_LIST_TYPE;

	 /**
	 * @var 陸情報:イベントバナー差し替えフラグ  
	 */
	public byte[] EVENT_LIST_IMAGE;

	 /**
	 * @var 陸情報:報酬遅延フラグ  
	 */
	public byte[] EVENT_LIST_REWARD_OPEN;

	 /**
	 * @var 陸情報:クールダウン期間開始日時リスト   
	 */
	public string[] EVENT_LIST_COOLDOWN_BEGIN;

	 /**
	 * @var 陸情報:クールダウン期間終了日時リスト   
	 */
	public string[] EVENT_LIST_COOLDOWN_END;

	 /**
	 * @var 陸情報:ギルド報酬遅延フラグ  個人報酬の遅延フラグはREWARD_DELAY_FLAG 
	 */
	public byte[] EVENT_LIST_GUILD_REWARD_OPEN;

	 /**
	 * @var 陸情報:次回開催日付リスト   
	 */
	public string[] EVENT_LIST_NEXT_ROUND;

	 /**
	 * @var 陸情報:当回終了日付リスト   
	 */
	public string[] EVENT_LIST_END_TIME_CURRENT_ROUND;

	 /**
	 * @var 陸情報:イベント挑戦制限リスト  配列
	 */
	public byte[] EVENT_LIST_RESTRICTION;


	 /**
	 * @var 特殊探索:運命の分かれ道開催中のID 複数は存在し得ない 
	 */
	public byte EXCURSION_SPECIAL_ID;

	 /**
	 * @var 特殊探索:運命の分かれ道の開始日時   
	 */
	public string EXCURSION_SPECIAL_BEGIN;

	 /**
	 * @var 特殊探索:運命の分かれ道の終了日時   
	 */
	public string EXCURSION_SPECIAL_END;

	 /**
	 * @var 特殊探索:運命の分かれ道の画像ファイルのURL   
	 */
	public string EXCURSION_SPECIAL_IMAGE_URL;

	 /**
	 * @var サルベージ:獲得サルベージポイント  @attention PDD で実装しなかった 
	 */
	public int SALVAGE_PT;


	 /**
	 * @var お宝の地図:回収前の地図の数  @attention PDD で実装しなかった 
	 */
	public ushort LOST_TREASURE_MAP;

	 /**
	 * @var お宝の地図:お宝の地図ID  配列
	 */
	public ushort[] TREASURE_MAP_ID;

	 /**
	 * @var お宝の地図:海底遺跡ID  配列
	 */
	public ushort[] TREASURE_MAP_CHART_ID;

	 /**
	 * @var お宝の地図:お宝の地図の等級  配列
	 */
	public byte[] TREASURE_MAP_GRADE;

	 /**
	 * @var お宝の地図:お宝の種別  配列
	 */
	public byte[] TREASURE_MAP_TREASURE_KIND;

	 /**
	 * @var お宝の地図:お宝ID1  配列
	 */
	public ushort[] TREASURE_MAP_TREASURE_ID1;

	 /**
	 * @var お宝の地図:お宝ID2  配列
	 */
	public ushort[] TREASURE_MAP_TREASURE_ID2;

	 /**
	 * @var お宝の地図:お宝ID3  配列
	 */
	public ushort[] TREASURE_MAP_TREASURE_ID3;

	 /**
	 * @var お宝の地図:お宝ID4  配列
	 */
	public ushort[] TREASURE_MAP_TREASURE_ID4;

	 /**
	 * @var お宝の地図:お宝ID5  配列
	 */
	public ushort[] TREASURE_MAP_TREASURE_ID5;

	 /**
	 * @var お宝の地図:フェイクかどうか 0:本物 1:フェイク 配列
	 */
	public byte[] TREASURE_MAP_FAKE_FLAG;

	 /**
	 * @var お宝の地図:お宝の地図のステータス 0:新品(未触) 1:開封済み 2:発掘済み 3:プレゼント待ち 配列
	 */
	public byte[] TREASURE_MAP_STATUS;

	 /**
	 * @var お宝の地図:お宝の地図の発見日時 配列
	 */
	public string[] TREASURE_MAP_FIND_DATE;

	 /**
	 * @var お宝の地図:現在いる地点のID  配列
	 */
	public ushort[] TREASURE_MAP_POINT_ID;

	 /**
	 * @var お宝の地図:サルベージの進行度  @attention 現状で不使用 
	 */
	public byte[] TREASURE_MAP_SALVAGE_PROGRESS;

	 /**
	 * @var お宝の地図:お宝の地図を入手した理由のID  配列
	 */
	public byte[] TREASURE_MAP_OBTAIN_REASON_ID;

	 /**
	 * @var お宝の地図:最新のお宝の地図かどうか 1:最新 0:それ以外 配列
	 */
	public byte[] TREASURE_MAP_LATEST_FLAG;

	 /**
	 * @var お宝の地図:クエストID @attention 現状で不使用 配列
	 */
	public int[] TREASURE_MAP_QUEST_ID;


	 /**
	 * @var サルベージ船:サルベージポイント 
	 */
	public int SEA_SEARCH_SALVAGE_POINT;

	 /**
	 * @var サルベージ船:曳航中の遺物の状態-0:機能アンロック未 1:機能アンロック済み 2:曳航状態で帰港済み 3:曳航中 
	 */
	public ushort SEA_SEARCH_TOWING_STATUS;

	 /**
	 * @var サルベージ船:フィッシング中の魚ID 
	 */
	public ushort SEA_SEARCH_FISHING_TARGET_ID;

	 /**
	 * @var サルベージ船:フィッシング状態 0:未遭遇 1:遭遇済み 2:遭遇時の沿岸 
	 */
	public byte SEA_SEARCH_FISHING_PROGRESS;

	 /**
	 * @var サルベージ船:フィッシング来点日時 yyyyMMddHHmmss 
	 */
	public string SEA_SEARCH_FISHING_START_DATE;

	 /**
	 * @var サルベージ船:解除方法 
	 */
	public ushort SEA_SEARCH_UNLOCK_CNT;

	 /**
	 * @var サルベージ船:取得数 
	 */
	public byte SEA_SEARCH_DAILY_FISHING_TREASURE_CNT;

	 /**
	 * @var サルベージ船:最終取得日 
	 */
	public string SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE;

	 /**
	 * @var サルベージ船:LENGTH比 
	 */
	public byte SEA_SEARCH_LENGTH_RATIO;

	 /**
	 * @var サルベージ船:WEIGHT比 
	 */
	public byte SEA_SEARCH_WEIGHT_RATIO;

	 /**
	 * @var サルベージ船:特色 
	 */
	public byte SEA_SEARCH_FISH_CHARACTER;

	/**
	* @brief  プレイヤーデータUGへの変換
	*
	* @return  プレイヤーデータUG
	*
	* このJsonパケットのプレイヤーデータに値を戻すメソッド
	*
	*/
	public S_UT_PLAYER GET_PLAYER()
	{
		// Builds a new player record by copying each PLAYER_ field one to one under its name
		// without the prefix. No value is checked, clamped or converted. Array fields such as
		// BLUE_PRINT, BLUE_PRINT_UID and BLUE_PRINT_LOCKFLAG are handed over exactly as they were
		// received. BLUE_PRINT_UID and BLUE_PRINT_LOCKFLAG are read per index alongside the
		// unobtained blueprint list. FEVER_END_DATE stays a string and is not parsed here. Each
		// call returns a separate object.
		return new S_UT_PLAYER{
			NAME = PLAYER_NAME, SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION, WATER_NOW = PLAYER_WATER_NOW, WATER_MAX = PLAYER_WATER_MAX, FOOD_NOW = PLAYER_FOOD_NOW, FOOD_MAX = PLAYER_FOOD_MAX	// 名前、自己紹介、水、水MAX、食料、食料MAX
			, SILVER = PLAYER_SILVER, MILEAGE = PLAYER_MILEAGE, WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER, LOTTERY_POINT = PLAYER_LOTTERY_POINT, CARD_MAX_NUM = PLAYER_CARD_MAX_NUM, CARD_MAX = PLAYER_CARD_MAX	// 銀貨、累計走行距離、回復水量達成値、くじ引きポイント、配置している乗員カードの保持数、拡張したカードの保持可能枚数
			, LEVEL = PLAYER_LEVEL, MAX_LEVEL = PLAYER_MAX_LEVEL, EXP = PLAYER_EXP, EXP_ADD = PLAYER_EXP_ADD, BLUE_PRINT = PLAYER_BLUE_PRINT	// レベル、最大レベル、経験値、経験値 +加算分、未入手の設計図IDs
			, MATERIAL_SHIP = PLAYER_MATERIAL_SHIP, MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX, MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR, DIG_POINT = PLAYER_DIG_POINT, EXEC_FLAG = PLAYER_EXEC_FLAG	// 船体パーツ素材、船体パーツ素材最大値、修理素材、ダイヤの原石、ゲームで実行できるかのフラグ
			, NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT, NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM, NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM, NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN, NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST	// 無料くじ引きの残り時間通知、フレンド申請通知数、プレゼント所持数、傭兵の帰還フラグ、デイリークエスト
			, NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM, NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET, FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID, FEVER_END_DATE = PLAYER_FEVER_END_DATE, TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY	// まとめて受け取る報酬がある場合はその件数、お宝サルベージショップ個数リセット通知、フィーバー中のダンジョンID、フィーバー終了日時（yyyyMMdd24mmss制）,累計ログイン日数
			, CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM, SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM, CARPENTER_POSITION = PLAYER_CARPENTER_POSITION, TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG, SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP	// 配置お気に入り保持数、建造お気に入り保持数、大工の位置、チュートリアルフラグ、システムレベル開放上限
			, LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT, VIP_LEVEL = PLAYER_VIP_LEVEL, VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG, FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM, FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM	// ランクPVPの勝敗ログ通知、VIPレベル、VIP機能専用フラグ、本日のVIP特典 回復達成数、本日のVIP特典 ガチャ回数
			, FREE_DIG_NUM = PLAYER_FREE_DIG_NUM, FREE_PVP_NUM = PLAYER_FREE_PVP_NUM, FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG, BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID, BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG	// 本日のVIP特典 お宝発見回数、本日のVIP特典 ランクPVP挑戦回数、エンブレムの個数、未入手設計図のシンボルIDs、未入手設計図の設計図ロックフラグ
			, KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP, BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG, SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM, BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM, JEWEL_FREE = PLAYER_JEWEL_FREE	// キーマップコマンドステップ数、チャレンジ勝利フラグ、部品お気に入り保持数、設計図お気に入り保持数、無料ジュエル数
			, JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED, SHOW_DLG = PLAYER_SHOW_DLG	// 有料ジュエル数、ダイアログ表示判別ビットフラグ
		};
	}

	/**
	* @brief  艦隊情報UGへの変換
	*
	* @return  艦隊情報UG
	*
	* このJsonパケットの艦隊情報に値を戻すメソッド
	*
	*/
	public S_UT_FLEET GET_FLEET()
	{
		// Builds a new fleet record. SHIP_UID, the three CAP_UID arrays and OFFICER_COLLECTION_ID
		// are handed over as received. STAY_X and STAY_Y are copied without any range check
		// against the map given by SEAMAP_ID.
		return new S_UT_FLEET{
			POINT_ID = FLEET_POINT_ID, SEAMAP_ID = FLEET_SEAMAP_ID, STAY_X = FLEET_STAY_X, STAY_Y = FLEET_STAY_Y, FORMATION = FLEET_FORMATION, ACTIVE = FLEET_ACTIVE	// 地点ID、海図 ID、停泊X、停泊Y、陣形、出撃
			, SHIP_UID = FLEET_SHIP_UID, CAP_UID_AP = FLEET_CAP_UID_AP, CAP_UID_CP = FLEET_CAP_UID_CP, CAP_UID_BP = FLEET_CAP_UID_BP, MORAL = FLEET_MORAL, LAST_PONT_ID = FLEET_LAST_PONT_ID	// 船部隊UIDs、船員プレイヤーUID AP、船員プレイヤーUID CP、船員プレイヤーUID BP、モラル、前回地点ID
			, SNEAK_FLAG = FLEET_SNEAK_FLAG, OFFICER_COLLECTION_ID = FLEET_OFFICER_COLLECTION_ID	// 敵対国スニークONOFF、乗艦中オフィサーID
		};
	}

	/**
	* @brief  城詳細情報UGへの変換
	*
	* @return  城詳細情報UG
	*
	* このJsonパケットの城詳細情報に値を戻すメソッド
	*
	*/
	public S_UT_POINT_BASE GET_POINT_BASE()
	{
		// Builds a new castle detail record. INTIMACY is the only array and is passed through as
		// received.
		return new S_UT_POINT_BASE{
			CITY_LV = POINT_BASE_CITY_LV, INVESTMENT = POINT_BASE_INVESTMENT, ALLIANCE_PORT = POINT_BASE_ALLIANCE_PORT, INTIMACY = POINT_BASE_INTIMACY, INVEST_UNIT = POINT_BASE_INVEST_UNIT	// 都市Lv、投資額、同盟寄港可否、親密度、投資額の単位
		};
	}

	/**
	* @brief  港詳細情報UGへの変換
	*
	* @return  港詳細情報UG
	*
	* このJsonパケットの港詳細情報に値を戻すメソッド
	*
	*/
	public S_UT_PORTINFO GET_PORTINFO()
	{
		// Builds a new port info record. TRADE_ID is the only array; the other fields are single
		// values for the current port.
		return new S_UT_PORTINFO{
			TRADE_ID = PORTINFO_TRADE_ID, ALLY_NATION_ID = PORTINFO_ALLY_NATION_ID, ENEMY_NATION_ID = PORTINFO_ENEMY_NATION_ID, SEA_DANGER = PORTINFO_SEA_DANGER, FASHION_ID = PORTINFO_FASHION_ID, FIRST_ENTER = PORTINFO_FIRST_ENTER	// N/F交易陸地ID、同盟国ID、敵対国ID、海の危険度、補正プレミアム、初入港フラグ
			, PERMIT_ENTER = PORTINFO_PERMIT_ENTER, NEED_PEERAGE = PORTINFO_NEED_PEERAGE, ENABLE_WARP = PORTINFO_ENABLE_WARP	// 入港許可状態、上陸に必要な称号値、ワープ可能かどうか
		};
	}

	/**
	* @brief  陸情報UGへの変換
	*
	* @return  陸情報UG
	*
	* このJsonパケットの陸情報に値を戻すメソッド
	*
	*/
	public S_UT_EVENT_LIST GET_EVENT_LIST()
	{
		// Builds a new event list record. All fields here are arrays indexed per event: index i of
		// ID, NAME, BEGIN, END, TYPE and the rest must describe the same event. A new per-event
		// field must follow that same order. Dates stay strings here and are not parsed.
		return new S_UT_EVENT_LIST{
			ID = EVENT_LIST_ID, NAME = EVENT_LIST_NAME, NOTICE = EVENT_LIST_NOTICE, BEGIN = EVENT_LIST_BEGIN, END = EVENT_LIST_END, FINAL = EVENT_LIST_FINAL	// イベントIDリスト、イベント名リスト、開催予告文リスト、開始日付リスト、終了日付リスト、奥義点灯日時リスト
			, TYPE = EVENT_LIST_TYPE, IMAGE = EVENT_LIST_IMAGE, REWARD_OPEN = EVENT_LIST_REWARD_OPEN, COOLDOWN_BEGIN = EVENT_LIST_COOLDOWN_BEGIN, COOLDOWN_END = EVENT_LIST_COOLDOWN_END	// イベント種別リスト、イベントバナー差し替えフラグ、報酬遅延フラグ、クールダウン期間開始日時リスト、クールダウン期間終了日時リスト
			, GUILD_REWARD_OPEN = EVENT_LIST_GUILD_REWARD_OPEN, NEXT_ROUND = EVENT_LIST_NEXT_ROUND, END_TIME_CURRENT_ROUND = EVENT_LIST_END_TIME_CURRENT_ROUND, RESTRICTION = EVENT_LIST_RESTRICTION	// ギルド報酬遅延フラグ、次回開催日付リスト、当回終了日付リスト、イベント挑戦制限リスト
		};
	}

	/**
	* @brief  特殊探索:運命の分かれ道UGへの変換
	*
	* @return  特殊探索:運命の分かれ道UG
	*
	* このJsonパケットの特殊探索:運命の分かれ道に値を戻すメソッド
	*
	*/
	public S_UT_EXCURSION_SPECIAL GET_EXCURSION_SPECIAL()
	{
		// Builds a new record for the single special excursion. The packet holds one ID, not a
		// list, so only one can be represented at a time.
		return new S_UT_EXCURSION_SPECIAL{
			ID = EXCURSION_SPECIAL_ID, BEGIN = EXCURSION_SPECIAL_BEGIN, END = EXCURSION_SPECIAL_END, IMAGE_URL = EXCURSION_SPECIAL_IMAGE_URL	// 運命の分かれ道開催中のID、運命の分かれ道の開始日時、運命の分かれ道の終了日時、運命の分かれ道の画像ファイルのURL
		};
	}

	/**
	* @brief  お宝データUGへの変換
	*
	* @return  お宝データUG
	*
	* このJsonパケットのお宝データに値を戻すメソッド
	*
	*/
	public S_UT_TREASURE_MAP GET_TREASURE_MAP()
	{
		// Builds a new treasure map record. Every array here is indexed per map, so index i of ID,
		// CHART_ID, GRADE, STATUS and the others describes one map. TREASURE_ID1 to TREASURE_ID5
		// are five parallel arrays, one per treasure slot. SALVAGE_PT and LOST_TREASURE_MAP are
		// received in this packet but are not copied into this record or into any other record
		// built in this class.
		return new S_UT_TREASURE_MAP{
			ID = TREASURE_MAP_ID, CHART_ID = TREASURE_MAP_CHART_ID, GRADE = TREASURE_MAP_GRADE, TREASURE_KIND = TREASURE_MAP_TREASURE_KIND, TREASURE_ID1 = TREASURE_MAP_TREASURE_ID1	// お宝の地図ID、海底遺跡ID、お宝の地図の等級、お宝の種別、お宝ID1
			, TREASURE_ID2 = TREASURE_MAP_TREASURE_ID2, TREASURE_ID3 = TREASURE_MAP_TREASURE_ID3, TREASURE_ID4 = TREASURE_MAP_TREASURE_ID4, TREASURE_ID5 = TREASURE_MAP_TREASURE_ID5, FAKE_FLAG = TREASURE_MAP_FAKE_FLAG	// お宝ID2、お宝ID3、お宝ID4、お宝ID5、フェイクかどうか 0:本物 1:フェイク
			, STATUS = TREASURE_MAP_STATUS, FIND_DATE = TREASURE_MAP_FIND_DATE, POINT_ID = TREASURE_MAP_POINT_ID, SALVAGE_PROGRESS = TREASURE_MAP_SALVAGE_PROGRESS, OBTAIN_REASON_ID = TREASURE_MAP_OBTAIN_REASON_ID	// お宝の地図のステータス 0:新品(未触) 1:開封済み 2:発掘済み 3:プレゼント待ち、お宝の地図の発見日時、現在いる地点のID、サルベージの進行度、お宝の地図を入手した理由のID
			, LATEST_FLAG = TREASURE_MAP_LATEST_FLAG, QUEST_ID = TREASURE_MAP_QUEST_ID	// 最新のお宝の地図かどうか 1:最新 0:それ以外、クエストID
		};
	}

	/**
	* @brief  サルベージ船データUGへの変換
	*
	* @return  サルベージ船データUG
	*
	* このJsonパケットのサルベージ船データに値を戻すメソッド
	*
	*/
	public S_UT_SEA_SEARCH GET_SEA_SEARCH()
	{
		// Builds a new salvage ship record from the SEA_SEARCH_ fields. TOWING_STATUS and
		// FISHING_PROGRESS are copied as raw codes, and the date fields are kept as strings.
		return new S_UT_SEA_SEARCH{
			SALVAGE_POINT = SEA_SEARCH_SALVAGE_POINT, TOWING_STATUS = SEA_SEARCH_TOWING_STATUS, FISHING_TARGET_ID = SEA_SEARCH_FISHING_TARGET_ID, FISHING_PROGRESS = SEA_SEARCH_FISHING_PROGRESS, FISHING_START_DATE = SEA_SEARCH_FISHING_START_DATE, UNLOCK_CNT = SEA_SEARCH_UNLOCK_CNT	// サルベージポイント、曳航中の遺物の状態-0:機能アンロック未 1:機能アンロック済み 2:曳航状態で帰港済み 3:曳航中、フィッシング中の魚ID、フィッシング状態 0:未遭遇 1:遭遇済み 2:遭遇時の沿岸、フィッシング来点日時 yyyyMMddHHmmss、解除方法
			, DAILY_FISHING_TREASURE_CNT = SEA_SEARCH_DAILY_FISHING_TREASURE_CNT, LAST_FISHING_TREASURE_GET_DATE = SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE, LENGTH_RATIO = SEA_SEARCH_LENGTH_RATIO, WEIGHT_RATIO = SEA_SEARCH_WEIGHT_RATIO, FISH_CHARACTER = SEA_SEARCH_FISH_CHARACTER	// 取得数、最終取得日、LENGTH比、WEIGHT比、特色
		};
	}

};
/**
 * CLASS:パケットのJSON変換クラス
 */
public class S_RECV_NGWORD_CHECK_DATA : JSONPack
{

	 /**
	 * @var NGWord検査結果  
	 */
	public byte RESULT;

};
/**
 * CLASS:パケットのJSON変換クラス
 */
public class S_RECV_EDIT_SHIP_DATA : JSONPack
{

	 /**
	 * @var フィーバー情報:フィーバータイプ  
	 */
	public byte FEVER_TYPE;

	 /**
	 * @var フィーバー情報:残り時間 yyyyMMddHHmmss(24時制)
	 */
	public string FEVER_TIME;

	 /**
	 * @var イベント状態:イベントID  
	 */
	public ushort EVENT_STATE_EVENT_ID;

	 /**
	 * @var イベント状態:ランキングのポイント合計に対する順位  
	 */
	public int EVENT_STATE_RANK_TOTAL;

	 /**
	 * @var イベント状態:ランキングの討伐ポイントランクの順位  
	 */
	public int EVENT_STATE_RANK_DEFEAT;

	 /**
	 * @var イベント状態:ランキングのお宝ポイントランクの順位  
	 */
	public int EVENT_STATE_RANK_TREASURE;

	 /**
	 * @var イベント状態:ランキングの投資ポイントランクの順位  
	 */
	public int EVENT_STATE_RANK_INVEST;

	 /**
	 * @var イベント状態:ランキングの売買ポイントランクの順位  
	 */
	public int EVENT_STATE_RANK_CATE;

	 /**
	 * @var イベント状態:討伐ポイント  
	 */
	public int EVENT_STATE_POINT_DEFEAT;

	 /**
	 * @var イベント状態:お宝ポイント  
	 */
	public int EVENT_STATE_POINT_TREASURE;

	 /**
	 * @var イベント状態:投資ポイント  
	 */
	public int EVENT_STATE_POINT_INVEST;

	 /**
	 * @var イベント状態:売買ポイント  
	 */
	public int EVENT_STATE_POINT_CATE;

	 /**
	 * @var イベント状態:討伐ポイント達成報酬を受け取ったかのフラグ  
	 */
	public byte EVENT_STATE_REWARD_DEFEAT;

	 /**
	 * @var イベント状態:お宝ポイント達成報酬を受け取ったかのフラグ  
	 */
	public byte EVENT_STATE_REWARD_TREASURE;

	 /**
	 * @var イベント状態:投資ポイント達成報酬を受け取ったかのフラグ  
	 */
	public byte EVENT_STATE_REWARD_INVEST;

	 /**
	 * @var イベント状態:売買ポイント達成報酬を受け取ったかのフラグ  
	 */
	public byte EVENT_STATE_REWARD_CATE;

	 /**
	 * @var イベント状態:クリア済みのステップのID  配列
	 */
	public ushort[] EVENT_STATE_CLEAR_STEP;

	 /**
	 * @var イベント状態:クリア済みのステップごとのクリア度合い  配列
	 */
	public byte[] EVENT_STATE_CLEAR_DEGREE;

	 /**
	 * @var イベント状態:ランキング報酬を受け取ったかのフラグ  
	 */
	public byte EVENT_STATE_REWARD_RANKING;

	 /**
	 * @var イベント状態:Vコードを入力したかフラグ  
	 */
	public byte EVENT_STATE_V_COUNTER;

	 /**
	 * @var イベント状態:イベント引き換えポイント  
	 */
	public ushort EVENT_STATE_EVENT_LOT_POINT;

	 /**
	 * @var イベント状態:現在の開封ステップ数  
	 */
	public byte EVENT_STATE_BOX_STEP;

	 /**
	 * @var イベント状態:倒した合計数  
	 */
	public ushort EVENT_STATE_LIMITED_ITEM_NUM;

	 /**
	 * @var イベント状態:ボス報酬の受取状態  0:未受取 1:受取
	 */
	public byte EVENT_STATE_RAID_BOSS_REWARD;

	 /**
	 * @var イベント状態:艦エンチャントを受け取ったかのフラグ  
	 */
	public byte EVENT_STATE_ENHANCE_FLAG;


	 /**
	 * @var 船:UID  配列
	 */
	public ulong[] SHIP_UID;

	 /**
	 * @var 船:種類ID  配列
	 */
	public ushort[] SHIP_KIND_ID;

	 /**
	 * @var 船:船名  配列
	 */
	public string[] SHIP_NAME;

	 /**
	 * @var 船:船部隊状態  配列
	 */
	public byte[] SHIP_CONDITION;

	 /**
	 * @var 船:船員数  配列
	 */
	public ushort[] SHIP_CREW;

	 /**
	 * @var 船:状態  配列
	 */
	public byte[] SHIP_STATE;

	 /**
	 * @var 船:プリセットフラグ  配列
	 */
	public byte[] SHIP_PRESET_FLAG;

	 /**
	 * @var 船:搭載可能パーツ数  配列
	 */
	public byte[] SHIP_MAX__PARTS;

	 /**
	 * @var 船:パーツ1UID  配列
	 */
	public ulong[] SHIP_PARTS1UID;

	 /**
	 * @var 船:パーツ2UID  配列
	 */
	public ulong[] SHIP_PARTS2UID;

	 /**
	 * @var 船:パーツ3UID  配列
	 */
	public ulong[] SHIP_PARTS3UID;

	 /**
	 * @var 船:パーツ4UID  配列
	 */
	public ulong[] SHIP_PARTS4UID;

	 /**
	 * @var 船:パーツ5UID  配列
	 */
	public ulong[] SHIP_PARTS5UID;

	 /**
	 * @var 船:パーツ6UID  配列
	 */
	public ulong[] SHIP_PARTS6UID;

	 /**
	 * @var 船:パーツ7UID  配列
	 */
	public ulong[] SHIP_PARTS7UID;

	 /**
	 * @var 船:パーツ8UID  配列
	 */
	public ulong[] SHIP_PARTS8UID;

	 /**
	 * @var 船:シンボルカラー  配列
	 */
	public int[] SHIP_SYMBOL_COL;

	 /**
	 * @var 船:帆カラー  配列
	 */
	public int[] SHIP_SAIL_COL;

	 /**
	 * @var 船:船体カラー  配列
	 */
	public int[] SHIP_BODY_COL;

	 /**
	 * @var 船:最大積載可能量  配列
	 */
	public ushort[] SHIP_MAX_CARGO;

	 /**
	 * @var 船:最大耐久値  配列
	 */
	public ushort[] SHIP_MAX_DURABILITY;

	 /**
	 * @var 船:最大必要人員数  配列
	 */
	public ushort[] SHIP_MAX_CREW;

	 /**
	 * @var 船:最大航海範囲  配列
	 */
	public byte[] SHIP_MAX_CRUSERANGE;

	 /**
	 * @var 船:攻撃力  配列
	 */
	public ushort[] SHIP_ATTACK;

	 /**
	 * @var 船:防御力  配列
	 */
	public byte[] SHIP_DEFENSE;

	 /**
	 * @var 船:クラス  配列
	 */
	public byte[] SHIP_ATTR;

	 /**
	 * @var 船:積載量  配列
	 */
	public ushort[] SHIP_CARGO;

	 /**
	 * @var 船:航海範囲  配列
	 */
	public ushort[] SHIP_CRUSERANGE;

	 /**
	 * @var 船:耐波度 詳細は Y_RI_RD_037 参照  配列
	 */
	public byte[] SHIP_WAVE_RESIST_VAL;

	 /**
	 * @var 船 威力:主砲1個目の種類ID  配列
	 */
	public ushort[] SHIP_SKILL_ID1;

	 /**
	 * @var 船 威力:主砲2個目の種類ID  配列
	 */
	public ushort[] SHIP_SKILL_ID2;

	 /**
	 * @var 船 威力:主砲3個目の種類ID  配列
	 */
	public ushort[] SHIP_SKILL_ID3;

	 /**
	 * @var 船:エンブレム  配列
	 */
	public ulong[] SHIP_EMBLEM_UID;

	 /**
	 * @var 船:強化回数  配列
	 */
	public int[] SHIP_ENHANCE_NUM;

	 /**
	 * @var 船:耐久値  配列
	 */
	public int[] SHIP_ENHANCE_DUR;

	 /**
	 * @var 船:航海範囲  配列
	 */
	public int[] SHIP_ENHANCE_CRUISE;

	 /**
	 * @var 船:積載量  配列
	 */
	public int[] SHIP_ENHANCE_CARGO;

	 /**
	 * @var 船:船員  配列
	 */
	public int[] SHIP_ENHANCE_CREW;

	 /**
	 * @var 船:威力  配列
	 */
	public int[] SHIP_ENHANCE_ATTACK;

	 /**
	 * @var 船:防御  配列
	 */
	public int[] SHIP_ENHANCE_DEFENCE;

	 /**
	 * @var 船:近攻撃武器強化 配列
	 */
	public int[] SHIP_ENHANCE_DEF_SHORT;

	 /**
	 * @var 船:中攻撃武器強化 配列
	 */
	public int[] SHIP_ENHANCE_DEF_MIDDLE;

	 /**
	 * @var 船:遠攻撃武器強化 配列
	 */
	public int[] SHIP_ENHANCE_DEF_LONG;

	 /**
	 * @var 船:改装上限数  
	 */
	public int SHIP_REBUILD_LIMIT;

	/**
	* @brief  イベント状態UGへの変換
	*
	* @return  イベント状態UG
	*
	* このJsonパケットのイベント状態に値を戻すメソッド
	*
	*/
	public S_UT_EVENT_STATE GET_EVENT_STATE()
	{
		// Builds a new event state record. Rank, point and reward fields come in matching groups
		// for defeat, treasure, invest and cate; the RANK_TOTAL rank is the only one without a
		// matching point or reward field. CLEAR_STEP and CLEAR_DEGREE are parallel, so index i of
		// each refers to the same cleared step. FEVER_TYPE and FEVER_TIME are received here but
		// are not part of this record.
		return new S_UT_EVENT_STATE{
			EVENT_ID = EVENT_STATE_EVENT_ID, RANK_TOTAL = EVENT_STATE_RANK_TOTAL, RANK_DEFEAT = EVENT_STATE_RANK_DEFEAT, RANK_TREASURE = EVENT_STATE_RANK_TREASURE, RANK_INVEST = EVENT_STATE_RANK_INVEST, RANK_CATE = EVENT_STATE_RANK_CATE	// イベントID、ランキングのポイント合計に対する順位、ランキングの討伐ポイントランクの順位、ランキングのお宝ポイントランクの順位、ランキングの投資ポイントランクの順位、ランキングの売買ポイントランクの順位
			, POINT_DEFEAT = EVENT_STATE_POINT_DEFEAT, POINT_TREASURE = EVENT_STATE_POINT_TREASURE, POINT_INVEST = EVENT_STATE_POINT_INVEST, POINT_CATE = EVENT_STATE_POINT_CATE, REWARD_DEFEAT = EVENT_STATE_REWARD_DEFEAT, REWARD_TREASURE = EVENT_STATE_REWARD_TREASURE	// 討伐ポイント、お宝ポイント、投資ポイント、売買ポイント、討伐ポイント達成報酬を受け取ったかのフラグ、お宝ポイント達成報酬を受け取ったかのフラグ
			, REWARD_INVEST = EVENT_STATE_REWARD_INVEST, REWARD_CATE = EVENT_STATE_REWARD_CATE, CLEAR_STEP = EVENT_STATE_CLEAR_STEP, CLEAR_DEGREE = EVENT_STATE_CLEAR_DEGREE, REWARD_RANKING = EVENT_STATE_REWARD_RANKING, V_COUNTER = EVENT_STATE_V_COUNTER	// 投資ポイント達成報酬を受け取ったかのフラグ、売買ポイント達成報酬を受け取ったかのフラグ、クリア済みのステップのIDs、クリア済みのステップごとのクリア度合いs、ランキング報酬を受け取ったかのフラグ、Vコードを入力したかフラグ
			, EVENT_LOT_POINT = EVENT_STATE_EVENT_LOT_POINT, BOX_STEP = EVENT_STATE_BOX_STEP, LIMITED_ITEM_NUM = EVENT_STATE_LIMITED_ITEM_NUM, RAID_BOSS_REWARD = EVENT_STATE_RAID_BOSS_REWARD, ENHANCE_FLAG = EVENT_STATE_ENHANCE_FLAG	// イベント引き換えポイント、現在の開封ステップ数、倒した合計数、ボス報酬の受取状態、艦エンチャントを受け取ったかのフラグ
		};
	}

	/**
	* @brief  船部隊情報UGへの変換
	*
	* @return  船部隊情報UG
	*
	* このJsonパケットの船部隊情報に値を戻すメソッド
	*
	*/
	public S_UT_SHIP GET_SHIP()
	{
		// Builds a new ship record from this packet. Each array describes the same ships in the
		// same order, so index i of UID, KIND_ID, NAME and the rest belongs to one ship. Keep that
		// order when adding a per-ship field, or values will line up against the wrong ship.
		// SHIP_REBUILD_LIMIT is the only single value in the set and applies to the whole reply.
		// PARTS1UID to PARTS8UID are eight parallel arrays, one per part slot, and MAX__PARTS
		// gives each ship's usable slot count.
		return new S_UT_SHIP{
			UID = SHIP_UID, KIND_ID = SHIP_KIND_ID, NAME = SHIP_NAME, CONDITION = SHIP_CONDITION, CREW = SHIP_CREW, STATE = SHIP_STATE	// UIDsIDs、種類IDsIDs、船名sIDs、船部隊状態sIDs、船員数sIDs、状態sIDs
			, PRESET_FLAG = SHIP_PRESET_FLAG, MAX__PARTS = SHIP_MAX__PARTS, PARTS1UID = SHIP_PARTS1UID, PARTS2UID = SHIP_PARTS2UID, PARTS3UID = SHIP_PARTS3UID, PARTS4UID = SHIP_PARTS4UID	// プリセットフラグsIDs、搭載可能パーツ数sIDs、パーツ1UIDsIDs、パーツ2UIDsIDs、パーツ3UIDsIDs、パーツ4UIDsIDs
			, PARTS5UID = SHIP_PARTS5UID, PARTS6UID = SHIP_PARTS6UID, PARTS7UID = SHIP_PARTS7UID, PARTS8UID = SHIP_PARTS8UID, SYMBOL_COL = SHIP_SYMBOL_COL, SAIL_COL = SHIP_SAIL_COL	// パーツ5UIDsIDs、パーツ6UIDsIDs、パーツ7UIDsIDs、パーツ8UIDsIDs、シンボルカラーsIDs、帆カラーsIDs
			, BODY_COL = SHIP_BODY_COL, MAX_CARGO = SHIP_MAX_CARGO, MAX_DURABILITY = SHIP_MAX_DURABILITY, MAX_CREW = SHIP_MAX_CREW, MAX_CRUSERANGE = SHIP_MAX_CRUSERANGE, ATTACK = SHIP_ATTACK	// 船体カラーsIDs、最大積載可能量sIDs、最大耐久値sIDs、最大必要人員数sIDs、最大航海範囲sIDs、攻撃力sIDs
			, DEFENSE = SHIP_DEFENSE, ATTR = SHIP_ATTR, CARGO = SHIP_CARGO, CRUSERANGE = SHIP_CRUSERANGE, WAVE_RESIST_VAL = SHIP_WAVE_RESIST_VAL, SKILL_ID1 = SHIP_SKILL_ID1	// 防御力sIDs、クラスsIDs、積載量sIDs、航海範囲sIDs、耐波度 詳細は Y_RI_RD_037 参照sIDs、主砲1個目の種類IDsIDs
			, SKILL_ID2 = SHIP_SKILL_ID2, SKILL_ID3 = SHIP_SKILL_ID3, EMBLEM_UID = SHIP_EMBLEM_UID, ENHANCE_NUM = SHIP_ENHANCE_NUM, ENHANCE_DUR = SHIP_ENHANCE_DUR, ENHANCE_CRUISE = SHIP_ENHANCE_CRUISE	// 主砲2個目の種類IDsIDs、主砲3個目の種類IDsIDs、エンブレムsIDs、強化回数sIDs、耐久値sIDs、航海範囲sIDs
			, ENHANCE_CARGO = SHIP_ENHANCE_CARGO, ENHANCE_CREW = SHIP_ENHANCE_CREW, ENHANCE_ATTACK = SHIP_ENHANCE_ATTACK, ENHANCE_DEFENCE = SHIP_ENHANCE_DEFENCE, ENHANCE_DEF_SHORT = SHIP_ENHANCE_DEF_SHORT, ENHANCE_DEF_MIDDLE = SHIP_ENHANCE_DEF_MIDDLE	// 積載量sIDs、船員sIDs、威力sIDs、防御sIDs、近攻撃武器強化 IDs、中攻撃武器強化 IDs
			, ENHANCE_DEF_LONG = SHIP_ENHANCE_DEF_LONG, REBUILD_LIMIT = SHIP_REBUILD_LIMIT	// 遠攻撃武器強化 IDs、改装上限数
		};
	}

};
/**
 * CLASS:パケットのJSON変換クラス
 */
public class S_RECV_FRIEND_LIST_DATA : JSONPack
{

	 /**
	 * @var フレンド:プレイヤーID  配列
	 */
	public ulong[] FRIEND_PLAYER_ID;

	 /**
	 * @var フレンド:名前  配列
	 */
	public string[] FRIEND_NAME;

	 /**
	 * @var フレンド:レベル  配列
	 */
	public ushort[] FRIEND_LEVEL;

	 /**
	 * @var フレンド:フレンド状態  配列
	 */
	public byte[] FRIEND_STATUS;

	 /**
	 * @var フレンド:ログインIP  配列
	 */
	public byte[] FRIEND_ONLINE_STATUS;

	/**
	* @brief  フレンド情報UGへの変換
	*
	* @return  フレンド情報UG
	*
	* このJsonパケットのフレンド情報に値を戻すメソッド
	*
	*/
	public S_UT_FRIEND GET_FRIEND()
	{
		// Builds a new friend record. The five arrays are parallel, so index i of PLAYER_ID, NAME,
		// LEVEL, STATUS and ONLINE_STATUS describes one friend.
		return new S_UT_FRIEND{
			PLAYER_ID = FRIEND_PLAYER_ID, NAME = FRIEND_NAME, LEVEL = FRIEND_LEVEL, STATUS = FRIEND_STATUS, ONLINE_STATUS = FRIEND_ONLINE_STATUS	// プレイヤーIDsIDs、名前sIDs、レベルsIDs、フレンド状態sIDs、ログインIPsIDs
		};
	}

};
/**
 * CLASS:パケットのJSON変換クラス
 */
public class S_RECV_PLAYER_SEARCH_DATA : JSONPack
{

	 /**
	 * @var フレンド:プレイヤーID  配列
	 */
	public ulong[] FRIEND_PLAYER_ID;

	 /**
	 * @var フレンド:名前  配列
	 */
	public string[] FRIEND_NAME;

	 /**
	 * @var フレンド:レベル  配列
	 */
	public ushort[] FRIEND_LEVEL;

	 /**
	 * @var フレンド:フレンド状態  配列
	 */
	public byte[] FRIEND_STATUS;

	 /**
	 * @var フレンド:ログインIP  配列
	 */
	public byte[] FRIEND_ONLINE_STATUS;

	/**
	* @brief  フレンド情報UGへの変換
	*
	* @return  フレンド情報UG
	*
	* このJsonパケットのフレンド情報に値を戻すメソッド
	*
	*/
	public S_UT_FRIEND GET_FRIEND()
	{
		// Uses the same field names and the same mapping as the friend list packet, so search
		// results can be shown with the friend record type. The five arrays are parallel per
		// player, with index i in each describing one player.
		return new S_UT_FRIEND{
			PLAYER_ID = FRIEND_PLAYER_ID, NAME = FRIEND_NAME, LEVEL = FRIEND_LEVEL, STATUS = FRIEND_STATUS, ONLINE_STATUS = FRIEND_ONLINE_STATUS	// プレイヤーIDsIDs、名前sIDs、レベルsIDs、フレンド状態sIDs、ログインIPsIDs
		};
	}

};

/// <summary>
/// Reply sent when a dig ends. It holds player, quest, ruin, album, item, level-up and log data,
/// and each GET_ method builds one record from the fields with the matching prefix. DIG_BONUS,
/// CHART_MISSION, PREMIUM_SERVICE_DIG_PROGRESS and BEGINNER_CHALLENGE_NINA_FLAG are not mapped into
/// any record and are read from the reply directly.
/// </summary>
public class S_RECV_DIG_END_DATA : JSONPack
{
	/// <summary>
	/// 掘り結果のタイプ
	/// </summary>
	public byte[] DIG_RESULT_TYPE;

	/// <summary>
	/// 獲得アイテム・モンスターのマスタID
	/// </summary>
	public ushort[] DIG_RESULT_ID;

	/// <summary>
	/// 数
	/// </summary>
	public ushort[] DIG_RESULT_NUM;

	/// <summary>
	/// リトライフラグ
	/// </summary>
	public byte DIG_RESULT_RETRY;

	/// <summary>
	/// スキルを配置したorderID
	/// </summary>
	public byte DIG_RESULT_ORDER_ID;

	/// <summary>
	/// スキル配置スロット
	/// </summary>
	public byte DIG_RESULT_SKILL_SLOT;

	/// <summary>
	/// 獲得掘りスキル
	/// </summary>
	public ushort DIG_RESULT_SKILL_ID;

	/// <summary>
	/// 掘りスキルランク
	/// </summary>
	public byte DIG_RESULT_SKILL_LV;

	/// <summary>
	/// クエストID
	/// </summary>
	public int[] QUEST_ID;

	/// <summary>
	/// クエストフラグ
	/// </summary>
	public byte[] QUEST_PROC;

	/// <summary>
	/// クエスト結果
	/// </summary>
	public byte[] QUEST_RESULT;

	/// <summary>
	/// クエスト進捗
	/// </summary>
	public ushort[] QUEST_PARAM;

	/// <summary>
	/// クリアしたクエストID
	/// </summary>
	public int[] QUEST_CLEAR_ID;

	/// <summary>
	/// クエスト受注日時
	/// </summary>
	public string[] QUEST_ACCEPT_DATE;

	/// <summary>
	/// 遺跡ID
	/// </summary>
	public ushort[] RUIN_ID;

	/// <summary>
	/// 遺跡進行度
	/// </summary>
	public byte[] RUIN_PROGRESS;

	/// <summary>
	/// 遺跡状態
	/// </summary>
	public byte[] RUIN_STATE;

	/// <summary>
	/// アルバム種類ID
	/// </summary>
	public ushort[] ALBUM_DISCOVER_DISCOVER_ID;

	/// <summary>
	/// 初冒険記録
	/// </summary>
	public byte[] ALBUM_DISCOVER_REPORT;

	/// <summary>
	/// 釣り回数(HP減少率)
	/// </summary>
	public ushort[] ALBUM_DISCOVER_FISHING_CNT;

	/// <summary>
	/// 最大合計全長(HP増加率)
	/// </summary>
	public ushort[] ALBUM_DISCOVER_TOTAL_LENGTH;

	/// <summary>
	/// 最大合計重量(スキル威力)
	/// </summary>
	public uint[] ALBUM_DISCOVER_WEIGHT;

	/// <summary>
	/// 最大図鑑ID
	/// </summary>
	public ushort[] ALBUM_DISCOVER_CHART_ID;

	/// <summary>
	/// プレイヤー名
	/// </summary>
	public string PLAYER_NAME;

	/// <summary>
	/// 自己紹介文
	/// </summary>
	public string PLAYER_SELF_INTRODUCTION;

	/// <summary>
	/// シーラ現在値
	/// </summary>
	public ushort PLAYER_WATER_NOW;

	/// <summary>
	/// シーラ最大値
	/// </summary>
	public ushort PLAYER_WATER_MAX;

	/// <summary>
	/// 食料現在値
	/// </summary>
	public byte PLAYER_FOOD_NOW;

	/// <summary>
	/// 食料最大値
	/// </summary>
	public byte PLAYER_FOOD_MAX;

	/// <summary>
	/// 所持ビーリョ
	/// </summary>
	public int PLAYER_SILVER;

	/// <summary>
	/// マイレージ
	/// </summary>
	public ushort PLAYER_MILEAGE;

	/// <summary>
	/// シーラ回復までの残り時間
	/// </summary>
	public int PLAYER_WATER_TO_RECOVER;

	/// <summary>
	/// 宝くじポイント
	/// </summary>
	public int PLAYER_LOTTERY_POINT;

	/// <summary>
	/// カードボックスの数
	/// </summary>
	public int PLAYER_CARD_MAX_NUM;

	/// <summary>
	/// カードボックス現在値
	/// </summary>
	public int PLAYER_CARD_MAX;

	/// <summary>
	/// レベル
	/// </summary>
	public byte PLAYER_LEVEL;

	/// <summary>
	/// レベルキャップ
	/// </summary>
	public byte PLAYER_MAX_LEVEL;

	/// <summary>
	/// 経験値
	/// </summary>
	public int PLAYER_EXP;

	/// <summary>
	/// 経験値補正数
	/// </summary>
	public int PLAYER_EXP_ADD;

	/// <summary>
	/// 開放済み設計図
	/// </summary>
	public ushort[] PLAYER_BLUE_PRINT;

	/// <summary>
	/// 素材現在値（船用）
	/// </summary>
	public int PLAYER_MATERIAL_SHIP;

	/// <summary>
	/// 素材最大値
	/// </summary>
	public int PLAYER_MATERIAL_SHIP_MAX;

	/// <summary>
	/// 素材現在値（道具用）
	/// </summary>
	public byte PLAYER_MATERIAL_REPAIR;

	/// <summary>
	/// 掘りポイント現在値
	/// </summary>
	public ushort PLAYER_DIG_POINT;

	/// <summary>
	/// 実行時フラグ
	/// </summary>
	public byte PLAYER_EXEC_FLAG;

	/// <summary>
	/// 無料報酬フラグ
	/// </summary>
	public byte PLAYER_NOTICE_FREE_LOT;

	/// <summary>
	/// フレンド申請数
	/// </summary>
	public ushort PLAYER_NOTICE_FRIEND_NUM;

	/// <summary>
	/// フレンドプレゼント受取数
	/// </summary>
	public ushort PLAYER_NOTICE_PRESENT_NUM;

	/// <summary>
	/// 借船返却
	/// </summary>
	public byte PLAYER_NOTICE_RENTAL_RETURN;

	/// <summary>
	/// クエストリセットフラグ
	/// </summary>
	public byte PLAYER_NOTICE_DAILY_QUEST;

	/// <summary>
	/// プロフィールカード一括受け取りの数
	/// </summary>
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;

	/// <summary>
	/// お宝交換所リセットのお知らせ
	/// </summary>
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;

	/// <summary>
	/// フィーバー対象の遺跡ID
	/// </summary>
	public int PLAYER_FEVER_RUIN_ID;

	/// <summary>
	/// フィーバー終了時間
	/// </summary>
	public string PLAYER_FEVER_END_DATE;

	/// <summary>
	/// トータルログイン数
	/// </summary>
	public int PLAYER_TOTAL_LOGIN_DAY;

	/// <summary>
	/// カードストック枠
	/// </summary>
	public byte PLAYER_CARD_STOCK_MAX_NUM;

	/// <summary>
	/// 船ストック枠
	/// </summary>
	public byte PLAYER_SHIP_STOCK_MAX_NUM;

	/// <summary>
	/// 船大工の施工位置
	/// </summary>
	public int PLAYER_CARPENTER_POSITION;

	/// <summary>
	/// チュートリアル進捗フラグ
	/// </summary>
	public byte PLAYER_TUTORIAL_FLAG;

	/// <summary>
	/// 現在のレベルキャップ
	/// </summary>
	public byte PLAYER_SYSTEM_LEVEL_CAP;

	/// <summary>
	/// ランキングヒント
	/// </summary>
	public byte PLAYER_LADDER_PVP_HINT;

	/// <summary>
	/// VIPレベル
	/// </summary>
	public int PLAYER_VIP_LEVEL;

	/// <summary>
	/// VIP無料フラグ
	/// </summary>
	public byte PLAYER_VIP_FREE_FLAG;

	/// <summary>
	/// 無料でシーラ回復出来た回数
	/// </summary>
	public int PLAYER_FREE_VITAL_NUM;

	/// <summary>
	/// 無料でストーン回復出来た回数
	/// </summary>
	public int PLAYER_FREE_GACHA_NUM;

	/// <summary>
	/// 無料でスコップ回復出来た回数
	/// </summary>
	public int PLAYER_FREE_DIG_NUM;

	/// <summary>
	/// 無料でPVPver2回復出来た回数
	/// </summary>
	public int PLAYER_FREE_PVP_NUM;

	/// <summary>
	/// 初回チャージフラグ
	/// </summary>
	public int PLAYER_FIRST_CHARGE_FLAG;

	/// <summary>
	/// 開放済み設計図uid
	/// </summary>
	public ulong[] PLAYER_BLUE_PRINT_UID;

	/// <summary>
	/// 開放済み設計図ロックフラグ
	/// </summary>
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;

	/// <summary>
	/// キーマップの利用状況
	/// </summary>
	public byte PLAYER_KEYMAP_COMMAND_STEP;

	/// <summary>
	/// ビギナーキャンペーンフラグ
	/// </summary>
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;

	/// <summary>
	/// 船パーツストック枠
	/// </summary>
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;

	/// <summary>
	/// 設計図ストック枠
	/// </summary>
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;

	/// <summary>
	/// ルビー（無料）
	/// </summary>
	public ushort PLAYER_JEWEL_FREE;

	/// <summary>
	/// ルビー（課金）
	/// </summary>
	public ushort PLAYER_JEWEL_PURCHASED;

	/// <summary>
	/// ダイアログコード
	/// </summary>
	public byte PLAYER_SHOW_DLG;

	/// <summary>
	/// 阿呆ボーナス＆図鑑No.7ボーナス発動時のボーナス秒率
	/// </summary>
	public ushort DIG_BONUS;

	/// <summary>
	/// 永久洋上便対象になったかどうか
	/// </summary>
	public byte CHART_MISSION;

	/// <summary>
	/// アイテムID
	/// </summary>
	public ushort[] ITEM_ID;

	/// <summary>
	/// アイテム数
	/// </summary>
	public ushort[] ITEM_NUM;

	/// <summary>
	/// プレイヤーレベル
	/// </summary>
	public byte LV_UP_LEVEL;

	/// <summary>
	/// シーラ現在値
	/// </summary>
	public int LV_UP_WATER_NOW;

	/// <summary>
	/// シーラ最大値
	/// </summary>
	public int LV_UP_WATER_MAX;

	/// <summary>
	/// シーラ回復までの残り時間
	/// </summary>
	public int LV_UP_WATER_TO_RECOVER;

	/// <summary>
	/// 食料現在値
	/// </summary>
	public byte LV_UP_FOOD_NOW;

	/// <summary>
	/// 食料最大値
	/// </summary>
	public byte LV_UP_FOOD_MAX;

	/// <summary>
	/// 掘りポイント最大値
	/// </summary>
	public ushort LV_UP_DIG_POINT;

	/// <summary>
	/// plユーザレベル
	/// </summary>
	public byte[] LOG_RESULT_LEVEL;

	/// <summary>
	/// plユーザ経験値
	/// </summary>
	public int[] LOG_RESULT_EXP;

	/// <summary>
	/// plユーザ宝くじポイント
	/// </summary>
	public int[] LOG_RESULT_LOT_POINT;

	/// <summary>
	/// plユーザ素材
	/// </summary>
	public int[] LOG_RESULT_MATERIAL;

	/// <summary>
	/// plユーザ掘りポイント
	/// </summary>
	public int[] LOG_RESULT_DIG_POINT;

	/// <summary>
	/// 掘りで壊したカードマスタID
	/// </summary>
	public ushort[] LOG_RESULT_EQUIP_BEFORE;

	/// <summary>
	/// 掘りで使用したカードマスタID
	/// </summary>
	public ushort[] LOG_RESULT_EQUIP_AFTER;

	/// <summary>
	/// 獲得アイテムマスタID
	/// </summary>
	public ushort[] LOG_RESULT_ITEM_ID_GET;

	/// <summary>
	/// 獲得アイテム数
	/// </summary>
	public ushort[] LOG_RESULT_ITEM_NUM_GET;

	/// <summary>
	/// 使用アイテムマスタID
	/// </summary>
	public ushort[] LOG_RESULT_ITEM_ID_USE;

	/// <summary>
	/// 現在地の海点ID
	/// </summary>
	public int LOG_RESULT_POINT_ID;

	/// <summary>
	/// クリアしたクエストID
	/// </summary>
	public int LOG_RESULT_QUEST_ID;

	/// <summary>
	/// 遺跡発見場所
	/// </summary>
	public int[] LOG_RESULT_FIND_POINT;

	/// <summary>
	/// プレゼントの受け取りフラグ
	/// </summary>
	public byte LOG_RESULT_PRESENT;

	/// <summary>
	/// カード食料
	/// </summary>
	public byte[] LOG_RESULT_FOOD;

	/// <summary>
	/// カードダメージ船体
	/// </summary>
	public byte[] LOG_RESULT_SHIP_HP;

	/// <summary>
	/// カードダメージ船員
	/// </summary>
	public ushort[] LOG_RESULT_SHIP_SAILOR;

	/// <summary>
	/// 獲得カードID
	/// </summary>
	public ushort LOG_RESULT_REWARD_CARD;

	/// <summary>
	/// メールボックスに受け取る物がある場合にnot0
	/// </summary>
	public byte PREMIUM_SERVICE_DIG_PROGRESS;

	/// <summary>
	/// ビギナーキャンペーンフラグ
	/// </summary>
	public int BEGINNER_CHALLENGE_NINA_FLAG;


	public S_RECV_DIG_END_DATA ()
	{
	}

	/// <summary>
	/// RETRY, ORDER_ID, SKILL_SLOT, SKILL_ID and SKILL_LV are single values that describe one
	/// placed skill. TYPE, ID and NUM are parallel per result.
	/// </summary>
	public S_UT_DIG_RESULT GET_DIG_RESULT ()
	{
		S_UT_DIG_RESULT ut = new S_UT_DIG_RESULT ();
		ut.TYPE = this.DIG_RESULT_TYPE;
		ut.ID = this.DIG_RESULT_ID;
		ut.NUM = this.DIG_RESULT_NUM;
		ut.RETRY = this.DIG_RESULT_RETRY;
		ut.ORDER_ID = this.DIG_RESULT_ORDER_ID;
		ut.SKILL_SLOT = this.DIG_RESULT_SKILL_SLOT;
		ut.SKILL_ID = this.DIG_RESULT_SKILL_ID;
		ut.SKILL_LV = this.DIG_RESULT_SKILL_LV;
		return ut;
	}

	/// <summary>
	/// Same mapping as GET_QUEST in S_RECV_PRESENT_RECEIVE_DATA. Keep the two in step when quest
	/// fields change.
	/// </summary>
	public S_UT_QUEST GET_QUEST ()
	{
		S_UT_QUEST ut = new S_UT_QUEST ();
		ut.ID = this.QUEST_ID;
		ut.PROC = this.QUEST_PROC;
		ut.RESULT = this.QUEST_RESULT;
		ut.PARAM = this.QUEST_PARAM;
		ut.CLEAR_ID = this.QUEST_CLEAR_ID;
		ut.ACCEPT_DATE = this.QUEST_ACCEPT_DATE;
		return ut;
	}

	/// <summary>
	/// Same mapping as GET_RUIN in S_RECV_DIG_READY_DATA.
	/// </summary>
	public S_UT_RUIN GET_RUIN ()
	{
		S_UT_RUIN ut = new S_UT_RUIN ();
		ut.ID = this.RUIN_ID;
		ut.PROGRESS = this.RUIN_PROGRESS;
		ut.STATE = this.RUIN_STATE;
		return ut;
	}

	/// <summary>
	/// The ALBUM_DISCOVER_ arrays are parallel per discovered entry. WEIGHT is uint, unlike the
	/// other ushort columns, so it can hold values above 65535.
	/// </summary>
	public S_UT_ALBUM_DISCOVER GET_ALBUM_DISCOVER ()
	{
		S_UT_ALBUM_DISCOVER ut = new S_UT_ALBUM_DISCOVER ();
		ut.DISCOVER_ID = this.ALBUM_DISCOVER_DISCOVER_ID;
		ut.REPORT = this.ALBUM_DISCOVER_REPORT;
		ut.FISHING_CNT = this.ALBUM_DISCOVER_FISHING_CNT;
		ut.TOTAL_LENGTH = this.ALBUM_DISCOVER_TOTAL_LENGTH;
		ut.WEIGHT = this.ALBUM_DISCOVER_WEIGHT;
		ut.CHART_ID = this.ALBUM_DISCOVER_CHART_ID;
		return ut;
	}

	/// <summary>
	/// A field-for-field copy, identical to GET_PLAYER in S_RECV_PRESENT_RECEIVE_DATA, and arrays
	/// are shared, not copied. Adding a player field means editing both methods.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER ()
	{
		S_UT_PLAYER ut = new S_UT_PLAYER ();
		ut.NAME = this.PLAYER_NAME;
		ut.SELF_INTRODUCTION = this.PLAYER_SELF_INTRODUCTION;
		ut.WATER_NOW = this.PLAYER_WATER_NOW;
		ut.WATER_MAX = this.PLAYER_WATER_MAX;
		ut.FOOD_NOW = this.PLAYER_FOOD_NOW;
		ut.FOOD_MAX = this.PLAYER_FOOD_MAX;
		ut.SILVER = this.PLAYER_SILVER;
		ut.MILEAGE = this.PLAYER_MILEAGE;
		ut.WATER_TO_RECOVER = this.PLAYER_WATER_TO_RECOVER;
		ut.LOTTERY_POINT = this.PLAYER_LOTTERY_POINT;
		ut.CARD_MAX_NUM = this.PLAYER_CARD_MAX_NUM;
		ut.CARD_MAX = this.PLAYER_CARD_MAX;
		ut.LEVEL = this.PLAYER_LEVEL;
		ut.MAX_LEVEL = this.PLAYER_MAX_LEVEL;
		ut.EXP = this.PLAYER_EXP;
		ut.EXP_ADD = this.PLAYER_EXP_ADD;
		ut.BLUE_PRINT = this.PLAYER_BLUE_PRINT;
		ut.MATERIAL_SHIP = this.PLAYER_MATERIAL_SHIP;
		ut.MATERIAL_SHIP_MAX = this.PLAYER_MATERIAL_SHIP_MAX;
		ut.MATERIAL_REPAIR = this.PLAYER_MATERIAL_REPAIR;
		ut.DIG_POINT = this.PLAYER_DIG_POINT;
		ut.EXEC_FLAG = this.PLAYER_EXEC_FLAG;
		ut.NOTICE_FREE_LOT = this.PLAYER_NOTICE_FREE_LOT;
		ut.NOTICE_FRIEND_NUM = this.PLAYER_NOTICE_FRIEND_NUM;
		ut.NOTICE_PRESENT_NUM = this.PLAYER_NOTICE_PRESENT_NUM;
		ut.NOTICE_RENTAL_RETURN = this.PLAYER_NOTICE_RENTAL_RETURN;
		ut.NOTICE_DAILY_QUEST = this.PLAYER_NOTICE_DAILY_QUEST;
		ut.NOTICE_BUNDLE_REWARD_NUM = this.PLAYER_NOTICE_BUNDLE_REWARD_NUM;
		ut.NOTICE_SALVAGE_SHOP_RESET = this.PLAYER_NOTICE_SALVAGE_SHOP_RESET;
		ut.FEVER_RUIN_ID = this.PLAYER_FEVER_RUIN_ID;
		ut.FEVER_END_DATE = this.PLAYER_FEVER_END_DATE;
		ut.TOTAL_LOGIN_DAY = this.PLAYER_TOTAL_LOGIN_DAY;
		ut.CARD_STOCK_MAX_NUM = this.PLAYER_CARD_STOCK_MAX_NUM;
		ut.SHIP_STOCK_MAX_NUM = this.PLAYER_SHIP_STOCK_MAX_NUM;
		ut.CARPENTER_POSITION = this.PLAYER_CARPENTER_POSITION;
		ut.TUTORIAL_FLAG = this.PLAYER_TUTORIAL_FLAG;
		ut.SYSTEM_LEVEL_CAP = this.PLAYER_SYSTEM_LEVEL_CAP;
		ut.LADDER_PVP_HINT = this.PLAYER_LADDER_PVP_HINT;
		ut.VIP_LEVEL = this.PLAYER_VIP_LEVEL;
		ut.VIP_FREE_FLAG = this.PLAYER_VIP_FREE_FLAG;
		ut.FREE_VITAL_NUM = this.PLAYER_FREE_VITAL_NUM;
		ut.FREE_GACHA_NUM = this.PLAYER_FREE_GACHA_NUM;
		ut.FREE_DIG_NUM = this.PLAYER_FREE_DIG_NUM;
		ut.FREE_PVP_NUM = this.PLAYER_FREE_PVP_NUM;
		ut.FIRST_CHARGE_FLAG = this.PLAYER_FIRST_CHARGE_FLAG;
		ut.BLUE_PRINT_UID = this.PLAYER_BLUE_PRINT_UID;
		ut.BLUE_PRINT_LOCKFLAG = this.PLAYER_BLUE_PRINT_LOCKFLAG;
		ut.KEYMAP_COMMAND_STEP = this.PLAYER_KEYMAP_COMMAND_STEP;
		ut.BEGINNER_CHALLENGE_FLAG = this.PLAYER_BEGINNER_CHALLENGE_FLAG;
		ut.SHIP_PART_STOCK_MAX_NUM = this.PLAYER_SHIP_PART_STOCK_MAX_NUM;
		ut.BLUEPRINT_STOCK_MAX_NUM = this.PLAYER_BLUEPRINT_STOCK_MAX_NUM;
		ut.JEWEL_FREE = this.PLAYER_JEWEL_FREE;
		ut.JEWEL_PURCHASED = this.PLAYER_JEWEL_PURCHASED;
		ut.SHOW_DLG = this.PLAYER_SHOW_DLG;
		return ut;
	}

	/// <summary>
	/// Index i of ID and NUM is one item.
	/// </summary>
	public S_UT_ITEM GET_ITEM ()
	{
		S_UT_ITEM ut = new S_UT_ITEM ();
		ut.ID = this.ITEM_ID;
		ut.NUM = this.ITEM_NUM;
		return ut;
	}

	/// <summary>
	/// The level-up fields use wider types than the matching player fields: WATER_NOW and WATER_MAX
	/// are int here but ushort in S_UT_PLAYER's source fields. LV_UP_DIG_POINT holds the maximum,
	/// while PLAYER_DIG_POINT holds the current value.
	/// </summary>
	public S_UT_LV_UP GET_LV_UP ()
	{
		S_UT_LV_UP ut = new S_UT_LV_UP ();
		ut.LEVEL = this.LV_UP_LEVEL;
		ut.WATER_NOW = this.LV_UP_WATER_NOW;
		ut.WATER_MAX = this.LV_UP_WATER_MAX;
		ut.WATER_TO_RECOVER = this.LV_UP_WATER_TO_RECOVER;
		ut.FOOD_NOW = this.LV_UP_FOOD_NOW;
		ut.FOOD_MAX = this.LV_UP_FOOD_MAX;
		ut.DIG_POINT = this.LV_UP_DIG_POINT;
		return ut;
	}

	/// <summary>
	/// Mixes arrays with scalars. POINT_ID, QUEST_ID, PRESENT and REWARD_CARD are single values,
	/// and LOG_RESULT_QUEST_ID is one int, not the QUEST_CLEAR_ID array.
	/// </summary>
	public S_UT_LOG_RESULT GET_LOG_RESULT ()
	{
		S_UT_LOG_RESULT ut = new S_UT_LOG_RESULT ();
		ut.LEVEL = this.LOG_RESULT_LEVEL;
		ut.EXP = this.LOG_RESULT_EXP;
		ut.LOT_POINT = this.LOG_RESULT_LOT_POINT;
		ut.MATERIAL = this.LOG_RESULT_MATERIAL;
		ut.DIG_POINT = this.LOG_RESULT_DIG_POINT;
		ut.EQUIP_BEFORE = this.LOG_RESULT_EQUIP_BEFORE;
		ut.EQUIP_AFTER = this.LOG_RESULT_EQUIP_AFTER;
		ut.ITEM_ID_GET = this.LOG_RESULT_ITEM_ID_GET;
		ut.ITEM_NUM_GET = this.LOG_RESULT_ITEM_NUM_GET;
		ut.ITEM_ID_USE = this.LOG_RESULT_ITEM_ID_USE;
		ut.POINT_ID = this.LOG_RESULT_POINT_ID;
		ut.QUEST_ID = this.LOG_RESULT_QUEST_ID;
		ut.FIND_POINT = this.LOG_RESULT_FIND_POINT;
		ut.PRESENT = this.LOG_RESULT_PRESENT;
		ut.FOOD = this.LOG_RESULT_FOOD;
		ut.SHIP_HP = this.LOG_RESULT_SHIP_HP;
		ut.SHIP_SAILOR = this.LOG_RESULT_SHIP_SAILOR;
		ut.REWARD_CARD = this.LOG_RESULT_REWARD_CARD;
		return ut;
	}

}

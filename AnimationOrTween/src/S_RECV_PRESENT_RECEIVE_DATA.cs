/// <summary>
/// Reply to a gift claim. JSONPack fills the public fields from the reply by name, so renaming a
/// field or changing its type breaks the mapping for that key. The prefix on each field (PLAYER_,
/// PRESENT_, CARD_, QUEST_, ITEM_) marks the record that the GET_ methods below build from it.
/// </summary>
public class S_RECV_PRESENT_RECEIVE_DATA : JSONPack
{

	/// <summary>
	/// 受取ID配列
	/// </summary>
	public ulong[] RECV_ID;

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
	/// 受取タイプ
	/// </summary>
	public byte[] PRESENT_TYPE;

	/// <summary>
	/// 受取ID
	/// </summary>
	public ulong[] PRESENT_ID;

	/// <summary>
	/// 受取数（日数報酬の場合は 何日目）
	/// </summary>
	public int[] PRESENT_NUM;

	/// <summary>
	/// プレゼント詳細（ガチャの場合:id、カードの場合:マスターcard_id）
	/// </summary>
	public int[] PRESENT_DETAIL_ID;

	/// <summary>
	/// 送付者の解説（ゲーム運営, フレンド, 掘り, オークション管理者, GM）
	/// </summary>
	public byte[] PRESENT_SENDER_KIND;

	/// <summary>
	/// 送付者のUID（フレンドの場合）
	/// </summary>
	public ulong[] PRESENT_SENDER_UID;

	/// <summary>
	/// 送付日時
	/// </summary>
	public string[] PRESENT_SEND_DATE;

	/// <summary>
	/// 説明文を示すID（フレンドからのメッセージなどの場合は何日目か）
	/// </summary>
	public ushort[] PRESENT_EXPLAIN_ID;

	/// <summary>
	/// 理由を示すID（キャラ劇のストーリーIDなど）
	/// </summary>
	public ushort[] PRESENT_REASON_ID;

	/// <summary>
	/// カード整理
	/// </summary>
	public byte[] PRESENT_DELETE_FALG;

	/// <summary>
	/// プロフィールカード一括受取り用配列の数
	/// </summary>
	public int PRESENT_BUNDLE_REWARD_CNT;

	/// <summary>
	/// カードUID
	/// </summary>
	public ulong[] CARD_UID;

	/// <summary>
	/// カードID
	/// </summary>
	public int[] CARD_ID;

	/// <summary>
	/// カード現在レベル
	/// </summary>
	public byte[] CARD_LV;

	/// <summary>
	/// カードの現在開放されている限界突破ボード数
	/// </summary>
	public byte[] CARD_BREAK_COUNT;

	/// <summary>
	/// カードの現在認知台数，0は未認知
	/// </summary>
	public byte[] CARD_DEEDS;

	/// <summary>
	/// カード現在経験値
	/// </summary>
	public ushort[] CARD_EXP;

	/// <summary>
	/// カードの現在獲得済みのスキルID
	/// </summary>
	public ushort[] CARD_SKILL;

	/// <summary>
	/// カードの現在獲得済みのスキルのランク
	/// </summary>
	public byte[] CARD_SKILL_LV;

	/// <summary>
	/// カードフラグ
	/// </summary>
	public byte[] CARD_FLAG;

	/// <summary>
	/// プロフィールカードのマドゥのコツ効果を適用させるカードのマスタID
	/// </summary>
	public byte[] CARD_BONUS;

	/// <summary>
	/// 交換の場合，この被り分で交換されたマスタID
	/// </summary>
	public byte[] CARD_BRING_COST;

	/// <summary>
	/// 所持プロフィールカードを交換した場合,使用したカードのマスタID
	/// </summary>
	public int[] CARD_AWAKE_COST;

	/// <summary>
	/// 奥義が上がりにくい場合１
	/// </summary>
	public ushort[] CARD_FIRE_NP;

	/// <summary>
	/// プロフィールカードの所持台数ロックの状態
	/// </summary>
	public byte[] CARD_LOCK_FLAG;

	/// <summary>
	/// スキルツリーで取得するスキルポイントを設定するステータスのID
	/// </summary>
	public byte[] CARD_SKILL_POINT;

	/// <summary>
	/// 連携パートナー，船大工，スキルツリーの成り金を設定しているプロフィールカード
	/// </summary>
	public byte[] CARD_PRESET_FLAG;

	/// <summary>
	/// 最終行動日時
	/// </summary>
	public int[] CARD_TMSTAMP;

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
	/// アイテムID
	/// </summary>
	public ushort[] ITEM_ID;

	/// <summary>
	/// アイテム数
	/// </summary>
	public ushort[] ITEM_NUM;


	/// <summary>
	/// The parameterless constructor stays because fields are filled after construction rather than
	/// passed in.
	/// </summary>
	public S_RECV_PRESENT_RECEIVE_DATA ()
	{
	}

	/// <summary>
	/// Copies every PLAYER_ field into a new S_UT_PLAYER. Arrays such as BLUE_PRINT, BLUE_PRINT_UID
	/// and BLUE_PRINT_LOCKFLAG are assigned by reference, so the record and this reply share them
	/// and a change through either is seen by both. A field left out here keeps its default in the
	/// record, so a new PLAYER_ field needs a line here and in the same method of
	/// S_RECV_DIG_END_DATA.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER ()
	{
		// A new record is built on every call, so two calls give two separate objects that still
		// share the same arrays.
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
	/// The PRESENT_ arrays are parallel, and index i across TYPE, ID, NUM and the rest describes
	/// one gift. Nothing here checks that their lengths match. BUNDLE_REWARD_CNT is a single count,
	/// not a per-gift entry.
	/// </summary>
	public S_UT_PRESENT GET_PRESENT ()
	{
		S_UT_PRESENT ut = new S_UT_PRESENT ();
		ut.TYPE = this.PRESENT_TYPE;
		ut.ID = this.PRESENT_ID;
		ut.NUM = this.PRESENT_NUM;
		ut.DETAIL_ID = this.PRESENT_DETAIL_ID;
		ut.SENDER_KIND = this.PRESENT_SENDER_KIND;
		ut.SENDER_UID = this.PRESENT_SENDER_UID;
		ut.SEND_DATE = this.PRESENT_SEND_DATE;
		ut.EXPLAIN_ID = this.PRESENT_EXPLAIN_ID;
		ut.REASON_ID = this.PRESENT_REASON_ID;
		ut.DELETE_FALG = this.PRESENT_DELETE_FALG;
		ut.BUNDLE_REWARD_CNT = this.PRESENT_BUNDLE_REWARD_CNT;
		return ut;
	}

	/// <summary>
	/// The CARD_ arrays are parallel per card and are handed over by reference without copying. A
	/// null array from the reply stays null in the record.
	/// </summary>
	public S_UT_CARD GET_CARD ()
	{
		S_UT_CARD ut = new S_UT_CARD ();
		ut.UID = this.CARD_UID;
		ut.ID = this.CARD_ID;
		ut.LV = this.CARD_LV;
		ut.BREAK_COUNT = this.CARD_BREAK_COUNT;
		ut.DEEDS = this.CARD_DEEDS;
		ut.EXP = this.CARD_EXP;
		ut.SKILL = this.CARD_SKILL;
		ut.SKILL_LV = this.CARD_SKILL_LV;
		ut.FLAG = this.CARD_FLAG;
		ut.BONUS = this.CARD_BONUS;
		ut.BRING_COST = this.CARD_BRING_COST;
		ut.AWAKE_COST = this.CARD_AWAKE_COST;
		ut.FIRE_NP = this.CARD_FIRE_NP;
		ut.LOCK_FLAG = this.CARD_LOCK_FLAG;
		ut.SKILL_POINT = this.CARD_SKILL_POINT;
		ut.PRESET_FLAG = this.CARD_PRESET_FLAG;
		ut.TMSTAMP = this.CARD_TMSTAMP;
		return ut;
	}

	/// <summary>
	/// QUEST_CLEAR_ID is copied alongside the per-quest arrays, but nothing here ties its length to
	/// QUEST_ID.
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
	/// ITEM_ID[i] and ITEM_NUM[i] form one item pair, and both arrays are passed on as received.
	/// </summary>
	public S_UT_ITEM GET_ITEM ()
	{
		S_UT_ITEM ut = new S_UT_ITEM ();
		ut.ID = this.ITEM_ID;
		ut.NUM = this.ITEM_NUM;
		return ut;
	}

}

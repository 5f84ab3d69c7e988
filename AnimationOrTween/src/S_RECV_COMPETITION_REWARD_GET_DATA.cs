/// <summary>
/// Holds the reply to a competition reward claim: a full set of PLAYER_ fields plus two ranking
/// values. GET_PLAYER copies every PLAYER_ field into a new S_UT_PLAYER under the same name without
/// the prefix. RANKING and TOTAL_RANKING are not part of any getter, so callers read them straight
/// from this object. The same PLAYER_ field list and GET_PLAYER mapping appear in
/// S_RECV_WARP_EXEC_DATA, so adding a player field means editing both classes.
/// </summary>
public class S_RECV_COMPETITION_REWARD_GET_DATA : JSONPack{
	public string PLAYER_NAME;	//プレーヤー名
	public string PLAYER_SELF_INTRODUCTION;	//自己紹介文
	public ushort PLAYER_WATER_NOW;	//現在の水
	public ushort PLAYER_WATER_MAX;	//現在の水の最大値
	public byte PLAYER_FOOD_NOW;	//現在の食料
	public byte PLAYER_FOOD_MAX;	//現在の食料の最大値
	/// <summary>
	/// PLAYER_SILVER is a signed int, so its range is up to 2147483647 and it can also hold
	/// negative values.
	/// </summary>
	public int PLAYER_SILVER;	//所持金
	public ushort PLAYER_MILEAGE;	//マイレージ
	public int PLAYER_WATER_TO_RECOVER;	//水の回復にかかる時間
	public int PLAYER_LOTTERY_POINT;	//福引きポイント
	public int PLAYER_CARD_MAX_NUM;	//カード所持最大数
	public int PLAYER_CARD_MAX;	//所持可能なカードの最大数
	public byte PLAYER_LEVEL;	//レベル
	public byte PLAYER_MAX_LEVEL;	//最大レベル
	/// <summary>
	/// EXP and EXP_ADD are passed on separately, and nothing here computes progress between them.
	/// </summary>
	public int PLAYER_EXP;	//経験値（次のレベルまでに必要な経験値）
	public int PLAYER_EXP_ADD;	//すでに獲得している経験値
	/// <summary>
	/// The array types differ by field: BLUE_PRINT holds ushort IDs, while BLUE_PRINT_UID below
	/// holds ulong values.
	/// </summary>
	public ushort[] PLAYER_BLUE_PRINT;	//建造可能な船舶IDリスト
	public int PLAYER_MATERIAL_SHIP;	//建造資材(船)
	public int PLAYER_MATERIAL_SHIP_MAX;	//建造資材(船)最大保持数
	public byte PLAYER_MATERIAL_REPAIR;	//修復資材
	public ushort PLAYER_DIG_POINT;	//トレジャー
	public byte PLAYER_EXEC_FLAG;	//カーペンター修理実行中判定
	public byte PLAYER_NOTICE_FREE_LOT;	//福引データ変更判定
	public ushort PLAYER_NOTICE_FRIEND_NUM;	//新規フレンドリクエスト数
	public ushort PLAYER_NOTICE_PRESENT_NUM;	//新規プレゼント数
	public byte PLAYER_NOTICE_RENTAL_RETURN;	//期限切れ貸し出し艦
	public byte PLAYER_NOTICE_DAILY_QUEST;	//デイリークエスト完了通知
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;	//報酬管理数
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;	//ドロップ報酬ショップ 通知フラグ
	public int PLAYER_FEVER_RUIN_ID;	//フィーバー海域ID
	public string PLAYER_FEVER_END_DATE;	//フィーバー海域解放終了日時
	public int PLAYER_TOTAL_LOGIN_DAY;	//累計ログイン日数
	public byte PLAYER_CARD_STOCK_MAX_NUM;	//カード 預入れ可能枚数
	public byte PLAYER_SHIP_STOCK_MAX_NUM;	//船 預入れ可能枚数
	public int PLAYER_CARPENTER_POSITION;	//カーペンター配属位置
	public byte PLAYER_TUTORIAL_FLAG;	//チュートリアル実施状態フラグ
	public byte PLAYER_SYSTEM_LEVEL_CAP;	//創業レベル上限(0：無効、1：有効)
	public byte PLAYER_LADDER_PVP_HINT;	//ランク対戦ヒント
	public int PLAYER_VIP_LEVEL;	//VIPレベル
	public byte PLAYER_VIP_FREE_FLAG;	//VIP受取判定
	public int PLAYER_FREE_VITAL_NUM;	//体力回復回数（無料）
	public int PLAYER_FREE_GACHA_NUM;	//ガチャ回数（無料）
	public int PLAYER_FREE_DIG_NUM;	//トレジャー発掘回数（無料）
	public int PLAYER_FREE_PVP_NUM;	//大統一艦隊PvP回数（無料）
	public int PLAYER_FIRST_CHARGE_FLAG;	//初回定額ガチャチャージ判定
	/// <summary>
	/// PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are passed as two separate arrays, and
	/// nothing checks that they have the same length.
	/// </summary>
	public ulong[] PLAYER_BLUE_PRINT_UID;	//装備保管 貸出艦UID
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;	//装備保管 ロックフラグ
	public byte PLAYER_KEYMAP_COMMAND_STEP;	//キーマップ司令部レベル
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;	//初心者向けチャレンジ
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;	//艦艇装備預かり所
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;	//艦隊司令部設計図預かり所
	/// <summary>
	/// Free and paid jewels are kept as two ushort counts, each capped at 65535, and are never
	/// added together here.
	/// </summary>
	public ushort PLAYER_JEWEL_FREE;	//無料ジュエル数
	public ushort PLAYER_JEWEL_PURCHASED;	//有料ジュエル数
	public byte PLAYER_SHOW_DLG;	//定額率
	/// <summary>
	/// These two ranking values have no S_UT_ wrapper and are read directly from this object.
	/// </summary>
	public int RANKING;	//ランキング
	public int TOTAL_RANKING;	//団結ランキング

	/// <summary>
	/// Builds a new S_UT_PLAYER from the fifty-five PLAYER_ fields, one assignment per field with
	/// no conversion.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER(){
		return(new S_UT_PLAYER(){
			NAME				= PLAYER_NAME
		,	SELF_INTRODUCTION			= PLAYER_SELF_INTRODUCTION
		,	WATER_NOW			= PLAYER_WATER_NOW
		,	WATER_MAX			= PLAYER_WATER_MAX
		,	FOOD_NOW			= PLAYER_FOOD_NOW
		,	FOOD_MAX			= PLAYER_FOOD_MAX
		,	SILVER				= PLAYER_SILVER
		,	MILEAGE				= PLAYER_MILEAGE
		,	WATER_TO_RECOVER			= PLAYER_WATER_TO_RECOVER
		,	LOTTERY_POINT			= PLAYER_LOTTERY_POINT
		,	CARD_MAX_NUM			= PLAYER_CARD_MAX_NUM
		,	CARD_MAX			= PLAYER_CARD_MAX
		,	LEVEL				= PLAYER_LEVEL
		,	MAX_LEVEL			= PLAYER_MAX_LEVEL
		,	EXP				= PLAYER_EXP
		,	EXP_ADD				= PLAYER_EXP_ADD
		,	BLUE_PRINT			= PLAYER_BLUE_PRINT
		,	MATERIAL_SHIP			= PLAYER_MATERIAL_SHIP
		,	MATERIAL_SHIP_MAX			= PLAYER_MATERIAL_SHIP_MAX
		,	MATERIAL_REPAIR			= PLAYER_MATERIAL_REPAIR
		,	DIG_POINT			= PLAYER_DIG_POINT
		,	EXEC_FLAG			= PLAYER_EXEC_FLAG
		,	NOTICE_FREE_LOT			= PLAYER_NOTICE_FREE_LOT
		,	NOTICE_FRIEND_NUM			= PLAYER_NOTICE_FRIEND_NUM
		,	NOTICE_PRESENT_NUM			= PLAYER_NOTICE_PRESENT_NUM
		,	NOTICE_RENTAL_RETURN			= PLAYER_NOTICE_RENTAL_RETURN
		,	NOTICE_DAILY_QUEST			= PLAYER_NOTICE_DAILY_QUEST
		,	NOTICE_BUNDLE_REWARD_NUM			= PLAYER_NOTICE_BUNDLE_REWARD_NUM
		,	NOTICE_SALVAGE_SHOP_RESET			= PLAYER_NOTICE_SALVAGE_SHOP_RESET
		,	FEVER_RUIN_ID			= PLAYER_FEVER_RUIN_ID
		,	FEVER_END_DATE			= PLAYER_FEVER_END_DATE
		,	TOTAL_LOGIN_DAY			= PLAYER_TOTAL_LOGIN_DAY
		,	CARD_STOCK_MAX_NUM			= PLAYER_CARD_STOCK_MAX_NUM
		,	SHIP_STOCK_MAX_NUM			= PLAYER_SHIP_STOCK_MAX_NUM
		,	CARPENTER_POSITION			= PLAYER_CARPENTER_POSITION
		,	TUTORIAL_FLAG			= PLAYER_TUTORIAL_FLAG
		,	SYSTEM_LEVEL_CAP			= PLAYER_SYSTEM_LEVEL_CAP
		,	LADDER_PVP_HINT			= PLAYER_LADDER_PVP_HINT
		,	VIP_LEVEL			= PLAYER_VIP_LEVEL
		,	VIP_FREE_FLAG			= PLAYER_VIP_FREE_FLAG
		,	FREE_VITAL_NUM			= PLAYER_FREE_VITAL_NUM
		,	FREE_GACHA_NUM			= PLAYER_FREE_GACHA_NUM
		,	FREE_DIG_NUM			= PLAYER_FREE_DIG_NUM
		,	FREE_PVP_NUM			= PLAYER_FREE_PVP_NUM
		,	FIRST_CHARGE_FLAG			= PLAYER_FIRST_CHARGE_FLAG
		,	BLUE_PRINT_UID			= PLAYER_BLUE_PRINT_UID
		,	BLUE_PRINT_LOCKFLAG			= PLAYER_BLUE_PRINT_LOCKFLAG
		,	KEYMAP_COMMAND_STEP			= PLAYER_KEYMAP_COMMAND_STEP
		,	BEGINNER_CHALLENGE_FLAG			= PLAYER_BEGINNER_CHALLENGE_FLAG
		,	SHIP_PART_STOCK_MAX_NUM			= PLAYER_SHIP_PART_STOCK_MAX_NUM
		,	BLUEPRINT_STOCK_MAX_NUM			= PLAYER_BLUEPRINT_STOCK_MAX_NUM
		,	JEWEL_FREE			= PLAYER_JEWEL_FREE
		,	JEWEL_PURCHASED			= PLAYER_JEWEL_PURCHASED
		,	SHOW_DLG			= PLAYER_SHOW_DLG
		});
	}
}

/// <summary>
/// Holds the reply to a warp as flat public fields for several areas at once: quests, the player,
/// the fleet, port information, the base at the point, an idle character, a skill and competition
/// clear times. Six GET_ methods each build a new S_UT_ object from one prefix group, so a caller
/// updates each area from its own getter. CANCEL_ID, SKILL_OFFICER_UID, SKILL_ID and CLEAR_TIME
/// belong to no getter and must be read directly. GET_PLAYER matches the mapping in
/// S_RECV_COMPETITION_REWARD_GET_DATA field for field.
/// </summary>
public class S_RECV_WARP_EXEC_DATA : JSONPack{
	/// <summary>
	/// The six QUEST_ arrays have no descriptive comments of their own and are only grouped by
	/// GET_QUEST, with no check that their lengths match.
	/// </summary>
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;
	/// <summary>
	/// This PLAYER_ block is the same fifty-five-field list used in the reward reply, so the two
	/// lists should change together.
	/// </summary>
	public string PLAYER_NAME;	//プレーヤー名
	public string PLAYER_SELF_INTRODUCTION;	//自己紹介文
	public ushort PLAYER_WATER_NOW;	//現在の水
	public ushort PLAYER_WATER_MAX;	//現在の水の最大値
	public byte PLAYER_FOOD_NOW;	//現在の食料
	public byte PLAYER_FOOD_MAX;	//現在の食料の最大値
	public int PLAYER_SILVER;	//所持金
	public ushort PLAYER_MILEAGE;	//マイレージ
	public int PLAYER_WATER_TO_RECOVER;	//水の回復にかかる時間
	public int PLAYER_LOTTERY_POINT;	//福引きポイント
	public int PLAYER_CARD_MAX_NUM;	//カード所持最大数
	public int PLAYER_CARD_MAX;	//所持可能なカードの最大数
	public byte PLAYER_LEVEL;	//レベル
	public byte PLAYER_MAX_LEVEL;	//最大レベル
	public int PLAYER_EXP;	//経験値（次のレベルまでに必要な経験値）
	public int PLAYER_EXP_ADD;	//すでに獲得している経験値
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
	public ulong[] PLAYER_BLUE_PRINT_UID;	//装備保管 貸出艦UID
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;	//装備保管 ロックフラグ
	public byte PLAYER_KEYMAP_COMMAND_STEP;	//キーマップ司令部レベル
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;	//初心者向けチャレンジ
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;	//艦艇装備預かり所
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;	//艦隊司令部設計図預かり所
	public ushort PLAYER_JEWEL_FREE;	//無料ジュエル数
	public ushort PLAYER_JEWEL_PURCHASED;	//有料ジュエル数
	public byte PLAYER_SHOW_DLG;	//定額率
	/// <summary>
	/// FLEET_ fields cover the fleet's location, its layout and its state, and all fourteen go into
	/// GET_FLEET.
	/// </summary>
	public int FLEET_POINT_ID;	//現在地ポイントマスタID
	public byte FLEET_SEAMAP_ID;	//出航海域
	/// <summary>
	/// The coordinates are ushort values, so each axis ranges from 0 to 65535.
	/// </summary>
	public ushort FLEET_STAY_X;	//艦隊のX座標
	public ushort FLEET_STAY_Y;	//艦隊のY座標
	public byte FLEET_FORMATION;	//艦隊陣形
	public byte FLEET_ACTIVE;	//艦隊出航フラグ
	/// <summary>
	/// The ship and captain UID arrays are passed on separately, and nothing checks that their
	/// lengths line up.
	/// </summary>
	public ulong[] FLEET_SHIP_UID;	//配置船舶UID
	public ulong[] FLEET_CAP_UID_AP;	//配置提督UID
	public ulong[] FLEET_CAP_UID_CP;	//配置勲章UID
	public ulong[] FLEET_CAP_UID_BP;	//配置船装備UID
	public byte FLEET_MORAL;	//艦隊の士気
	public int FLEET_LAST_PONT_ID;	//母港ポイントID
	public byte FLEET_SNEAK_FLAG;	//潜入状態
	public int[] FLEET_OFFICER_COLLECTION_ID;	//配置提督コレクションID
	/// <summary>
	/// PORTINFO_TRADE_ID is the only array among the nine port fields.
	/// </summary>
	public ushort[] PORTINFO_TRADE_ID;	//交易品変動ID
	public byte PORTINFO_ALLY_NATION_ID;	//友好国ID
	public byte PORTINFO_ENEMY_NATION_ID;	//敵対国ID
	public byte PORTINFO_SEA_DANGER;	//ポイント危険度
	public ushort PORTINFO_FASHION_ID;	//衣装ID
	public byte PORTINFO_FIRST_ENTER;	//初回入港可否
	public byte PORTINFO_PERMIT_ENTER;	//入港許可
	public byte PORTINFO_NEED_PEERAGE;	//入港に必要な爵位
	public byte PORTINFO_ENABLE_WARP;	//ワープフラグ
	/// <summary>
	/// CANCEL_ID has no getter and is read directly.
	/// </summary>
	public int[] CANCEL_ID;	//解放ポイント
	/// <summary>
	/// The five POINT_BASE_ fields feed GET_POINT_BASE, with INTIMACY passed as a byte array.
	/// </summary>
	public byte POINT_BASE_CITY_LV;	//都市レベル
	public ushort POINT_BASE_INVESTMENT;	//出資額
	public byte POINT_BASE_ALLIANCE_PORT;	//提督鎮守府
	public byte[] POINT_BASE_INTIMACY;	//親密度
	public ushort POINT_BASE_INVEST_UNIT;	//支援単位
	/// <summary>
	/// The four IDLE_ fields feed GET_IDLE, and IDLE_ENCOUNTER is kept as a raw byte.
	/// </summary>
	public ushort IDLE_ID;	//アイドルポイントID
	public byte IDLE_INTIMACY;	//アイドル親密度
	public byte IDLE_JEALOUSY;	//アイドルジェラシー
	public byte IDLE_ENCOUNTER;	//潜入判定
	/// <summary>
	/// SKILL_OFFICER_UID and SKILL_ID have no getter and are read directly.
	/// </summary>
	public ulong SKILL_OFFICER_UID;	//提督UID
	public ushort SKILL_ID;	//取得済みスキルID
	/// <summary>
	/// CLEAR_TIME is kept as a string array that nothing here parses, and it belongs to no getter.
	/// </summary>
	public string[] CLEAR_TIME;	//陣営戦第1戦クリア日時

	/// <summary>
	/// Groups the six QUEST_ arrays into one S_UT_QUEST without any checks.
	/// </summary>
	public S_UT_QUEST GET_QUEST(){
		return(new S_UT_QUEST(){
			ID				= QUEST_ID,
			PROC				= QUEST_PROC,
			RESULT				= QUEST_RESULT,
			PARAM				= QUEST_PARAM,
			CLEAR_ID				= QUEST_CLEAR_ID,
			ACCEPT_DATE				= QUEST_ACCEPT_DATE
		});
	}
	/// <summary>
	/// Builds a new S_UT_PLAYER with the same field-by-field mapping as the reward reply.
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
	/// <summary>
	/// Builds a new S_UT_FLEET from the fourteen FLEET_ fields, passing scalars and arrays through
	/// unchanged.
	/// </summary>
	public S_UT_FLEET GET_FLEET(){
		return(new S_UT_FLEET(){
			POINT_ID			= FLEET_POINT_ID
		,	SEAMAP_ID			= FLEET_SEAMAP_ID
		,	STAY_X				= FLEET_STAY_X
		,	STAY_Y				= FLEET_STAY_Y
		,	FORMATION			= FLEET_FORMATION
		,	ACTIVE				= FLEET_ACTIVE
		,	SHIP_UID			= FLEET_SHIP_UID
		,	CAP_UID_AP			= FLEET_CAP_UID_AP
		,	CAP_UID_CP			= FLEET_CAP_UID_CP
		,	CAP_UID_BP			= FLEET_CAP_UID_BP
		,	MORAL				= FLEET_MORAL
		,	LAST_PONT_ID			= FLEET_LAST_PONT_ID
		,	SNEAK_FLAG			= FLEET_SNEAK_FLAG
		,	OFFICER_COLLECTION_ID			= FLEET_OFFICER_COLLECTION_ID
		});
	}
	/// <summary>
	/// Builds a new S_UT_PORTINFO from the nine PORTINFO_ fields.
	/// </summary>
	public S_UT_PORTINFO GET_PORTINFO(){
		return(new S_UT_PORTINFO(){
			TRADE_ID			= PORTINFO_TRADE_ID
		,	ALLY_NATION_ID			= PORTINFO_ALLY_NATION_ID
		,	ENEMY_NATION_ID			= PORTINFO_ENEMY_NATION_ID
		,	SEA_DANGER			= PORTINFO_SEA_DANGER
		,	FASHION_ID			= PORTINFO_FASHION_ID
		,	FIRST_ENTER			= PORTINFO_FIRST_ENTER
		,	PERMIT_ENTER			= PORTINFO_PERMIT_ENTER
		,	NEED_PEERAGE			= PORTINFO_NEED_PEERAGE
		,	ENABLE_WARP			= PORTINFO_ENABLE_WARP
		});
	}
	/// <summary>
	/// Builds a new S_UT_POINT_BASE from the five POINT_BASE_ fields.
	/// </summary>
	public S_UT_POINT_BASE GET_POINT_BASE(){
		return(new S_UT_POINT_BASE(){
			CITY_LV			= POINT_BASE_CITY_LV
		,	INVESTMENT			= POINT_BASE_INVESTMENT
		,	ALLIANCE_PORT			= POINT_BASE_ALLIANCE_PORT
		,	INTIMACY			= POINT_BASE_INTIMACY
		,	INVEST_UNIT			= POINT_BASE_INVEST_UNIT
		});
	}
	/// <summary>
	/// Builds a new S_UT_IDLE from the four IDLE_ fields.
	/// </summary>
	public S_UT_IDLE GET_IDLE(){
		return(new S_UT_IDLE(){
			ID				= IDLE_ID
		,	INTIMACY			= IDLE_INTIMACY
		,	JEALOUSY			= IDLE_JEALOUSY
		,	ENCOUNTER			= IDLE_ENCOUNTER
		});
	}
}

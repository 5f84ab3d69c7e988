/*
 * Holds the server's palace replies as flat JSONPack records and regroups their prefixed fields
 * into smaller S_UT_* objects for the rest of the client. S_RECV_PALACE_PRESENTATION_DATA carries
 * reply 200 with kingdom, album, player, presentation, level-up, skill, quest and voyage-log
 * fields. S_RECV_PALACE_READY_DATA carries the ready reply with album, kingdom, relation, water,
 * keymap, officer, crew card and campaign fields, and the tutorial reply 202 adds no fields of its
 * own. Each GET_ method builds a new object on every call by assigning the matching fields one to
 * one, with no checks or conversion. Fields that no getter takes must be read from the message
 * itself.
 */
using UnityEngine;
using Ionic.Zlib;


// 宮殿情報 団員情報
//==================================================================================
//	RECV: 200	<-	palace
//==================================================================================
public class S_RECV_PALACE_PRESENTATION_DATA : JSONPack
{
	/// <summary>
	/// No GET_ method in this class takes DISCOVERY_ID, so callers read it straight from the
	/// message.
	/// </summary>
	public ushort	DISCOVERY_ID;					// 図鑑表示ID

	// 国家情報
	public byte		PL_KINGDOM_ID = 0;				// 国家情報：国家ID
	/// <summary>
	/// Array fields here start as null, and the getters assign whatever they hold, null included,
	/// so consumers of the S_UT_* objects must allow for a missing array.
	/// </summary>
	public byte[]	PL_KINGDOM_INTIMACY = null;		// 国家情報：親密度（国家ID）
	/// <summary>
	/// ushort limits each entry to 0–65535, so a contribution or fame value above that cannot be
	/// held in this array.
	/// </summary>
	public ushort[]	PL_KINGDOM_CONTRIBUTION = null;	// 国家情報：貢献度（国家ID）国家の場合はFAMEの値
	public byte[]	PL_KINGDOM_PEERAGE = null;		// 国家情報：爵位（国家ID）国家の場合は常に0
	// 図鑑情報
	public ushort[]	ALBUM_DISCOVER_DISCOVER_ID = null;	// 図鑑情報：発見済み生物ID
	public byte[]	ALBUM_DISCOVER_REPORT = null;		// 図鑑情報：発見済み生物の有無（呼び出す引数はDISCOVER_IDではなく、発見生物種類数）
	public ushort[]	ALBUM_DISCOVER_FISHING_CNT = null;	// 図鑑情報：発見生物釣り数（発見生物種類数）
	public ushort[]	ALBUM_DISCOVER_TOTAL_LENGTH = null;	// 図鑑情報：発見生物最大サイズ（発見生物種類数）
	/// <summary>
	/// WEIGHT is the only uint array in the album group while the others are ushort, so weights
	/// above 65535 fit here but lengths and counts do not.
	/// </summary>
	public uint[]	ALBUM_DISCOVER_WEIGHT = null;		// 図鑑情報：発見生物最大重量（発見生物種類数）
	public ushort[]	ALBUM_DISCOVER_CHART_ID = null;		// 図鑑情報：発見生物最大数帳面ID（発見生物種類数）

	// プレイヤー情報
	public string	PLAYER_NAME = null;					// キャラクター名
	/// <summary>
	/// From PLAYER_NAME to PLAYER_SHOW_DLG every PLAYER_ field has a same-named member in
	/// GET_PLAYER; a new field added here also needs a matching line there, or consumers of
	/// S_UT_PLAYER never see it.
	/// </summary>
	public string	PLAYER_SELF_INTRODUCTION = null;
	/// <summary>
	/// Current and maximum water are ushort here but int in the LV_UP_ group, so the same kind of
	/// quantity has different ranges in the two groups.
	/// </summary>
	public ushort	PLAYER_WATER_NOW;
	public ushort	PLAYER_WATER_MAX;
	public byte		PLAYER_FOOD_NOW;
	public byte		PLAYER_FOOD_MAX;
	/// <summary>
	/// PRESENTATION_SILVER further down is a separate field; GET_PLAYER reads only this one.
	/// </summary>
	public int		PLAYER_SILVER;
	public ushort	PLAYER_MILEAGE;						// マイル（36/0x24）
	public int		PLAYER_WATER_TO_RECOVER;			// 水不足所持量
	public int		PLAYER_LOTTERY_POINT;				// 富くじ保有ポイント
	public int		PLAYER_CARD_MAX_NUM;				// 船員所持可能最大値
	public int		PLAYER_CARD_MAX;					// 団員数上限
	public byte		PLAYER_LEVEL;
	public byte		PLAYER_MAX_LEVEL;
	public int		PLAYER_EXP;							// 経験値
	public int		PLAYER_EXP_ADD;						// 次のレベルに上がるまで必要な経験値
	public ushort[]	PLAYER_BLUE_PRINT = null;
	public int		PLAYER_MATERIAL_SHIP;
	public int		PLAYER_MATERIAL_SHIP_MAX;
	public byte		PLAYER_MATERIAL_REPAIR;				// 素材（39/0x27）
	public ushort	PLAYER_DIG_POINT;					// 発掘ポイント
	public byte		PLAYER_EXEC_FLAG;
	public byte		PLAYER_NOTICE_FREE_LOT;
	public ushort	PLAYER_NOTICE_FRIEND_NUM;			// フレンド
	public ushort	PLAYER_NOTICE_PRESENT_NUM;
	public byte		PLAYER_NOTICE_RENTAL_RETURN;
	public byte		PLAYER_NOTICE_DAILY_QUEST;
	public int		PLAYER_NOTICE_BUNDLE_REWARD_NUM;	// 受け取っていないアイテム一括ボーナス報酬個数
	public byte		PLAYER_NOTICE_SALVAGE_SHOP_RESET;	// 海寄屋リセット通知
	public int		PLAYER_FEVER_RUIN_ID;
	/// <summary>
	/// Kept as the raw string from the message; nothing in this class parses it, so any date
	/// handling happens in the consumer.
	/// </summary>
	public string	PLAYER_FEVER_END_DATE;
	public int		PLAYER_TOTAL_LOGIN_DAY;				// トータルログイン日数
	public byte		PLAYER_CARD_STOCK_MAX_NUM;			// 団員ストック認証数
	public byte		PLAYER_SHIP_STOCK_MAX_NUM;			// 船ストック認証数
	public int	PLAYER_CARPENTER_POSITION;			// 造船士配置ポイント
	public byte		PLAYER_TUTORIAL_FLAG;
	public byte		PLAYER_SYSTEM_LEVEL_CAP;
	public byte		PLAYER_LADDER_PVP_HINT;             // ラダー対戦ヒント  0：未発生 1：発生済み 2：会話終了済み
	public int		PLAYER_VIP_LEVEL;					// VIP クラス
	public byte		PLAYER_VIP_FREE_FLAG;				// 管理人室周回解除フラグ
	public int		PLAYER_FREE_VITAL_NUM;				// 水場本日利用可能回数
	public int		PLAYER_FREE_GACHA_NUM;				// 港司館本日利用可能回数
	public int		PLAYER_FREE_DIG_NUM;				// 挑戦本日利用可能回数
	public int		PLAYER_FREE_PVP_NUM;				// 手合わせ本日利用可能回数
	public int		PLAYER_FIRST_CHARGE_FLAG;			// チャージ初回フラグ
	/// <summary>
	/// Assigned alongside PLAYER_BLUE_PRINT_LOCKFLAG into the same S_UT_PLAYER, and nothing here
	/// checks that the two arrays share a length.
	/// </summary>
	public ulong[]	PLAYER_BLUE_PRINT_UID = null;		// 青写真：UID 空の場所は0が入る
	public byte[]	PLAYER_BLUE_PRINT_LOCKFLAG = null;	// 青写真：ロックフラグ
	/// <summary>
	/// The ready reply has its own KEYMAP_COMMAND_STEP that no getter there returns, whereas this
	/// field does travel through GET_PLAYER.
	/// </summary>
	public byte		PLAYER_KEYMAP_COMMAND_STEP;	// キーマップ：司令室進行具合
	public int		PLAYER_BEGINNER_CHALLENGE_FLAG;		// 初心者向けチャレンジ
	public byte		PLAYER_SHIP_PART_STOCK_MAX_NUM;		// パーツストック上限数
	public byte		PLAYER_BLUEPRINT_STOCK_MAX_NUM;		// 青写真ストック上限数
	/// <summary>
	/// Free and purchased balances are separate ushort fields, and neither this class nor
	/// GET_PLAYER adds them together.
	/// </summary>
	public ushort	PLAYER_JEWEL_FREE;					// 保有プリプリ（無償）
	public ushort	PLAYER_JEWEL_PURCHASED;				// 保有プリプリ（課金）
	public byte	PLAYER_SHOW_DLG;					// 情報表示フラグ

	// プレゼンテーション
	public int		PRESENTATION_SILVER;				// 現在銀貨量
	/// <summary>
	/// GET_PRESENTATION returns these four; INTIMACY is a byte (0–255) and CONTRIBUTION a ushort
	/// (0–65535), while SILVER and FAME are int.
	/// </summary>
	public byte		PRESENTATION_INTIMACY;
	public ushort	PRESENTATION_CONTRIBUTION;
	public int		PRESENTATION_FAME;					// 名声

	// レベルアップ情報
	public byte		LV_UP_LEVEL;
	/// <summary>
	/// These level-up water fields are int while PLAYER_WATER_NOW and PLAYER_WATER_MAX are ushort;
	/// GET_LV_UP assigns them as they stand.
	/// </summary>
	public int		LV_UP_WATER_NOW;
	public int		LV_UP_WATER_MAX;
	public int		LV_UP_WATER_TO_RECOVER;
	public byte		LV_UP_FOOD_NOW;
	public byte		LV_UP_FOOD_MAX;
	public ushort	LV_UP_DIG_POINT;

	// スキル情報
	public ushort	SKILL_ID;			// 海運技術Index
	/// <summary>
	/// SKILL_ID and SKILL_LV are left out of every getter and must be read from the message
	/// directly.
	/// </summary>
	public byte		SKILL_LV;			// 海運技術LV

	// クエスト情報
	public int[]	QUEST_ID = null;
	/// <summary>
	/// GET_QUEST packs these four arrays together with QUEST_CLEAR_ID and QUEST_ACCEPT_DATE into
	/// one S_UT_QUEST, so the clear and accept lists reach consumers through the same object.
	/// </summary>
	public byte[]	QUEST_PROC = null;
	public byte[]	QUEST_RESULT = null;
	public ushort[]	QUEST_PARAM = null;
	
	// クエストクリア情報
	public int[]	QUEST_CLEAR_ID = null;					// クリアしたクエストID
	
	// クエスト受注情報
	public string[]	QUEST_ACCEPT_DATE = null;				// クエスト受注日時

	// 航海ログリザルト情報
	public byte[]	LOG_RESULT_LEVEL = null;				// LV up
	/// <summary>
	/// Most voyage-log values are arrays, but POINT_ID, QUEST_ID, PRESENT and REWARD_CARD are
	/// single values; GET_LOG_RESULT passes both kinds across one to one.
	/// </summary>
	public int[]	LOG_RESULT_EXP = null;					// 経験値
	public int[]	LOG_RESULT_LOT_POINT = null;			// 富くじポイント
	public int[]	LOG_RESULT_MATERIAL = null;				// 素材
	public int[]	LOG_RESULT_DIG_POINT = null;			// 発掘ポイント
	/// <summary>
	/// The before and after equipment arrays are handed over without a length check, so any pairing
	/// of their entries is left to the consumer.
	/// </summary>
	public ushort[]	LOG_RESULT_EQUIP_BEFORE = null;			// 装備交換：交換元
	public ushort[]	LOG_RESULT_EQUIP_AFTER = null;			// 装備交換：交換先
	public ushort[]	LOG_RESULT_ITEM_ID_GET = null;			// 入手アイテムID
	public ushort[]	LOG_RESULT_ITEM_NUM_GET = null;			// 入手アイテム数
	public ushort[]	LOG_RESULT_ITEM_ID_USE = null;			// 消費アイテムID
	public int		LOG_RESULT_POINT_ID;					// 発見地点ID
	public int		LOG_RESULT_QUEST_ID;					// 受けていたクエストのID（0の場合:通常航海 != 0:その航海をクエストと仮定して終了した扱い）
	public int[]	LOG_RESULT_FIND_POINT = null;			// 発見地点数
	public byte		LOG_RESULT_PRESENT;						// 特産品
	public byte[]	LOG_RESULT_FOOD = null;					// 食料
	public byte[]	LOG_RESULT_SHIP_HP = null;				// 船HP
	public ushort[]	LOG_RESULT_SHIP_SAILOR = null;			// 船員数
	public ushort	LOG_RESULT_REWARD_CARD;					// 熟練度カード

	/// <summary>
	/// GET_LOG_RESULT includes neither UID nor BEGINNER_CHALLENGE_NINA_FLAG, so both are only
	/// reachable on this message.
	/// </summary>
	public ulong			UID;							// 航海ログのUID ※option
	//	停泊後の追加分 牌確認デバッグ用
	public int			BEGINNER_CHALLENGE_NINA_FLAG;// 医師クエスト受注可否フラグ達成済みは0が送信される。

	/// <summary>
	/// Builds a new S_UT_PL_KINGDOM on every call from the scalar ID and the three kingdom arrays;
	/// calling it twice gives two separate objects.
	/// </summary>
	public S_UT_PL_KINGDOM GET_PL_KINGDOM() {
		// 現在地の情報
		return new S_UT_PL_KINGDOM(){
			ID		= PL_KINGDOM_ID,
			INTIMACY= PL_KINGDOM_INTIMACY,
			CONTRIBUTION = PL_KINGDOM_CONTRIBUTION,
			PEERAGE = PL_KINGDOM_PEERAGE
		};
 	}

	/// <summary>
	/// Uses the same six-field mapping as the ready reply's GET_ALBUM_DISCOVER, so either reply
	/// yields an S_UT_ALBUM_DISCOVER of the same shape.
	/// </summary>
	public S_UT_ALBUM_DISCOVER GET_ALBUM_DISCOVER() {
		return new S_UT_ALBUM_DISCOVER(){
			DISCOVER_ID = ALBUM_DISCOVER_DISCOVER_ID,
			REPORT = ALBUM_DISCOVER_REPORT,
			FISHING_CNT = ALBUM_DISCOVER_FISHING_CNT,
			TOTAL_LENGTH = ALBUM_DISCOVER_TOTAL_LENGTH,
			WEIGHT = ALBUM_DISCOVER_WEIGHT,
			CHART_ID = ALBUM_DISCOVER_CHART_ID
		};
	}

	// プレイヤー情報
	public S_UT_PLAYER GET_PLAYER() {
		// Assigns the 54 PLAYER_ fields by dropping the prefix; the trailing comma after SHOW_DLG
		// is allowed in a C# object initializer.
		return new S_UT_PLAYER(){
			NAME			= PLAYER_NAME,
			SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION,
			WATER_NOW		= PLAYER_WATER_NOW,
			WATER_MAX		= PLAYER_WATER_MAX,
			FOOD_NOW		= PLAYER_FOOD_NOW,
			FOOD_MAX		= PLAYER_FOOD_MAX,
			SILVER			= PLAYER_SILVER,
			MILEAGE			= PLAYER_MILEAGE,
			WATER_TO_RECOVER= PLAYER_WATER_TO_RECOVER,
			LOTTERY_POINT	= PLAYER_LOTTERY_POINT,
			CARD_MAX_NUM	= PLAYER_CARD_MAX_NUM,
			CARD_MAX		= PLAYER_CARD_MAX,
			LEVEL			= PLAYER_LEVEL,
			MAX_LEVEL		= PLAYER_MAX_LEVEL,
			EXP				= PLAYER_EXP,
			EXP_ADD			= PLAYER_EXP_ADD,
			BLUE_PRINT		= PLAYER_BLUE_PRINT,
			MATERIAL_SHIP	= PLAYER_MATERIAL_SHIP,
			MATERIAL_SHIP_MAX=PLAYER_MATERIAL_SHIP_MAX,
			MATERIAL_REPAIR	= PLAYER_MATERIAL_REPAIR,
			DIG_POINT		= PLAYER_DIG_POINT,
			EXEC_FLAG		= PLAYER_EXEC_FLAG,
			NOTICE_FREE_LOT	= PLAYER_NOTICE_FREE_LOT,
			NOTICE_FRIEND_NUM=PLAYER_NOTICE_FRIEND_NUM,
			NOTICE_PRESENT_NUM=PLAYER_NOTICE_PRESENT_NUM,
			NOTICE_RENTAL_RETURN=PLAYER_NOTICE_RENTAL_RETURN,
			NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST,
			NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM,
			NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET,
			FEVER_RUIN_ID	= PLAYER_FEVER_RUIN_ID,
			FEVER_END_DATE	= PLAYER_FEVER_END_DATE,
			TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY,
			CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM,
			SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM,
			CARPENTER_POSITION = PLAYER_CARPENTER_POSITION,
			TUTORIAL_FLAG	= PLAYER_TUTORIAL_FLAG,
			SYSTEM_LEVEL_CAP= PLAYER_SYSTEM_LEVEL_CAP,
			LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT,
			VIP_LEVEL		= PLAYER_VIP_LEVEL,
			VIP_FREE_FLAG	= PLAYER_VIP_FREE_FLAG,
			FREE_VITAL_NUM	= PLAYER_FREE_VITAL_NUM,
			FREE_GACHA_NUM	= PLAYER_FREE_GACHA_NUM,
			FREE_DIG_NUM	= PLAYER_FREE_DIG_NUM,
			FREE_PVP_NUM	= PLAYER_FREE_PVP_NUM,
			FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG,
			BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID,
			BLUE_PRINT_LOCKFLAG		= PLAYER_BLUE_PRINT_LOCKFLAG,
			KEYMAP_COMMAND_STEP		= PLAYER_KEYMAP_COMMAND_STEP,
			BEGINNER_CHALLENGE_FLAG	= PLAYER_BEGINNER_CHALLENGE_FLAG,
			SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM,
			BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM,
			JEWEL_FREE		= PLAYER_JEWEL_FREE,
			JEWEL_PURCHASED	= PLAYER_JEWEL_PURCHASED,
			SHOW_DLG		= PLAYER_SHOW_DLG,
		};
	}

	// プレゼンテーション
	public S_UT_PRESENTATION GET_PRESENTATION() {
		// Kept apart from GET_PLAYER, so PRESENTATION_SILVER and PLAYER_SILVER reach consumers in
		// different objects.
		return new S_UT_PRESENTATION(){
			SILVER		= PRESENTATION_SILVER,
			INTIMACY	= PRESENTATION_INTIMACY,
			CONTRIBUTION= PRESENTATION_CONTRIBUTION,
			FAME		= PRESENTATION_FAME
		};
	}

	// レベルアップ情報
	public S_UT_LV_UP GET_LV_UP() {
		// Copies the seven LV_UP_ fields as they arrive; nothing here compares them with the
		// PLAYER_ values of the same reply.
		return new S_UT_LV_UP(){
			LEVEL		= LV_UP_LEVEL,
			WATER_NOW	= LV_UP_WATER_NOW,
			WATER_MAX	= LV_UP_WATER_MAX,
			WATER_TO_RECOVER = LV_UP_WATER_TO_RECOVER,
			FOOD_NOW	= LV_UP_FOOD_NOW,
			FOOD_MAX	= LV_UP_FOOD_MAX,
			DIG_POINT	= LV_UP_DIG_POINT
		};
	}

	// クエスト情報
	public S_UT_QUEST GET_QUEST() {
		// Draws on three field groups at once, because QUEST_CLEAR_ID and QUEST_ACCEPT_DATE have
		// no getter of their own.
		return new S_UT_QUEST(){
			ID		= QUEST_ID,
			PROC	= QUEST_PROC,
			RESULT  = QUEST_RESULT,
			PARAM	= QUEST_PARAM,
			CLEAR_ID = QUEST_CLEAR_ID,
			ACCEPT_DATE = QUEST_ACCEPT_DATE
		};
	}

	// 航海ログリザルト情報
	public S_UT_LOG_RESULT GET_LOG_RESULT() {
		// Maps the 18 LOG_RESULT_ fields by dropping the prefix; UID and
		// BEGINNER_CHALLENGE_NINA_FLAG stay behind on the message.
		return new S_UT_LOG_RESULT(){
			LEVEL			= LOG_RESULT_LEVEL,
			EXP				= LOG_RESULT_EXP,
			LOT_POINT		= LOG_RESULT_LOT_POINT,
			MATERIAL		= LOG_RESULT_MATERIAL,
			DIG_POINT		= LOG_RESULT_DIG_POINT,
			EQUIP_BEFORE	= LOG_RESULT_EQUIP_BEFORE,
			EQUIP_AFTER		= LOG_RESULT_EQUIP_AFTER,
			ITEM_ID_GET		= LOG_RESULT_ITEM_ID_GET,
			ITEM_NUM_GET	= LOG_RESULT_ITEM_NUM_GET,
			ITEM_ID_USE		= LOG_RESULT_ITEM_ID_USE,
			POINT_ID		= LOG_RESULT_POINT_ID,
			QUEST_ID		= LOG_RESULT_QUEST_ID,
			FIND_POINT		= LOG_RESULT_FIND_POINT,
			PRESENT			= LOG_RESULT_PRESENT,
			FOOD			= LOG_RESULT_FOOD,
			SHIP_HP			= LOG_RESULT_SHIP_HP,
			SHIP_SAILOR		= LOG_RESULT_SHIP_SAILOR,
			REWARD_CARD		= LOG_RESULT_REWARD_CARD
		};
	}
}
//==================================================================================
//	RECV: 202	<-	palace presentation_tutorial
//==================================================================================
public class S_RECV_PALACE_PRESENTATION_TUTORIAL_DATA : JSONPack
{


}
//==================================================================================
//	RECV	<-	palace ready	届いたらゲーム開始可
//==================================================================================
public class S_RECV_PALACE_READY_DATA : JSONPack
{
	// 図鑑情報
	public ushort[]	ALBUM_DISCOVER_DISCOVER_ID = null;	// 図鑑情報：発見済み生物ID
	/// <summary>
	/// Repeats the album fields of reply 200 with the same types, so both GET_ALBUM_DISCOVER
	/// methods can fill the one S_UT_ALBUM_DISCOVER type.
	/// </summary>
	public byte[]	ALBUM_DISCOVER_REPORT = null;		// 図鑑情報：発見済み生物の有無（呼び出す引数はDISCOVER_IDではなく、発見生物種類数）
	public ushort[]	ALBUM_DISCOVER_FISHING_CNT = null;	// 図鑑情報：発見生物釣り数（発見生物種類数）
	public ushort[]	ALBUM_DISCOVER_TOTAL_LENGTH = null;	// 図鑑情報：発見生物最大サイズ（発見生物種類数）
	public uint[]	ALBUM_DISCOVER_WEIGHT = null;		// 図鑑情報：発見生物最大重量（発見生物種類数）
	public ushort[]	ALBUM_DISCOVER_CHART_ID = null;		// 図鑑情報：発見生物最大数帳面ID（発見生物種類数）
	
	// 国家情報
	public byte		PL_KINGDOM_ID = 0;				// 国家情報：国家ID
	/// <summary>
	/// This current-kingdom group matches reply 200 field for field; the KINGDOM_RELATION_ arrays
	/// below go to a different object.
	/// </summary>
	public byte[]	PL_KINGDOM_INTIMACY = null;		// 国家情報：親密度（国家ID）
	public ushort[]	PL_KINGDOM_CONTRIBUTION = null;	// 国家情報：貢献度（国家ID）国家の場合はFAMEの値
	public byte[]	PL_KINGDOM_PEERAGE = null;		// 国家情報：爵位（国家ID）国家の場合は常に0

	// 国家間関係データ
	public byte[]	KINGDOM_RELATION_PEERAGE = null;		// 国家間関係：爵位
	/// <summary>
	/// GET_KINGDOM_RELATION takes these five arrays together, and no length check ties them to each
	/// other or to the PL_KINGDOM_ arrays.
	/// </summary>
	public byte[]	KINGDOM_RELATION_INTIMACY = null;		// 国家間関係：親密度
	public ushort[]	KINGDOM_RELATION_CONTRIBUTION = null;		// 国家間関係：貢献度
	public byte[]	KINGDOM_RELATION_TARGET_NATION = null;		// 国家間関係：援助国家
	public byte[]	KINGDOM_RELATION_TARGET_POLICY = null;		// 国家間関係：援助政策

	// 水同時回復
	public ushort SYNC_WATER_NOW;				// 水同時回復：現在水量
	/// <summary>
	/// SYNC_WATER_NOW and SYNC_WATER_MAX are ushort (0–65535), while SYNC_WATER_TO_RECOVER and
	/// CHANGE_COST are int.
	/// </summary>
	public ushort SYNC_WATER_MAX;				// 水同時回復：水量上限
	public int SYNC_WATER_TO_RECOVER;			// 水同時回復：水不足回復に必要な水量
	public int CHANGE_COST;						// 水同時回復：不足回復に必要なプリプリ

	// キーマップ情報
	public byte[]	KEYMAP_MAP_ID = null;			// キーマップID
	/// <summary>
	/// GET_KEYMAP covers the map and subject arrays plus KEYMAP_SUBJECT_MAX, while the bonus and
	/// officer fields go to their own getters.
	/// </summary>
	public byte[]	KEYMAP_MAP_STATE = null;		// キーマップ状態
	public int[]	KEYMAP_SURVEY_POINT = null;		// 調査ポイント量
	public ushort[]	KEYMAP_SUBJECT_LIST = null;		// 表示依頼リスト
	public byte[]	KEYMAP_SUBJECT_KEYMAP = null;	// 　依頼キーマップID
	public int[]	KEYMAP_SUBJECT_QUESTID = null;	// 　発令クエスト
	public byte[]	KEYMAP_SUBJECT_STATE = null;	// 　依頼状態
	public byte[]	KEYMAP_SUBJECT_FIRST = null;	// 　依頼進行度_初発
	public int[]	KEYMAP_SUBJECT_ACCEPTABLE = null;	// 　依頼済みフラグ
	/// <summary>
	/// A byte, so the limit can only be 0–255; nothing here compares it with the length of the
	/// subject arrays.
	/// </summary>
	public byte		KEYMAP_SUBJECT_MAX;					// 依頼件数上限
	public ushort[]	KEYMAP_BONUS_BONUS_ID = null;				// キーマップボーナス：ボーナスID
	public string[]	KEYMAP_BONUS_END_DATE = null;				// 　　　　　　　　　　調査期限 
	public ushort[]	KEYMAP_BONUS_ENABLE_BONUS_ID = null;		// 応募ボーナスリスト
	public byte		KEYMAP_BONUS_BONUS_MAX;						// ボーナス所持上限
	public int		KEYMAP_BONUS_HAVE_POINT;					// 　保有調査ポイント量
	/// <summary>
	/// No getter on this class returns KEYMAP_COMMAND_STEP, so it is read directly from the
	/// message.
	/// </summary>
	public byte		KEYMAP_COMMAND_STEP;	// キーマップ：司令室進行具合
	// 士官状態
	public byte[]	KEYMAP_OFFICER_MAP_ID = null;			// 士官状態：マップID
	/// <summary>
	/// Officer IDs come in two widths, uint for OFFICER_ID and ulong for BASE_OFFICER_ID, and
	/// GET_KEYMAP_OFFICER keeps both as given.
	/// </summary>
	public uint[]	KEYMAP_OFFICER_OFFICER_ID = null;		// 士官状態：国家マップ総士官ID
	public ulong[]	KEYMAP_OFFICER_BASE_OFFICER_ID = null;	// 士官状態：国家マップ毎基本士官ID
	public ushort[]	KEYMAP_OFFICER_POINT = null;			// 士官状態：ポイント量
	public ushort[]	KEYMAP_OFFICER_OPEN_FLAG_ID = null;		// 士官状態：開通ポイントID
	public byte[]	KEYMAP_OFFICER_OPEN_FLAG = null;		// 士官状態：開通達成状態

	// 団員情報
	public ulong[]	CARD_UID = null;				// カード：UID
	/// <summary>
	/// GET_CARD carries all 17 CARD_ arrays without comparing their lengths; UID is ulong while ID
	/// is int.
	/// </summary>
	public int[]	CARD_ID = null;					// カード：団員ID
	public byte[]	CARD_LV = null;					// カード：Level
	public byte[]	CARD_BREAK_COUNT = null;		// カード：突破回数
	public byte[]	CARD_DEEDS = null;				// カード：武功
	public ushort[]	CARD_EXP = null;				// カード：経験値
	public ushort[]	CARD_SKILL = null;				// カード：スキルID
	public byte[]	CARD_SKILL_LV = null;			// カード：スキルLv
	public byte[]	CARD_FLAG = null;				// カード：フラグ
	public byte[]	CARD_BONUS = null;				// カード：ボーナス属性
	public byte[]	CARD_BRING_COST = null;			// カード：連れ歩き状態
	/// <summary>
	/// AWAKE_COST is an int array while BRING_COST beside it is byte, so values that fit one may
	/// not fit the other.
	/// </summary>
	public int[]	CARD_AWAKE_COST = null;      	// カード：覚醒状態
	public ushort[]	CARD_FIRE_NP = null;			// カード：発射NP
	public byte[]	CARD_LOCK_FLAG = null;			// カード：ロックフラグ
	public byte[]	CARD_SKILL_POINT = null;      	// カード：使用中のスキルポイント
	public byte[]	CARD_PRESET_FLAG = null;		// カード：プリセットフラグ
	public int[]	CARD_TMSTAMP = null;         	// カード：所持時間

	// ツールキャンペーン告知
	public int[]	TOOLCAMPAIGN_ID = null;					// ID（0の情報は有効ID無し）
	public byte[]	TOOLCAMPAIGN_TYPE = null;
	public string[]	TOOLCAMPAIGN_TITLE = null;				// タイトル
	public string[]	TOOLCAMPAIGN_EXPLAIN = null;				// 説明文
	public int[]	TOOLCAMPAIGN_SPECIAL_IMAGE_ID = null;	// 画像ID
	/// <summary>
	/// The five campaign date fields stay as strings, with no parsing or ordering check in this
	/// class.
	/// </summary>
	public string[]	TOOLCAMPAIGN_DATE_NOTICE = null;		// 告知開始
	public string[]	TOOLCAMPAIGN_DATE_BEGIN = null;			// キャンペーン開始
	public string[]	TOOLCAMPAIGN_DATE_END = null;			// キャンペーン終了
	public string[]	TOOLCAMPAIGN_DATE_FINAL = null;			// 適用終了
	public string[]	TOOLCAMPAIGN_DATE_UPDATE = null;		// 告知更新
	public int[]	TOOLCAMPAIGN_SPECIAL_NOTICE = null;		// キャンペーン告知フラグ
	public int[]	TOOLCAMPAIGN_GROUP_ID = null;			// グループID
	public int[]	TOOLCAMPAIGN_PRIORITY = null;			// 優先度
	public int[]	TOOLCAMPAIGN_ITEM_PRIORITY = null;		// アイテム使用時の優先度
	/// <summary>
	/// TARGET1 to TARGET8 are eight numbered slots, and GET_TOOLCAMPAIGN maps slot n to slot n, so
	/// a mistyped digit in either list would move a value into the wrong slot without any compile
	/// error.
	/// </summary>
	public int[]	TOOLCAMPAIGN_TARGET1 = null;				// 起動方法
	public int[]	TOOLCAMPAIGN_TARGET2 = null;				// 起動方法
	public int[]	TOOLCAMPAIGN_TARGET3 = null;				// 起動方法
	public int[]	TOOLCAMPAIGN_TARGET4 = null;				// 起動方法
	public int[]	TOOLCAMPAIGN_TARGET5 = null;				// 起動方法
	public int[]	TOOLCAMPAIGN_TARGET6 = null;				// 起動方法
	public int[]	TOOLCAMPAIGN_TARGET7 = null;				// 起動方法
	public int[]	TOOLCAMPAIGN_TARGET8 = null;				// 起動方法
	/// <summary>
	/// Each reward slot n is four arrays, TYPE n (byte), ID n (ushort), NUM n (int) and PROB n
	/// (ushort), and slots 1 to 8 repeat this layout exactly.
	/// </summary>
	public byte[]	TOOLCAMPAIGN_REWARD_TYPE1 = null;		// タイプ
	public ushort[]	TOOLCAMPAIGN_REWARD_ID1 = null;			// 対象ID
	public int[]	TOOLCAMPAIGN_REWARD_NUM1 = null;		// 影響数
	public ushort[]	TOOLCAMPAIGN_REWARD_PROB1 = null;		// 排出確率
	public byte[]	TOOLCAMPAIGN_REWARD_TYPE2 = null;		// タイプ
	public ushort[]	TOOLCAMPAIGN_REWARD_ID2 = null;			// 対象ID
	public int[]	TOOLCAMPAIGN_REWARD_NUM2 = null;		// 影響数
	public ushort[]	TOOLCAMPAIGN_REWARD_PROB2 = null;		// 排出確率
	public byte[]	TOOLCAMPAIGN_REWARD_TYPE3 = null;		// タイプ
	public ushort[]	TOOLCAMPAIGN_REWARD_ID3 = null;			// 対象ID
	public int[]	TOOLCAMPAIGN_REWARD_NUM3 = null;		// 影響数
	public ushort[]	TOOLCAMPAIGN_REWARD_PROB3 = null;		// 排出確率
	public byte[]	TOOLCAMPAIGN_REWARD_TYPE4 = null;		// タイプ
	public ushort[]	TOOLCAMPAIGN_REWARD_ID4 = null;			// 対象ID
	public int[]	TOOLCAMPAIGN_REWARD_NUM4 = null;		// 影響数
	public ushort[]	TOOLCAMPAIGN_REWARD_PROB4 = null;		// 排出確率
	public byte[]	TOOLCAMPAIGN_REWARD_TYPE5 = null;		// タイプ
	public ushort[]	TOOLCAMPAIGN_REWARD_ID5 = null;			// 対象ID
	public int[]	TOOLCAMPAIGN_REWARD_NUM5 = null;		// 影響数
	public ushort[]	TOOLCAMPAIGN_REWARD_PROB5 = null;		// 排出確率
	public byte[]	TOOLCAMPAIGN_REWARD_TYPE6 = null;		// タイプ
	public ushort[]	TOOLCAMPAIGN_REWARD_ID6 = null;			// 対象ID
	public int[]	TOOLCAMPAIGN_REWARD_NUM6 = null;		// 影響数
	public ushort[]	TOOLCAMPAIGN_REWARD_PROB6 = null;		// 排出確率
	public byte[]	TOOLCAMPAIGN_REWARD_TYPE7 = null;		// タイプ
	public ushort[]	TOOLCAMPAIGN_REWARD_ID7 = null;			// 対象ID
	public int[]	TOOLCAMPAIGN_REWARD_NUM7 = null;		// 影響数
	public ushort[]	TOOLCAMPAIGN_REWARD_PROB7 = null;		// 排出確率
	public byte[]	TOOLCAMPAIGN_REWARD_TYPE8 = null;		// タイプ
	public ushort[]	TOOLCAMPAIGN_REWARD_ID8 = null;			// 対象ID
	public int[]	TOOLCAMPAIGN_REWARD_NUM8 = null;		// 影響数
	public ushort[]	TOOLCAMPAIGN_REWARD_PROB8 = null;		// 排出確率
	/// <summary>
	/// One direct-transit array and three button-transit arrays close the campaign group, all of
	/// them byte arrays.
	/// </summary>
	public byte[]	TOOLCAMPAIGN_DIRECT_TRANSIT = null;		// 直接遷移
	public byte[]	TOOLCAMPAIGN_BTN_TRANSIT1 = null;		// ボタン遷移
	public byte[]	TOOLCAMPAIGN_BTN_TRANSIT2 = null;		// ボタン遷移
	public byte[]	TOOLCAMPAIGN_BTN_TRANSIT3 = null;		// ボタン遷移

	/// <summary>
	/// Same mapping as reply 200's GET_ALBUM_DISCOVER, reading this class's own copies of the album
	/// fields.
	/// </summary>
	public S_UT_ALBUM_DISCOVER GET_ALBUM_DISCOVER() {
		return new S_UT_ALBUM_DISCOVER(){
			DISCOVER_ID = ALBUM_DISCOVER_DISCOVER_ID,
			REPORT = ALBUM_DISCOVER_REPORT,
			FISHING_CNT = ALBUM_DISCOVER_FISHING_CNT,
			TOTAL_LENGTH = ALBUM_DISCOVER_TOTAL_LENGTH,
			WEIGHT = ALBUM_DISCOVER_WEIGHT,
			CHART_ID = ALBUM_DISCOVER_CHART_ID
		};
	}
	/// <summary>
	/// Same mapping as reply 200's GET_PL_KINGDOM; each call builds a new object from the ID and
	/// three kingdom arrays.
	/// </summary>
	public S_UT_PL_KINGDOM GET_PL_KINGDOM() {
		// 現在地の情報
		return new S_UT_PL_KINGDOM(){
			ID		= PL_KINGDOM_ID,
			INTIMACY	= PL_KINGDOM_INTIMACY,
			CONTRIBUTION = PL_KINGDOM_CONTRIBUTION,
			PEERAGE = PL_KINGDOM_PEERAGE
		};
	}
	//	国家間関係
	public S_UT_KINGDOM_RELATION GET_KINGDOM_RELATION() {
		// Builds one S_UT_KINGDOM_RELATION from the five relation arrays; any of them missing from
		// the message reaches the consumer as null.
		return new S_UT_KINGDOM_RELATION(){
			PEERAGE	= KINGDOM_RELATION_PEERAGE,
			INTIMACY	= KINGDOM_RELATION_INTIMACY,
			CONTRIBUTION= KINGDOM_RELATION_CONTRIBUTION,
			TARGET_NATION = KINGDOM_RELATION_TARGET_NATION,
			TARGET_POLICY = KINGDOM_RELATION_TARGET_POLICY
		};
	}
	/// <summary>
	/// Returns three of the four water fields, leaving CHANGE_COST out, so code that needs the cost
	/// must read it from the message.
	/// </summary>
	public S_UT_SYNC_WATER GET_SYNC_WATER() {
		return new S_UT_SYNC_WATER(){
			NOW			= SYNC_WATER_NOW,
			MAX			= SYNC_WATER_MAX,
			TO_RECOVER	= SYNC_WATER_TO_RECOVER
		};
	}
	// キーマップ情報
	public S_UT_KEYMAP GET_KEYMAP() {
		// Ten fields move across by dropping the KEYMAP_ prefix; KEYMAP_SUBJECT_MAX is the only
		// scalar among them.
		return new S_UT_KEYMAP(){
			MAP_ID		= KEYMAP_MAP_ID,
			MAP_STATE	= KEYMAP_MAP_STATE,
			SURVEY_POINT= KEYMAP_SURVEY_POINT,
			SUBJECT_LIST= KEYMAP_SUBJECT_LIST,
			SUBJECT_KEYMAP = KEYMAP_SUBJECT_KEYMAP,
			SUBJECT_QUESTID = KEYMAP_SUBJECT_QUESTID,
			SUBJECT_STATE = KEYMAP_SUBJECT_STATE,
			SUBJECT_FIRST = KEYMAP_SUBJECT_FIRST,
			SUBJECT_ACCEPTABLE = KEYMAP_SUBJECT_ACCEPTABLE,
			SUBJECT_MAX	= KEYMAP_SUBJECT_MAX
		};
	}
	/// <summary>
	/// Drops the doubled KEYMAP_BONUS_ prefix, so KEYMAP_BONUS_BONUS_ID becomes BONUS_ID; the two
	/// scalars BONUS_MAX and HAVE_POINT travel with the three arrays.
	/// </summary>
	public S_UT_KEYMAP_BONUS GET_KEYMAP_BONUS() {
		return new S_UT_KEYMAP_BONUS(){
			BONUS_ID	= KEYMAP_BONUS_BONUS_ID,
			END_DATE	= KEYMAP_BONUS_END_DATE,
			ENABLE_BONUS_ID = KEYMAP_BONUS_ENABLE_BONUS_ID,
			BONUS_MAX	= KEYMAP_BONUS_BONUS_MAX,
			HAVE_POINT	= KEYMAP_BONUS_HAVE_POINT
		};
	}
	// 士官状態
	public S_UT_KEYMAP_OFFICER GET_KEYMAP_OFFICER() {
		// Maps the six officer arrays by dropping KEYMAP_OFFICER_, so KEYMAP_OFFICER_OFFICER_ID
		// becomes OFFICER_ID.
		return new S_UT_KEYMAP_OFFICER(){
			MAP_ID			= KEYMAP_OFFICER_MAP_ID,
			OFFICER_ID		= KEYMAP_OFFICER_OFFICER_ID,
			BASE_OFFICER_ID = KEYMAP_OFFICER_BASE_OFFICER_ID,
			POINT			= KEYMAP_OFFICER_POINT,
			OPEN_FLAG_ID	= KEYMAP_OFFICER_OPEN_FLAG_ID,
			OPEN_FLAG		= KEYMAP_OFFICER_OPEN_FLAG
		};
	}

	// 団員状態情報
	public S_UT_CARD GET_CARD() {
		// Builds one S_UT_CARD per call from the 17 parallel card arrays; an empty crew list
		// arrives as whatever the arrays hold, empty or null.
		return new S_UT_CARD(){
			UID				= CARD_UID,
			ID				= CARD_ID,
			LV				= CARD_LV,
			BREAK_COUNT		= CARD_BREAK_COUNT,
			DEEDS			= CARD_DEEDS,
			EXP				= CARD_EXP,
			SKILL			= CARD_SKILL,
			SKILL_LV		= CARD_SKILL_LV,
			FLAG			= CARD_FLAG,
			BONUS			= CARD_BONUS,
			BRING_COST		= CARD_BRING_COST,
			AWAKE_COST      = CARD_AWAKE_COST,
			FIRE_NP			= CARD_FIRE_NP,
			LOCK_FLAG		= CARD_LOCK_FLAG,
			SKILL_POINT     = CARD_SKILL_POINT,
			PRESET_FLAG		= CARD_PRESET_FLAG,
			TMSTAMP			= CARD_TMSTAMP
		};
	}
	/// <summary>
	/// Maps 58 TOOLCAMPAIGN_ arrays by dropping the prefix: 14 header and date fields, 8 targets, 8
	/// reward slots of four arrays each, and 4 transit arrays.
	/// </summary>
	public S_UT_TOOLCAMPAIGN GET_TOOLCAMPAIGN() {
		return new S_UT_TOOLCAMPAIGN(){
			ID = TOOLCAMPAIGN_ID,
			TYPE = TOOLCAMPAIGN_TYPE,
			TITLE = TOOLCAMPAIGN_TITLE,
			EXPLAIN = TOOLCAMPAIGN_EXPLAIN,
			SPECIAL_IMAGE_ID = TOOLCAMPAIGN_SPECIAL_IMAGE_ID,
			DATE_NOTICE = TOOLCAMPAIGN_DATE_NOTICE,
			DATE_BEGIN = TOOLCAMPAIGN_DATE_BEGIN,
			DATE_END = TOOLCAMPAIGN_DATE_END,
			DATE_FINAL = TOOLCAMPAIGN_DATE_FINAL,
			DATE_UPDATE = TOOLCAMPAIGN_DATE_UPDATE,
			SPECIAL_NOTICE = TOOLCAMPAIGN_SPECIAL_NOTICE,
			GROUP_ID = TOOLCAMPAIGN_GROUP_ID,
			PRIORITY = TOOLCAMPAIGN_PRIORITY,
			ITEM_PRIORITY = TOOLCAMPAIGN_ITEM_PRIORITY,
			TARGET1 = TOOLCAMPAIGN_TARGET1,
			TARGET2 = TOOLCAMPAIGN_TARGET2,
			TARGET3 = TOOLCAMPAIGN_TARGET3,
			TARGET4 = TOOLCAMPAIGN_TARGET4,
			TARGET5 = TOOLCAMPAIGN_TARGET5,
			TARGET6 = TOOLCAMPAIGN_TARGET6,
			TARGET7 = TOOLCAMPAIGN_TARGET7,
			TARGET8 = TOOLCAMPAIGN_TARGET8,
			REWARD_TYPE1 = TOOLCAMPAIGN_REWARD_TYPE1,
			REWARD_ID1 = TOOLCAMPAIGN_REWARD_ID1,
			REWARD_NUM1 = TOOLCAMPAIGN_REWARD_NUM1,
			REWARD_PROB1 = TOOLCAMPAIGN_REWARD_PROB1,
			REWARD_TYPE2 = TOOLCAMPAIGN_REWARD_TYPE2,
			REWARD_ID2 = TOOLCAMPAIGN_REWARD_ID2,
			REWARD_NUM2 = TOOLCAMPAIGN_REWARD_NUM2,
			REWARD_PROB2 = TOOLCAMPAIGN_REWARD_PROB2,
			REWARD_TYPE3 = TOOLCAMPAIGN_REWARD_TYPE3,
			REWARD_ID3 = TOOLCAMPAIGN_REWARD_ID3,
			REWARD_NUM3 = TOOLCAMPAIGN_REWARD_NUM3,
			REWARD_PROB3 = TOOLCAMPAIGN_REWARD_PROB3,
			REWARD_TYPE4 = TOOLCAMPAIGN_REWARD_TYPE4,
			REWARD_ID4 = TOOLCAMPAIGN_REWARD_ID4,
			REWARD_NUM4 = TOOLCAMPAIGN_REWARD_NUM4,
			REWARD_PROB4 = TOOLCAMPAIGN_REWARD_PROB4,
			REWARD_TYPE5 = TOOLCAMPAIGN_REWARD_TYPE5,
			REWARD_ID5 = TOOLCAMPAIGN_REWARD_ID5,
			REWARD_NUM5 = TOOLCAMPAIGN_REWARD_NUM5,
			REWARD_PROB5 = TOOLCAMPAIGN_REWARD_PROB5,
			REWARD_TYPE6 = TOOLCAMPAIGN_REWARD_TYPE6,
			REWARD_ID6 = TOOLCAMPAIGN_REWARD_ID6,
			REWARD_NUM6 = TOOLCAMPAIGN_REWARD_NUM6,
			REWARD_PROB6 = TOOLCAMPAIGN_REWARD_PROB6,
			REWARD_TYPE7 = TOOLCAMPAIGN_REWARD_TYPE7,
			REWARD_ID7 = TOOLCAMPAIGN_REWARD_ID7,
			REWARD_NUM7 = TOOLCAMPAIGN_REWARD_NUM7,
			REWARD_PROB7 = TOOLCAMPAIGN_REWARD_PROB7,
			REWARD_TYPE8 = TOOLCAMPAIGN_REWARD_TYPE8,
			REWARD_ID8 = TOOLCAMPAIGN_REWARD_ID8,
			REWARD_NUM8 = TOOLCAMPAIGN_REWARD_NUM8,
			REWARD_PROB8 = TOOLCAMPAIGN_REWARD_PROB8,
			DIRECT_TRANSIT = TOOLCAMPAIGN_DIRECT_TRANSIT,
			BTN_TRANSIT1 = TOOLCAMPAIGN_BTN_TRANSIT1,
			BTN_TRANSIT2 = TOOLCAMPAIGN_BTN_TRANSIT2,
			BTN_TRANSIT3 = TOOLCAMPAIGN_BTN_TRANSIT3
		};
	}
}

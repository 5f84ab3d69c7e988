/*
 * Holds one battle-end response as a flat set of public fields, grouped by name prefix such as
 * BATTLE_RESULT_, LOG_, LOG_RESULT_, LV_UP_, EVENT_BATTLE_RESULT_ and TREASURE_MAP_. The GET_
 * methods at the end each gather one prefix group into a new S_UT_ object. Each copies every field
 * to the member named without the prefix, with no checks or conversions. Fields outside those
 * groups, such as POINT_ID, PRESENT_NUM, CLEAR_QUEST_ID, TREASURE_ID or DANGER_DOWN, are returned
 * by no method, so they are reachable only as fields.
 */
using UnityEngine;
using LitJson;
using Ionic.Zlib;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;


public class S_RECV_BATTLE_MANUAL_END_DATA : JSONPack
{
	/// <summary>
	/// BATTLE_TYPE and LOG_INDEX belong to no GET_ group and are not interpreted anywhere in this
	/// class.
	/// </summary>
	public int 				BATTLE_TYPE;						// バトルタイプ(ノーマル、闘技場、etc)
	public int 				LOG_INDEX;							// ログの管理番号
	/// <summary>
	/// From here through BATTLE_RESULT_COLLECTION_ID, the fields feed GET_BATTLE_RESULT, which
	/// drops the BATTLE_RESULT_ prefix; for example, BATTLE_RESULT_FAME becomes FAME.
	/// </summary>
	public byte             BATTLE_RESULT_RESULT;               // 戦闘結果(勝敗)
	public ushort           BATTLE_RESULT_FAME;                 // 戦闘結果(名声値)
	public int              BATTLE_RESULT_SILVER;               // 戦闘結果(シルバー)
	public ushort           BATTLE_RESULT_MATERIAL;             // 戦闘結果(資材)
	public byte             BATTLE_RESULT_FOOD;                 // 戦闘結果(食料)
	public ushort           BATTLE_RESULT_NP;                   // 戦闘結果(NP)
	public ushort[] 		BATTLE_RESULT_PARTS;				// 戦闘結果(パーツ)
	public int 				BATTLE_RESULT_TARGET_ID;			// 戦闘相手の情報
	/// <summary>
	/// The five per-ship arrays from SHIP_UID to CREW_NUM are separate arrays copied as they stand;
	/// nothing here checks that their lengths agree.
	/// </summary>
	public ulong[] 			BATTLE_RESULT_SHIP_UID;				// 船UIDリスト
	public byte[] 			BATTLE_RESULT_SHIP_CONDITION;		// 船状態値リスト
	public byte[] 			BATTLE_RESULT_BODY_REPAIR;			// 船回復リスト
	public ushort[] 		BATTLE_RESULT_CREW_REPAIR;			// 乗組員回復値
	public ushort[] 		BATTLE_RESULT_CREW_NUM;				// 乗組員数
	public byte 			BATTLE_RESULT_ENEMY_DEAD;			// 敵撃滅有無
	/// <summary>
	/// ENEMY_CONDITION and ENEMY_CREW are copied as separate arrays, beside the single ENEMY_DEAD
	/// byte.
	/// </summary>
	public byte[] 			BATTLE_RESULT_ENEMY_CONDITION;		// 敵状態値リスト
	public ushort[]			BATTLE_RESULT_ENEMY_CREW;			// 敵乗組員数
	public int	 			BATTLE_RESULT_LOST_PART_ID;			// 奪取素材ID
	public ulong 			BATTLE_RESULT_LOST_PART_SHIP_UID;	// 所有者ID
	/// <summary>
	/// IDs are ushort but the matching counts in LOST_TRADEGOODS_NUM are byte, so a single count
	/// cannot exceed 255 in this field.
	/// </summary>
	public ushort[] 		BATTLE_RESULT_LOST_TRADEGOODS_ID;	// 奪取物ID
	public byte[] 			BATTLE_RESULT_LOST_TRADEGOODS_NUM;	// 奪取物を奪取した数
	public byte[] 			BATTLE_RESULT_DEFEAT_FLAG;			// 撃滅フラグ
	public ulong[] 			BATTLE_RESULT_SKILL_OFFICER_UID;	// スキル使用乗組員
	public ushort[] 		BATTLE_RESULT_SKILL_ID;				// スキル(ID)
	/// <summary>
	/// The three JUDGE counts and SKILL_COUNT are bytes, so each holds 0 to 255.
	/// </summary>
	public byte 			BATTLE_RESULT_JUDGE_WIN;			// WINの数
	public byte 			BATTLE_RESULT_JUDGE_DRAW;			// DRAWの数					
	public byte 			BATTLE_RESULT_JUDGE_LOSE;			// LOSEの数
	public byte				BATTLE_RESULT_SKILL_COUNT;			// スキルの総使用数
	public byte				BATTLE_RESULT_USE_POINT;			// ポイント制戦闘時の、使用スキルの必要ポイント合計
	public int[] 			BATTLE_RESULT_COLLECTION_ID;		// 遺物ID

	/// <summary>
	/// This LOG_ block matches S_RECV_BATTLE_ESCAPE_DATA field for field and feeds GET_LOG.
	/// </summary>
	public string           LOG_HEADER_DATE;    // ログ生成日時
	public byte             LOG_KIND;           // ログ移動種別
	public byte             LOG_NUM;            // ログ情報数
	public byte             LOG_TREASURE_BOX_DEFAULT_NUM;   // 宝箱表示数
	public byte[] 			LOG_SEAMAP_START_ID;// 有効海域ID(開始位置)
	public byte[] 			LOG_SEAMAP_END_ID;  // 有効海域ID(終了位置)
	public ushort[] 		LOG_BEGIN_X;       	// 開始位置 X
	public ushort[] 		LOG_BEGIN_Y;       	// 開始位置 Y
	public ushort[] 		LOG_END_X;       	// 終了位置 X
	public ushort[] 		LOG_END_Y;       	// 終了位置 Y
	public byte[] 			LOG_REPORT_KIND;    // レポート種別
	public ushort[] 		LOG_REPORT_ID;		// ID
	public ushort[] 		LOG_REPORT_NUM;		// レポート種別が素材だった場合、所得数
	public byte[] 			LOG_REPORT_BATTLE;	// 戦闘有無
	public byte[] 			LOG_REPORT_READ;	// 既読フラグ
	public byte[] 			LOG_REPORT_DAY;		// レポート日付(第X日目)
	public byte[] 			LOG_REPORT_FOOD;	// レポート消費食料
	public ushort[] 		LOG_SKILL_ID;		// スキルID
	public byte[] 			LOG_SKILL_ORDER;	// スキル使用順

	/// <summary>
	/// The LOG_RESULT_ fields feed GET_LOG_RESULT; arrays and scalars pass through alike, so an
	/// array that was never set stays null in the result.
	/// </summary>
	public byte[]           LOG_RESULT_LEVEL;        // プレイヤーレベル

	public int[]            LOG_RESULT_EXP;         // 経験値
	public int[]            LOG_RESULT_LOT_POINT;   // 抽選ポイント
	public int[]            LOG_RESULT_MATERIAL;    // 資材確認(少佐以上)
	public int[]            LOG_RESULT_DIG_POINT;    // 発掘ポイント
	public ushort[]         LOG_RESULT_EQUIP_BEFORE;// 装備変更取得品前状態(装備箇所数と同じ数)
	public ushort[]         LOG_RESULT_EQUIP_AFTER; // 装備変更取得品後状態(装備箇所数と同じ数)
	public ushort[]         LOG_RESULT_ITEM_ID_GET; // アイテム取得ID(取得数と同じ数)
	public ushort[]         LOG_RESULT_ITEM_NUM_GET;// アイテム所得数
	public ushort[]         LOG_RESULT_ITEM_ID_USE; // アイテム消費ID
	/// <summary>
	/// LOG_RESULT_POINT_ID is a different field from the top-level POINT_ID further down;
	/// GET_LOG_RESULT reads only this one.
	/// </summary>
	public int              LOG_RESULT_POINT_ID;    // 到着ポイント
	public int              LOG_RESULT_QUEST_ID;    // クエストクリア時
	public int[]            LOG_RESULT_FIND_POINT;  // ランダムイベントで発見した発掘地点
	public byte             LOG_RESULT_PRESENT;     // プレゼントがある有無
	public byte[]           LOG_RESULT_FOOD;        // 食料
	public byte[]           LOG_RESULT_SHIP_HP;     // 船HP
	public ushort[]         LOG_RESULT_SHIP_SAILOR;        // 船員数
	public ushort           LOG_RESULT_REWARD_CARD;        // カード抽選
	
	/// <summary>
	/// The LV_UP_ fields feed GET_LV_UP. Water values are int while the food values are byte, so
	/// food is limited to 0 to 255.
	/// </summary>
	public byte             LV_UP_LEVEL;            // レベル
	public int              LV_UP_WATER_NOW;        // 給水量
	public int              LV_UP_WATER_MAX;        // 給水量
	public int              LV_UP_WATER_TO_RECOVER; // 給水量回復時間
	public byte             LV_UP_FOOD_NOW;         // 食料量
	public byte             LV_UP_FOOD_MAX;         // 食料量
	public ushort           LV_UP_DIG_POINT;        // 発掘ポイント
	
	/// <summary>
	/// POINT_ID, SKILL_USE_OFFICER, PRESENT_NUM, CLEAR_QUEST_ID and CHART_MISSION are not gathered
	/// by any GET_ method.
	/// </summary>
	public int              POINT_ID;               // 到着地域ID
	public ulong[] 			SKILL_USE_OFFICER;		// スキル使用乗組員

	public int				PRESENT_NUM;			// プレゼントの数

	public int[]			CLEAR_QUEST_ID;			// クリアしたクエストID List

	public byte				CHART_MISSION;			// 海図ミッションを実行したかどうか

	// イベント戦闘結果
	public ushort           EVENT_BATTLE_RESULT_GAIN_POINT;//  獲得イベントポイント計
	/// <summary>
	/// Together with the gain-point field above, these EVENT_BATTLE_RESULT_ fields feed
	/// GET_EVENT_BATTLE_RESULT. Gains are ushort while the totals are int, so a single gain tops
	/// out at 65535.
	/// </summary>
	public byte             EVENT_BATTLE_RESULT_CONSECUTIVE_WIN; // 連勝数
	public byte             EVENT_BATTLE_RESULT_CONSECUTIVE_LOSE; // 連敗数
	public int              EVENT_BATTLE_RESULT_TOTAL_POINT;    // 合計イベントポイント
	public byte             EVENT_BATTLE_RESULT_BOSS_CLEAR; // ボスクリアの有無
	public byte             EVENT_BATTLE_RESULT_EVENT_LEVEL; // 撃滅レート難易度(入手できる素材で区別)
	public byte             EVENT_BATTLE_RESULT_EVENT_DEGREE; // イベント戦闘結果用難易度区別(1:低,2:中,3:高,4:クエストの折り返し地点)
	public ushort           EVENT_BATTLE_RESULT_GAIN_ASTRAL_POINT; // 獲得電子戦
	public int              EVENT_BATTLE_RESULT_TOTAL_ASTRAL_POINT; // 所持電子戦数
	public ushort           EVENT_BATTLE_RESULT_LIMITED_ITEM_NUM;       // 限定アイテム数
	/// <summary>
	/// VICTORY_CHANCE_TIME is kept as a string; it is neither parsed nor grouped here.
	/// </summary>
	public string			VICTORY_CHANCE_TIME;			// 勝利のチャンスへの挑戦可能開始時刻（表示用）
	/// <summary>
	/// SYSTEM_SERVER_TIME and the two SYSTEM_ bytes below feed GET_SYSTEM as SERVER_TIME,
	/// SERIAL_ENABLE and CPU_32BIT_LIMIT.
	/// </summary>
	public string			SYSTEM_SERVER_TIME;	// サーバー日時

	public byte SYSTEM_SERIAL_ENABLE;
	public byte SYSTEM_CPU_32BIT_LIMIT;

	/// <summary>
	/// The three EVENT_REWARD_ fields feed GET_EVENT_REWARD as DEFEAT, RANKING and LIMITED_ITEM.
	/// </summary>
	public ushort[] EVENT_REWARD_DEFEAT; // イベント撃滅報酬一番目の素材
	public ushort[] EVENT_REWARD_RANKING; // イベント順位報酬一番目の素材
	public ushort EVENT_REWARD_LIMITED_ITEM; // イベント期間限定報酬一番目の素材
	/// <summary>
	/// VICTORY_CHANCE_FLAG and VICTORY_CHANCE_TYPE are outside any GET_ group.
	/// </summary>
	public byte VICTORY_CHANCE_FLAG;
	public byte VICTORY_CHANCE_TYPE;	// アーケードで使用していたやつ。
	/// <summary>
	/// SYNC_DP_NOW and SYNC_DP_TO_RECOVER feed GET_SYNC_DP as NOW and TO_RECOVER.
	/// </summary>
	public byte SYNC_DP_NOW;
	public int SYNC_DP_TO_RECOVER;

	/// <summary>
	/// EVENT_BOSS_APPEAR is returned by no GET_ method.
	/// </summary>
	public byte	EVENT_BOSS_APPEAR; // イベントボスが出現するか

	// 共闘戦専用
	public int 				MATCH_RESULT_SCORE_GET;
	/// <summary>
	/// Along with MATCH_RESULT_SCORE_GET above, these fields feed GET_MATCH_RESULT. The FERVER
	/// spelling is repeated in the target member names, so renaming only one side breaks the
	/// mapping.
	/// </summary>
	public int 				MATCH_RESULT_SCORE_TOTAL;
	public byte				MATCH_RESULT_FERVER_NOW;
	public byte				MATCH_RESULT_FERVER_OCCUR;

	/// <summary>
	/// The six REWARD_INFO_ arrays feed GET_REWARD_INFO as TYPE, ID, NUM and VAR1 to VAR3, with no
	/// check that their lengths match.
	/// </summary>
	public int[]			REWARD_INFO_TYPE;
	public int[]			REWARD_INFO_ID;
	public int[]			REWARD_INFO_NUM;
	public int[]			REWARD_INFO_VAR1; // variable変数
	public int[]			REWARD_INFO_VAR2;
	public int[]			REWARD_INFO_VAR3;

	// クエスト情報
	public int[] 				QUEST_ID;
	/// <summary>
	/// With QUEST_ID above, these fields feed GET_QUEST. QUEST_ACCEPT_DATE stays a string array and
	/// is not parsed.
	/// </summary>
	public byte[] 				QUEST_PROC;
	public byte[] 				QUEST_RESULT;
	public ushort[] 			QUEST_PARAM;
	public int[] 				QUEST_CLEAR_ID;
	public string[]				QUEST_ACCEPT_DATE;

	/// <summary>
	/// Both BTL_RUNAWAY_ fields feed GET_BTL_RUNAWAY as FLAG and PARAM.
	/// </summary>
	public byte					BTL_RUNAWAY_FLAG;		// 逃げた時の発見判定
	public int					BTL_RUNAWAY_PARAM;		// 逃げた時の発見判定

	/// <summary>
	/// The nine EVENT_DIG_STD_ fields feed GET_EVENT_DIG_STD. EVENT_DIG_STD_TREASURE maps to
	/// TREASURE, and EVENT_DIG_STD_TREASURE_ID maps to TREASURE_ID, which is a different field from
	/// the top-level TREASURE_ID below.
	/// </summary>
	public int[] 				EVENT_DIG_STD_TREASURE_ID;
	public int[] 				EVENT_DIG_STD_TREASURE_NUM;
	public int					EVENT_DIG_STD_RESET_JEWEL;
	public int[] 				EVENT_DIG_STD_TREASURE;
	public byte 				EVENT_DIG_STD_REPORT_FLAG;
	public byte					EVENT_DIG_STD_SUBJECT_UD_FLAG;
	public int					EVENT_DIG_STD_REQUIRE_VITAL;
	public int[]			 	EVENT_DIG_STD_TRAP;
	public int[]				EVENT_DIG_STD_FAV_COLOR_INDEX;

	/// <summary>
	/// TREASURE_ID and TREASURE_NUM are plain ints outside any group.
	/// </summary>
	public int 				TREASURE_ID;
	public int 				TREASURE_NUM;
	
	/// <summary>
	/// These four fields feed GET_PVP_BTL_RESULT as FLAG, RANK_FLAG, DIFF_RATING and GET_SCORE.
	/// DIFF_RATING is a signed int, so it can carry a decrease as a negative value.
	/// </summary>
	public byte				PVP_BTL_RESULT_FLAG;		// 戦闘結果フラグ(0:引き分け,1:勝ち,2:負け,3:敵が不戦敗)
	public byte				PVP_BTL_RESULT_RANK_FLAG;	// ランキングが変動するかのフラグ(0:変化なし,1:自分の順位が上がる,2:自分の順位が下がる,3:自分のレーティングが上がる,4:自分のレーティングが下がる)
	public int				PVP_BTL_RESULT_DIFF_RATING;	// 増減分レーティング
	public int				PVP_BTL_RESULT_GET_SCORE;
	
	/// <summary>
	/// The RAIDBOSS_ fields, BEGINNER_CHALLENGE_NINA_FLAG and SEASON_CP_FLAG are read directly; no
	/// method here groups them.
	/// </summary>
	public byte	RAIDBOSS_APPEAR; // レイドボスが出現するか
	public ushort RAIDBOSS_FIXID;

	public int BEGINNER_CHALLENGE_NINA_FLAG;	// 初心者の挑戦のニーナが二回目以降のボス戦ならtrue
	//	シーズンクエスト用
	public int SEASON_CP_FLAG;

	// 揃うと1枚の宝の地図EVENT
	public ushort[] 			TREASURE_MAP_ID;			// 宝の地図の番号
	/// <summary>
	/// With TREASURE_MAP_ID above, these 17 fields feed GET_TREASURE_MAP. TREASURE_MAP_ID becomes
	/// ID, and the five arrays TREASURE_ID1 to TREASURE_ID5 keep their numbers.
	/// </summary>
	public ushort[] 			TREASURE_MAP_CHART_ID;		// 海図番号
	public byte[] 				TREASURE_MAP_GRADE;			// ランク
	public byte[] 				TREASURE_MAP_TREASURE_KIND;	// 宝の種類
	public ushort[]				TREASURE_MAP_TREASURE_ID1;	// 宝1の番号
	public ushort[]				TREASURE_MAP_TREASURE_ID2;	// 宝2の番号
	public ushort[]				TREASURE_MAP_TREASURE_ID3;	// 宝3の番号
	public ushort[]				TREASURE_MAP_TREASURE_ID4;	// 宝4の番号
	public ushort[]				TREASURE_MAP_TREASURE_ID5;	// 宝5の番号
	public byte[] 				TREASURE_MAP_FAKE_FLAG;		// 偽物フラグ
	public byte[] 				TREASURE_MAP_STATUS;		// 状態(NEW表示を行うかどうかにも使う)
	public string[]				TREASURE_MAP_FIND_DATE;		// リストに出現した時間
	public ushort[]				TREASURE_MAP_POINT_ID;		// ポイントID
	public byte[]				TREASURE_MAP_SALVAGE_PROGRESS;		// パーツ回収進行値
	public byte[]				TREASURE_MAP_OBTAIN_REASON_ID;		// 宝の地図獲得理由ID
	public byte[]				TREASURE_MAP_LATEST_FLAG;	// 最新海図かどうか
	public int[] 				TREASURE_MAP_QUEST_ID;
	
	/// <summary>
	/// These two single values are separate fields despite their prefix; GET_TREASURE_MAP does not
	/// read them.
	/// </summary>
	public byte				GET_TREASURE_MAP_STATUS;		// 宝の地図の状態
	public ushort 				GET_TREASURE_MAP_ID;			// 宝の地図の番号

	/// <summary>
	/// DANGER_DOWN and DANGER_BONUS are outside any group.
	/// </summary>
	public byte DANGER_DOWN;
	public byte DANGER_BONUS;

	/// <summary>
	/// Copies all 29 BATTLE_RESULT_ fields into a new object on each call, so a caller that holds
	/// an earlier result does not see later field changes to scalar values.
	/// </summary>
	public S_UT_BATTLE_RESULT GET_BATTLE_RESULT() { return new S_UT_BATTLE_RESULT { RESULT = BATTLE_RESULT_RESULT, FAME = BATTLE_RESULT_FAME, SILVER = BATTLE_RESULT_SILVER, MATERIAL = BATTLE_RESULT_MATERIAL, FOOD = BATTLE_RESULT_FOOD, NP = BATTLE_RESULT_NP, PARTS = BATTLE_RESULT_PARTS, TARGET_ID = BATTLE_RESULT_TARGET_ID, SHIP_UID = BATTLE_RESULT_SHIP_UID, SHIP_CONDITION = BATTLE_RESULT_SHIP_CONDITION, BODY_REPAIR = BATTLE_RESULT_BODY_REPAIR, CREW_REPAIR = BATTLE_RESULT_CREW_REPAIR, CREW_NUM = BATTLE_RESULT_CREW_NUM, ENEMY_DEAD = BATTLE_RESULT_ENEMY_DEAD, ENEMY_CONDITION = BATTLE_RESULT_ENEMY_CONDITION, ENEMY_CREW = BATTLE_RESULT_ENEMY_CREW, LOST_PART_ID = BATTLE_RESULT_LOST_PART_ID, LOST_PART_SHIP_UID = BATTLE_RESULT_LOST_PART_SHIP_UID, LOST_TRADEGOODS_ID = BATTLE_RESULT_LOST_TRADEGOODS_ID, LOST_TRADEGOODS_NUM = BATTLE_RESULT_LOST_TRADEGOODS_NUM, DEFEAT_FLAG = BATTLE_RESULT_DEFEAT_FLAG, SKILL_OFFICER_UID = BATTLE_RESULT_SKILL_OFFICER_UID, SKILL_ID = BATTLE_RESULT_SKILL_ID, JUDGE_WIN = BATTLE_RESULT_JUDGE_WIN, JUDGE_DRAW = BATTLE_RESULT_JUDGE_DRAW, JUDGE_LOSE = BATTLE_RESULT_JUDGE_LOSE, SKILL_COUNT = BATTLE_RESULT_SKILL_COUNT, USE_POINT = BATTLE_RESULT_USE_POINT, COLLECTION_ID = BATTLE_RESULT_COLLECTION_ID }; }
	/// <summary>
	/// Same mapping as GET_LOG in S_RECV_BATTLE_ESCAPE_DATA, so results from an escape and from a
	/// manual end share one S_UT_LOG shape.
	/// </summary>
	public S_UT_LOG GET_LOG() { return new S_UT_LOG { HEADER_DATE = LOG_HEADER_DATE, KIND = LOG_KIND, NUM = LOG_NUM, TREASURE_BOX_DEFAULT_NUM = LOG_TREASURE_BOX_DEFAULT_NUM, SEAMAP_START_ID = LOG_SEAMAP_START_ID, SEAMAP_END_ID = LOG_SEAMAP_END_ID, BEGIN_X = LOG_BEGIN_X, BEGIN_Y = LOG_BEGIN_Y, END_X = LOG_END_X, END_Y = LOG_END_Y, REPORT_KIND = LOG_REPORT_KIND, REPORT_ID = LOG_REPORT_ID, REPORT_NUM = LOG_REPORT_NUM, REPORT_BATTLE = LOG_REPORT_BATTLE, REPORT_READ = LOG_REPORT_READ, REPORT_DAY = LOG_REPORT_DAY, REPORT_FOOD = LOG_REPORT_FOOD, SKILL_ID = LOG_SKILL_ID, SKILL_ORDER = LOG_SKILL_ORDER }; }
	/// <summary>
	/// Copies all 18 LOG_RESULT_ fields; LOG_RESULT_POINT_ID, not the top-level POINT_ID, becomes
	/// POINT_ID.
	/// </summary>
	public S_UT_LOG_RESULT GET_LOG_RESULT() { return new S_UT_LOG_RESULT { LEVEL = LOG_RESULT_LEVEL, EXP = LOG_RESULT_EXP, LOT_POINT = LOG_RESULT_LOT_POINT, MATERIAL = LOG_RESULT_MATERIAL, DIG_POINT = LOG_RESULT_DIG_POINT, EQUIP_BEFORE = LOG_RESULT_EQUIP_BEFORE, EQUIP_AFTER = LOG_RESULT_EQUIP_AFTER, ITEM_ID_GET = LOG_RESULT_ITEM_ID_GET, ITEM_NUM_GET = LOG_RESULT_ITEM_NUM_GET, ITEM_ID_USE = LOG_RESULT_ITEM_ID_USE, POINT_ID = LOG_RESULT_POINT_ID, QUEST_ID = LOG_RESULT_QUEST_ID, FIND_POINT = LOG_RESULT_FIND_POINT, PRESENT = LOG_RESULT_PRESENT, FOOD = LOG_RESULT_FOOD, SHIP_HP = LOG_RESULT_SHIP_HP, SHIP_SAILOR = LOG_RESULT_SHIP_SAILOR, REWARD_CARD = LOG_RESULT_REWARD_CARD }; }
	/// <summary>
	/// Copies the seven LV_UP_ fields into a new object.
	/// </summary>
	public S_UT_LV_UP GET_LV_UP() { return new S_UT_LV_UP { LEVEL = LV_UP_LEVEL, WATER_NOW = LV_UP_WATER_NOW, WATER_MAX = LV_UP_WATER_MAX, WATER_TO_RECOVER = LV_UP_WATER_TO_RECOVER, FOOD_NOW = LV_UP_FOOD_NOW, FOOD_MAX = LV_UP_FOOD_MAX, DIG_POINT = LV_UP_DIG_POINT }; }
	/// <summary>
	/// Copies the ten EVENT_BATTLE_RESULT_ fields, including the gain-point field.
	/// </summary>
	public S_UT_EVENT_BATTLE_RESULT GET_EVENT_BATTLE_RESULT() { return new S_UT_EVENT_BATTLE_RESULT { GAIN_POINT = EVENT_BATTLE_RESULT_GAIN_POINT, CONSECUTIVE_WIN = EVENT_BATTLE_RESULT_CONSECUTIVE_WIN, CONSECUTIVE_LOSE = EVENT_BATTLE_RESULT_CONSECUTIVE_LOSE, TOTAL_POINT = EVENT_BATTLE_RESULT_TOTAL_POINT, BOSS_CLEAR = EVENT_BATTLE_RESULT_BOSS_CLEAR, EVENT_LEVEL = EVENT_BATTLE_RESULT_EVENT_LEVEL, EVENT_DEGREE = EVENT_BATTLE_RESULT_EVENT_DEGREE, GAIN_ASTRAL_POINT = EVENT_BATTLE_RESULT_GAIN_ASTRAL_POINT, TOTAL_ASTRAL_POINT = EVENT_BATTLE_RESULT_TOTAL_ASTRAL_POINT, LIMITED_ITEM_NUM = EVENT_BATTLE_RESULT_LIMITED_ITEM_NUM }; }
	public S_UT_SYSTEM GET_SYSTEM() { return new S_UT_SYSTEM { SERVER_TIME = SYSTEM_SERVER_TIME, SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE, CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT }; }
	public S_UT_EVENT_REWARD GET_EVENT_REWARD() { return new S_UT_EVENT_REWARD { DEFEAT = EVENT_REWARD_DEFEAT, RANKING = EVENT_REWARD_RANKING, LIMITED_ITEM = EVENT_REWARD_LIMITED_ITEM }; }
	public S_UT_SYNC_DP GET_SYNC_DP() { return new S_UT_SYNC_DP { NOW = SYNC_DP_NOW, TO_RECOVER = SYNC_DP_TO_RECOVER }; }
	public S_UT_MATCH_RESULT GET_MATCH_RESULT() { return new S_UT_MATCH_RESULT { SCORE_GET = MATCH_RESULT_SCORE_GET, SCORE_TOTAL = MATCH_RESULT_SCORE_TOTAL, FERVER_NOW = MATCH_RESULT_FERVER_NOW, FERVER_OCCUR = MATCH_RESULT_FERVER_OCCUR }; }
	/// <summary>
	/// Builds the reward object from the six parallel-named arrays exactly as received.
	/// </summary>
	public S_UT_REWARD_INFO GET_REWARD_INFO() { return new S_UT_REWARD_INFO { TYPE = REWARD_INFO_TYPE, ID = REWARD_INFO_ID, NUM = REWARD_INFO_NUM, VAR1 = REWARD_INFO_VAR1, VAR2 = REWARD_INFO_VAR2, VAR3 = REWARD_INFO_VAR3 }; }
	public S_UT_QUEST GET_QUEST() { return new S_UT_QUEST { ID = QUEST_ID, PROC = QUEST_PROC, RESULT = QUEST_RESULT, PARAM = QUEST_PARAM, CLEAR_ID = QUEST_CLEAR_ID, ACCEPT_DATE = QUEST_ACCEPT_DATE }; }
	public S_UT_BTL_RUNAWAY GET_BTL_RUNAWAY() { return new S_UT_BTL_RUNAWAY { FLAG = BTL_RUNAWAY_FLAG, PARAM = BTL_RUNAWAY_PARAM }; }
	/// <summary>
	/// Copies both the EVENT_DIG_STD_ scalars and the arrays; the top-level TREASURE_ID and
	/// TREASURE_NUM are not involved.
	/// </summary>
	public S_UT_EVENT_DIG_STD GET_EVENT_DIG_STD() { return new S_UT_EVENT_DIG_STD { TREASURE_ID = EVENT_DIG_STD_TREASURE_ID, TREASURE_NUM = EVENT_DIG_STD_TREASURE_NUM, RESET_JEWEL = EVENT_DIG_STD_RESET_JEWEL, TREASURE = EVENT_DIG_STD_TREASURE, REPORT_FLAG = EVENT_DIG_STD_REPORT_FLAG, SUBJECT_UD_FLAG = EVENT_DIG_STD_SUBJECT_UD_FLAG, REQUIRE_VITAL = EVENT_DIG_STD_REQUIRE_VITAL, TRAP = EVENT_DIG_STD_TRAP, FAV_COLOR_INDEX = EVENT_DIG_STD_FAV_COLOR_INDEX }; }
	public S_UT_PVP_BTL_RESULT GET_PVP_BTL_RESULT() { return new S_UT_PVP_BTL_RESULT { FLAG = PVP_BTL_RESULT_FLAG, RANK_FLAG = PVP_BTL_RESULT_RANK_FLAG, DIFF_RATING = PVP_BTL_RESULT_DIFF_RATING, GET_SCORE = PVP_BTL_RESULT_GET_SCORE }; }
	/// <summary>
	/// Copies all 17 TREASURE_MAP_ fields; the two GET_TREASURE_MAP_ fields are left out.
	/// </summary>
	public S_UT_TREASURE_MAP GET_TREASURE_MAP() { return new S_UT_TREASURE_MAP { ID = TREASURE_MAP_ID, CHART_ID = TREASURE_MAP_CHART_ID, GRADE = TREASURE_MAP_GRADE, TREASURE_KIND = TREASURE_MAP_TREASURE_KIND, TREASURE_ID1 = TREASURE_MAP_TREASURE_ID1, TREASURE_ID2 = TREASURE_MAP_TREASURE_ID2, TREASURE_ID3 = TREASURE_MAP_TREASURE_ID3, TREASURE_ID4 = TREASURE_MAP_TREASURE_ID4, TREASURE_ID5 = TREASURE_MAP_TREASURE_ID5, FAKE_FLAG = TREASURE_MAP_FAKE_FLAG, STATUS = TREASURE_MAP_STATUS, FIND_DATE = TREASURE_MAP_FIND_DATE, POINT_ID = TREASURE_MAP_POINT_ID, SALVAGE_PROGRESS = TREASURE_MAP_SALVAGE_PROGRESS, OBTAIN_REASON_ID = TREASURE_MAP_OBTAIN_REASON_ID, LATEST_FLAG = TREASURE_MAP_LATEST_FLAG, QUEST_ID = TREASURE_MAP_QUEST_ID }; }
}

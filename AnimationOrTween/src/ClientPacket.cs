/*
 * Holds the decoded fields of four server replies as flat JSONPack subclasses, each keeping some
 * scalar values plus groups of arrays whose names share a prefix such as CARD_, KEYMAP_OFFICER_,
 * ALBUM_OFFICER_, PLAYER_ or SHIP_. Each GET_ method regroups one prefix group into its S_UT_
 * structure by assigning every field to the member of the same name without the prefix. Callers
 * read these grouped views once the fields have been filled. No method here changes state or
 * depends on call order, and each getter builds a new object on every call. Fields outside any
 * group, such as RESULT or the point values, are read directly.
 */
using System.IO.Compression;
using System;

using UnityEngine;

/// <summary>
/// Reply holding reward card UIDs, scout points before and after, and a notice count as plain
/// fields, while the KEYMAP_OFFICER_ and CARD_ arrays are exposed in grouped form through
/// GET_KEYMAP_OFFICER and GET_CARD. NUM is a Byte, so the count it holds is limited to 0..255, and
/// nothing here compares it with UIDS.Length. BEFORE_PT and AFTER_PT are UInt16, range 0..65535,
/// and no getter carries them.
/// </summary>
public class S_RECV_UR_SCOUT_BRING_UP_DATA : JSONPack
{
	// 使用者風魂強化ID
	public UInt32 UR_OFFICER_FIX_ID;
	// 報酬（カード）数
	public Byte NUM;
	// 報酬（カード）一覧
	public UInt64[] UIDS;
	// 強化前の画面に表示するスカウトポイント
	public UInt16 BEFORE_PT;
	// 強化後のスカウトポイント
	public UInt16 AFTER_PT;
	// 編成上限が１以上になったマップＩＤ
	public Byte[] KEYMAP_OFFICER_MAP_ID;
	// 付与された風魂ＩＤ
	public UInt32[] KEYMAP_OFFICER_OFFICER_ID;
	// 抽出元カードに紐づく官兵エントリ上のエントリＩＤ
	public UInt64[] KEYMAP_OFFICER_BASE_OFFICER_ID;
	// 編成上限が１以上になったマップの表示座標
	public UInt16[] KEYMAP_OFFICER_POINT;
	// カード限定の風魂読み上げを制御するフラグＩＤ
	public UInt16[] KEYMAP_OFFICER_OPEN_FLAG_ID;
	// カード限定の風魂読み上げかどうか
	public Byte[] KEYMAP_OFFICER_OPEN_FLAG;
	// カードユニークＩＤ
	public UInt64[] CARD_UID;
	// カードＩＤ
	public Int32[] CARD_ID;
	// レベル
	public Byte[] CARD_LV;
	// 枚数
	public Byte[] CARD_BREAK_COUNT;
	// 武勲
	public Byte[] CARD_DEEDS;
	// 経験値
	public UInt16[] CARD_EXP;
	// 技
	public UInt16[] CARD_SKILL;
	// 技Lv
	public Byte[] CARD_SKILL_LV;
	// ステータスフラグ
	public Byte[] CARD_FLAG;
	// 本陣ボーナス
	public Byte[] CARD_BONUS;
	// 招集費用
	public Byte[] CARD_BRING_COST;
	// 覚醒費用
	public Int32[] CARD_AWAKE_COST;
	// 必殺必要気力
	public UInt16[] CARD_FIRE_NP;
	// ロックフラグ
	public Byte[] CARD_LOCK_FLAG;
	// 技ポイント
	public Byte[] CARD_SKILL_POINT;
	// 武器変更フラグ
	public Byte[] CARD_PRESET_FLAG;
	// 作成日時
	public Int32[] CARD_TMSTAMP;
	// お知らせ通知数
	public Int32 NOTICE_BUNDLE_REWARD_NUM;

	// 官兵キーマップ
	public S_UT_KEYMAP_OFFICER GET_KEYMAP_OFFICER()
	{
		// Wraps the six KEYMAP_OFFICER_ arrays in a fresh S_UT_KEYMAP_OFFICER, passing the array
		// references as they are. This method does no copying and no length check, so a field the
		// reply left null arrives as null in the result. Index i of one array only lines up with
		// index i of another if the sender kept them aligned.
		return new S_UT_KEYMAP_OFFICER
		{
			MAP_ID = KEYMAP_OFFICER_MAP_ID,
			OFFICER_ID = KEYMAP_OFFICER_OFFICER_ID,
			BASE_OFFICER_ID = KEYMAP_OFFICER_BASE_OFFICER_ID,
			POINT = KEYMAP_OFFICER_POINT,
			OPEN_FLAG_ID = KEYMAP_OFFICER_OPEN_FLAG_ID,
			OPEN_FLAG = KEYMAP_OFFICER_OPEN_FLAG,
		};
	}

	// カード
	public S_UT_CARD GET_CARD()
	{
		// Builds an S_UT_CARD from the CARD_ arrays by stripping the prefix, member for member.
		// S_RECV_UR_SCOUT_EVOLUTION_DATA.GET_CARD uses the identical mapping, so a member added to
		// S_UT_CARD has to be wired into both. Calling this twice gives two distinct wrapper
		// objects that are both handed the same arrays, so compare contents rather than wrapper
		// identity.
		return new S_UT_CARD
		{
			UID = CARD_UID,
			ID = CARD_ID,
			LV = CARD_LV,
			BREAK_COUNT = CARD_BREAK_COUNT,
			DEEDS = CARD_DEEDS,
			EXP = CARD_EXP,
			SKILL = CARD_SKILL,
			SKILL_LV = CARD_SKILL_LV,
			FLAG = CARD_FLAG,
			BONUS = CARD_BONUS,
			BRING_COST = CARD_BRING_COST,
			AWAKE_COST = CARD_AWAKE_COST,
			FIRE_NP = CARD_FIRE_NP,
			LOCK_FLAG = CARD_LOCK_FLAG,
			SKILL_POINT = CARD_SKILL_POINT,
			PRESET_FLAG = CARD_PRESET_FLAG,
			TMSTAMP = CARD_TMSTAMP,
		};
	}
}

/// <summary>
/// Reply that names one card by UR_UID and UR_FID, with KEYMAN_FID, GAIN_LV and NEW_FLAG as plain
/// scalars. It also carries three array groups (ALBUM_OFFICER_, CARD_, KEYMAP_OFFICER_), each with
/// its own getter. The scalars and NOTICE_BUNDLE_REWARD_NUM are carried by no getter, so code that
/// needs them reads the fields. The CARD_ and KEYMAP_OFFICER_ fields have the same names and types
/// as in S_RECV_UR_SCOUT_BRING_UP_DATA, which lets both replies feed the same S_UT_ structures.
/// </summary>
public class S_RECV_UR_SCOUT_EVOLUTION_DATA : JSONPack
{
	// カードユニークＩＤ
	public UInt64 UR_UID;
	// マスタＩＤ
	public UInt32 UR_FID;
	// キーマンマスタＩＤ
	public UInt32 KEYMAN_FID;
	// 獲得レベル
	public UInt16 GAIN_LV;
	// グループ
	public UInt16[] ALBUM_OFFICER_GROUP_ID;
	// 覚醒フラグ　
	public Byte[] ALBUM_OFFICER_AWAKE;
	// クエストＩＤ
	public Int32[] ALBUM_OFFICER_QUEST_ID;
	// 技ＩＤ
	public UInt16[] ALBUM_OFFICER_SKILL_ID;
	// 武勲
	public Byte[] ALBUM_OFFICER_DEEDSOFVALOR;
	// カードユニークＩＤ
	public UInt64[] CARD_UID;
	// カードＩＤ
	public Int32[] CARD_ID;
	// レベル
	public Byte[] CARD_LV;
	// 枚数
	public Byte[] CARD_BREAK_COUNT;
	// 武勲
	public Byte[] CARD_DEEDS;
	// 経験値
	public UInt16[] CARD_EXP;
	// 技
	public UInt16[] CARD_SKILL;
	// 技Lv
	public Byte[] CARD_SKILL_LV;
	// ステータスフラグ
	public Byte[] CARD_FLAG;
	// 本陣ボーナス
	public Byte[] CARD_BONUS;
	// 招集費用
	public Byte[] CARD_BRING_COST;
	// 覚醒費用
	public Int32[] CARD_AWAKE_COST;
	// 必殺必要気力
	public UInt16[] CARD_FIRE_NP;
	// ロックフラグ
	public Byte[] CARD_LOCK_FLAG;
	// 技ポイント
	public Byte[] CARD_SKILL_POINT;
	// 武器変更フラグ
	public Byte[] CARD_PRESET_FLAG;
	// 作成日時
	public Int32[] CARD_TMSTAMP;
	// お知らせ通知数
	public Int32 NOTICE_BUNDLE_REWARD_NUM;
	// 官兵キーマップ
	public Byte[] KEYMAP_OFFICER_MAP_ID;
	// 付与された風魂ＩＤ
	public UInt32[] KEYMAP_OFFICER_OFFICER_ID;
	// 抽出元カードに紐づく官兵エントリ上のエントリＩＤ
	public UInt64[] KEYMAP_OFFICER_BASE_OFFICER_ID;
	// 編成上限が１以上になったマップの表示座標
	public UInt16[] KEYMAP_OFFICER_POINT;
	// カード限定の風魂読み上げを制御するフラグＩＤ
	public UInt16[] KEYMAP_OFFICER_OPEN_FLAG_ID;
	// カード限定の風魂読み上げかどうか
	public Byte[] KEYMAP_OFFICER_OPEN_FLAG;
	// 新規フラグ
	public Byte NEW_FLAG;

	// 官兵アルバム
	public S_UT_ALBUM_OFFICER GET_ALBUM_OFFICER()
	{
		// Groups the five ALBUM_OFFICER_ arrays into S_UT_ALBUM_OFFICER, with no copying or null
		// check of its own. DEEDSOFVALOR and AWAKE are Byte arrays, so each entry lies in 0..255,
		// while QUEST_ID is Int32 and may be negative. Among the replies here, only this one has
		// this group.
		return new S_UT_ALBUM_OFFICER
		{
			GROUP_ID = ALBUM_OFFICER_GROUP_ID,
			AWAKE = ALBUM_OFFICER_AWAKE,
			QUEST_ID = ALBUM_OFFICER_QUEST_ID,
			SKILL_ID = ALBUM_OFFICER_SKILL_ID,
			DEEDSOFVALOR = ALBUM_OFFICER_DEEDSOFVALOR,
		};
	}

	// カード
	public S_UT_CARD GET_CARD()
	{
		// Uses the same field-to-member mapping as GET_CARD in the bring-up reply. AWAKE_COST and
		// TMSTAMP are Int32 arrays and EXP, SKILL and FIRE_NP are UInt16, while LV, DEEDS and the
		// flag members are Byte arrays. Values above 255 can therefore only appear in the wider
		// members.
		return new S_UT_CARD
		{
			UID = CARD_UID,
			ID = CARD_ID,
			LV = CARD_LV,
			BREAK_COUNT = CARD_BREAK_COUNT,
			DEEDS = CARD_DEEDS,
			EXP = CARD_EXP,
			SKILL = CARD_SKILL,
			SKILL_LV = CARD_SKILL_LV,
			FLAG = CARD_FLAG,
			BONUS = CARD_BONUS,
			BRING_COST = CARD_BRING_COST,
			AWAKE_COST = CARD_AWAKE_COST,
			FIRE_NP = CARD_FIRE_NP,
			LOCK_FLAG = CARD_LOCK_FLAG,
			SKILL_POINT = CARD_SKILL_POINT,
			PRESET_FLAG = CARD_PRESET_FLAG,
			TMSTAMP = CARD_TMSTAMP,
		};
	}

	// 官兵キーマップ
	public S_UT_KEYMAP_OFFICER GET_KEYMAP_OFFICER()
	{
		// Uses the same mapping as the bring-up reply's GET_KEYMAP_OFFICER. BASE_OFFICER_ID holds
		// UInt64 entries while OFFICER_ID holds UInt32, so the two cannot be matched against each
		// other without a widening conversion.
		return new S_UT_KEYMAP_OFFICER
		{
			MAP_ID = KEYMAP_OFFICER_MAP_ID,
			OFFICER_ID = KEYMAP_OFFICER_OFFICER_ID,
			BASE_OFFICER_ID = KEYMAP_OFFICER_BASE_OFFICER_ID,
			POINT = KEYMAP_OFFICER_POINT,
			OPEN_FLAG_ID = KEYMAP_OFFICER_OPEN_FLAG_ID,
			OPEN_FLAG = KEYMAP_OFFICER_OPEN_FLAG,
		};
	}
}

/// <summary>
/// Reply carrying one player's full PLAYER_ state, the SHIP_ arrays and a RESULT flag; GET_PLAYER
/// and GET_SHIP split these into S_UT_PLAYER and S_UT_SHIP. Almost every SHIP_ member is an array,
/// but SHIP_REBUILD_LIMIT is a single Int32 that GET_SHIP passes through to REBUILD_LIMIT. The
/// PLAYER_ section matches S_RECV_PLAYER_RENAME_DATA field for field.
/// </summary>
public class S_RECV_SHIP_RENAME_DATA : JSONPack
{
	/// <summary>
	/// RESULT has no comment and no getter carries it, so the outcome flag is read straight from
	/// this field.
	/// </summary>
	public Boolean RESULT;
	// 商船名
	public String PLAYER_NAME;
	// 自己紹介
	public String PLAYER_SELF_INTRODUCTION;
	// 樽の現在水量
	public UInt16 PLAYER_WATER_NOW;
	// 樽の数
	public UInt16 PLAYER_WATER_MAX;
	// 食料の現在量
	public Byte PLAYER_FOOD_NOW;
	// 食料の最大量
	public Byte PLAYER_FOOD_MAX;
	// 銀貨
	public Int32 PLAYER_SILVER;
	// 距離マイル
	public UInt16 PLAYER_MILEAGE;
	// 回復水量
	public Int32 PLAYER_WATER_TO_RECOVER;
	// 1日に獲得できるくじ数
	public Int32 PLAYER_LOTTERY_POINT;
	// カード管理最大数
	public Int32 PLAYER_CARD_MAX_NUM;
	// 現在の使用カード数
	public Int32 PLAYER_CARD_MAX;
	// 商船ランク
	public Byte PLAYER_LEVEL;
	// 現在の商船ランクの最大値
	public Byte PLAYER_MAX_LEVEL;
	// 経験値
	public Int32 PLAYER_EXP;
	// 加算経験値
	public Int32 PLAYER_EXP_ADD;
	// 設計図
	public UInt16[] PLAYER_BLUE_PRINT;
	// 進水ポイント
	public Int32 PLAYER_MATERIAL_SHIP;
	// 進水ポイント(上限)
	public Int32 PLAYER_MATERIAL_SHIP_MAX;
	// 修復資材
	public Byte PLAYER_MATERIAL_REPAIR;
	// 冒険ポイント
	public UInt16 PLAYER_DIG_POINT;
	// 装置フラグ
	public Byte PLAYER_EXEC_FLAG;
	// 無料ガチャ通知状態
	public Byte PLAYER_NOTICE_FREE_LOT;
	// 友達通知数
	public UInt16 PLAYER_NOTICE_FRIEND_NUM;
	// プレゼント通知数
	public UInt16 PLAYER_NOTICE_PRESENT_NUM;
	// レンタル返却通知フラグ
	public Byte PLAYER_NOTICE_RENTAL_RETURN;
	// 日替わりクエスト通知フラグ
	public Byte PLAYER_NOTICE_DAILY_QUEST;
	// お知らせ通知数
	public Int32 PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	// 戦利品交換所リセット通知フラグ
	public Byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	// フィーバーマイルが発生中の遺跡ＩＤ
	public Int32 PLAYER_FEVER_RUIN_ID;
	// フィーバーマイル終了日時
	public String PLAYER_FEVER_END_DATE;
	// ログイン回数
	public Int32 PLAYER_TOTAL_LOGIN_DAY;
	// 風将管理枚数
	public Byte PLAYER_CARD_STOCK_MAX_NUM;
	// 部屋船管理隻数
	public Byte PLAYER_SHIP_STOCK_MAX_NUM;
	// 王二乃の座標
	public int PLAYER_CARPENTER_POSITION;
	// チュートリアルの状態
	public Byte PLAYER_TUTORIAL_FLAG;
	// 個別要素の解放レベル閾値
	public Byte PLAYER_SYSTEM_LEVEL_CAP;
	// 爆帆チュートリアルの状態
	public Byte PLAYER_LADDER_PVP_HINT;
	// VIPレベル
	public Int32 PLAYER_VIP_LEVEL;
	// VIP日替わりフラグ
	public Byte PLAYER_VIP_FREE_FLAG;
	// 無料栄養の残り使用可能回数
	public Int32 PLAYER_FREE_VITAL_NUM;
	// 無料ガチャの残り使用可能回数
	public Int32 PLAYER_FREE_GACHA_NUM;
	// 無料冒険の残り使用可能回数
	public Int32 PLAYER_FREE_DIG_NUM;
	// 無料PvPの残り使用可能回数
	public Int32 PLAYER_FREE_PVP_NUM;
	// 初回チャージフラグ
	public Int32 PLAYER_FIRST_CHARGE_FLAG;
	// 設計図アイテムユニークＩＤ
	public UInt64[] PLAYER_BLUE_PRINT_UID;
	// 設計図アイテムロックフラグ
	public Byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
	// キーマップコマンド進捗
	public Byte PLAYER_KEYMAP_COMMAND_STEP;
	// 初心チャレンジフラグ
	public Int32 PLAYER_BEGINNER_CHALLENGE_FLAG;
	// 船体管理隻数
	public Byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
	// 設計図管理個数
	public Byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	// 無料の魔法石
	public UInt16 PLAYER_JEWEL_FREE;
	// 購入した魔法石
	public UInt16 PLAYER_JEWEL_PURCHASED;
	// 部将紹介ダイアログ（メールメッセージから部将獲得した場合に情報を持つ）
	public Byte PLAYER_SHOW_DLG;
	// 管理部屋船一覧ユニークＩＤ
	public UInt64[] SHIP_UID;
	// 部屋船ＩＤ
	public UInt16[] SHIP_KIND_ID;
	// 名称
	public String[] SHIP_NAME;
	// 状態
	public Byte[] SHIP_CONDITION;
	// 乗組員数
	public UInt16[] SHIP_CREW;
	// ステータス
	public Byte[] SHIP_STATE;
	// 水夫変更フラグ
	public Byte[] SHIP_PRESET_FLAG;
	// 船体保有数
	public Byte[] SHIP_MAX__PARTS;
	// 部品1アイテムユニークＩＤ
	public UInt64[] SHIP_PARTS1UID;
	// 部品2アイテムユニークＩＤ
	public UInt64[] SHIP_PARTS2UID;
	// 部品3アイテムユニークＩＤ
	public UInt64[] SHIP_PARTS3UID;
	// 部品4アイテムユニークＩＤ
	public UInt64[] SHIP_PARTS4UID;
	// 部品5アイテムユニークＩＤ
	public UInt64[] SHIP_PARTS5UID;
	// 部品6アイテムユニークＩＤ
	public UInt64[] SHIP_PARTS6UID;
	// 部品7アイテムユニークＩＤ
	public UInt64[] SHIP_PARTS7UID;
	// 部品8アイテムユニークＩＤ
	public UInt64[] SHIP_PARTS8UID;
	// シンボルカラー
	public Int32[] SHIP_SYMBOL_COL;
	// 帆の色
	public Int32[] SHIP_SAIL_COL;
	// 船体の色
	public Int32[] SHIP_BODY_COL;
	// 最大積載量
	public UInt16[] SHIP_MAX_CARGO;
	// 最大耐久
	public UInt16[] SHIP_MAX_DURABILITY;
	// 最大乗員数
	public UInt16[] SHIP_MAX_CREW;
	// 最大補給航海日数
	public Byte[] SHIP_MAX_CRUSERANGE;
	// 攻撃力
	public UInt16[] SHIP_ATTACK;
	// 防御力
	public Byte[] SHIP_DEFENSE;
	// バランス
	public Byte[] SHIP_ATTR;
	// 積載量
	public UInt16[] SHIP_CARGO;
	// 耐久
	public UInt16[] SHIP_CRUSERANGE;
	// 耐波強度
	public Byte[] SHIP_WAVE_RESIST_VAL;
	// 技ＩＤ
	public UInt16[] SHIP_SKILL_ID1;
	// 技ＩＤ
	public UInt16[] SHIP_SKILL_ID2;
	// 技ＩＤ
	public UInt16[] SHIP_SKILL_ID3;
	// 紋章装備カードユニークＩＤ
	public UInt64[] SHIP_EMBLEM_UID;
	// 武装強化数
	public Int32[] SHIP_ENHANCE_NUM;
	// 耐久強化数
	public Int32[] SHIP_ENHANCE_DUR;
	// 補給航海日数強化数
	public Int32[] SHIP_ENHANCE_CRUISE;
	// 積載強化数
	public Int32[] SHIP_ENHANCE_CARGO;
	// 乗員強化数
	public Int32[] SHIP_ENHANCE_CREW;
	// 攻撃力強化数
	public Int32[] SHIP_ENHANCE_ATTACK;
	// 防御力強化数
	public Int32[] SHIP_ENHANCE_DEFENCE;
	// 防御型強化数（近船）
	public Int32[] SHIP_ENHANCE_DEF_SHORT;
	// 防御型強化数（中船）
	public Int32[] SHIP_ENHANCE_DEF_MIDDLE;
	// 防御型強化数（遠船）
	public Int32[] SHIP_ENHANCE_DEF_LONG;
	// 再建造回数
	public Int32 SHIP_REBUILD_LIMIT;

	// 商船
	public S_UT_PLAYER GET_PLAYER()
	{
		// Copies every PLAYER_ field into S_UT_PLAYER under its unprefixed name. Scalars are
		// assigned by value, while the strings and the BLUE_PRINT, BLUE_PRINT_UID and
		// BLUE_PRINT_LOCKFLAG arrays are passed as references. FEVER_END_DATE is handed over as a
		// string with no parsing in this method. The mapping is identical to GET_PLAYER in
		// S_RECV_PLAYER_RENAME_DATA, so a new player member must be added to both.
		return new S_UT_PLAYER
		{
			NAME = PLAYER_NAME,
			SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION,
			WATER_NOW = PLAYER_WATER_NOW,
			WATER_MAX = PLAYER_WATER_MAX,
			FOOD_NOW = PLAYER_FOOD_NOW,
			FOOD_MAX = PLAYER_FOOD_MAX,
			SILVER = PLAYER_SILVER,
			MILEAGE = PLAYER_MILEAGE,
			WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER,
			LOTTERY_POINT = PLAYER_LOTTERY_POINT,
			CARD_MAX_NUM = PLAYER_CARD_MAX_NUM,
			CARD_MAX = PLAYER_CARD_MAX,
			LEVEL = PLAYER_LEVEL,
			MAX_LEVEL = PLAYER_MAX_LEVEL,
			EXP = PLAYER_EXP,
			EXP_ADD = PLAYER_EXP_ADD,
			BLUE_PRINT = PLAYER_BLUE_PRINT,
			MATERIAL_SHIP = PLAYER_MATERIAL_SHIP,
			MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX,
			MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR,
			DIG_POINT = PLAYER_DIG_POINT,
			EXEC_FLAG = PLAYER_EXEC_FLAG,
			NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT,
			NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM,
			NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM,
			NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN,
			NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST,
			NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM,
			NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET,
			FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID,
			FEVER_END_DATE = PLAYER_FEVER_END_DATE,
			TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY,
			CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM,
			SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM,
			CARPENTER_POSITION = PLAYER_CARPENTER_POSITION,
			TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG,
			SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP,
			LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT,
			VIP_LEVEL = PLAYER_VIP_LEVEL,
			VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG,
			FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM,
			FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM,
			FREE_DIG_NUM = PLAYER_FREE_DIG_NUM,
			FREE_PVP_NUM = PLAYER_FREE_PVP_NUM,
			FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG,
			BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID,
			BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG,
			KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP,
			BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG,
			SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM,
			BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM,
			JEWEL_FREE = PLAYER_JEWEL_FREE,
			JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED,
			SHOW_DLG = PLAYER_SHOW_DLG,
		};
	}

	// 管理部屋船一覧
	public S_UT_SHIP GET_SHIP()
	{
		// Maps the SHIP_ fields onto S_UT_SHIP. The eight PARTSnUID arrays stay separate, one
		// array per part slot, so when the arrays are aligned by ship the slot-3 part of ship i is
		// PARTS3UID[i]. MAX__PARTS keeps its double underscore on both sides of the assignment.
		// REBUILD_LIMIT is the only scalar in this group.
		return new S_UT_SHIP
		{
			UID = SHIP_UID,
			KIND_ID = SHIP_KIND_ID,
			NAME = SHIP_NAME,
			CONDITION = SHIP_CONDITION,
			CREW = SHIP_CREW,
			STATE = SHIP_STATE,
			PRESET_FLAG = SHIP_PRESET_FLAG,
			MAX__PARTS = SHIP_MAX__PARTS,
			PARTS1UID = SHIP_PARTS1UID,
			PARTS2UID = SHIP_PARTS2UID,
			PARTS3UID = SHIP_PARTS3UID,
			PARTS4UID = SHIP_PARTS4UID,
			PARTS5UID = SHIP_PARTS5UID,
			PARTS6UID = SHIP_PARTS6UID,
			PARTS7UID = SHIP_PARTS7UID,
			PARTS8UID = SHIP_PARTS8UID,
			SYMBOL_COL = SHIP_SYMBOL_COL,
			SAIL_COL = SHIP_SAIL_COL,
			BODY_COL = SHIP_BODY_COL,
			MAX_CARGO = SHIP_MAX_CARGO,
			MAX_DURABILITY = SHIP_MAX_DURABILITY,
			MAX_CREW = SHIP_MAX_CREW,
			MAX_CRUSERANGE = SHIP_MAX_CRUSERANGE,
			ATTACK = SHIP_ATTACK,
			DEFENSE = SHIP_DEFENSE,
			ATTR = SHIP_ATTR,
			CARGO = SHIP_CARGO,
			CRUSERANGE = SHIP_CRUSERANGE,
			WAVE_RESIST_VAL = SHIP_WAVE_RESIST_VAL,
			SKILL_ID1 = SHIP_SKILL_ID1,
			SKILL_ID2 = SHIP_SKILL_ID2,
			SKILL_ID3 = SHIP_SKILL_ID3,
			EMBLEM_UID = SHIP_EMBLEM_UID,
			ENHANCE_NUM = SHIP_ENHANCE_NUM,
			ENHANCE_DUR = SHIP_ENHANCE_DUR,
			ENHANCE_CRUISE = SHIP_ENHANCE_CRUISE,
			ENHANCE_CARGO = SHIP_ENHANCE_CARGO,
			ENHANCE_CREW = SHIP_ENHANCE_CREW,
			ENHANCE_ATTACK = SHIP_ENHANCE_ATTACK,
			ENHANCE_DEFENCE = SHIP_ENHANCE_DEFENCE,
			ENHANCE_DEF_SHORT = SHIP_ENHANCE_DEF_SHORT,
			ENHANCE_DEF_MIDDLE = SHIP_ENHANCE_DEF_MIDDLE,
			ENHANCE_DEF_LONG = SHIP_ENHANCE_DEF_LONG,
			REBUILD_LIMIT = SHIP_REBUILD_LIMIT,
		};
	}
}

/// <summary>
/// Reply with the RESULT flag and the PLAYER_ section only. It matches S_RECV_SHIP_RENAME_DATA
/// except that it has no SHIP_ fields, so it offers GET_PLAYER and no GET_SHIP.
/// </summary>
public class S_RECV_PLAYER_RENAME_DATA : JSONPack
{
	/// <summary>
	/// As in the ship rename reply, RESULT is left out of S_UT_PLAYER, so callers read it here.
	/// </summary>
	public Boolean RESULT;
	// 商船名
	public String PLAYER_NAME;
	// 自己紹介
	public String PLAYER_SELF_INTRODUCTION;
	// 樽の現在水量
	public UInt16 PLAYER_WATER_NOW;
	// 樽の数
	public UInt16 PLAYER_WATER_MAX;
	// 食料の現在量
	public Byte PLAYER_FOOD_NOW;
	// 食料の最大量
	public Byte PLAYER_FOOD_MAX;
	// 銀貨
	public Int32 PLAYER_SILVER;
	// 距離マイル
	public UInt16 PLAYER_MILEAGE;
	// 回復水量
	public Int32 PLAYER_WATER_TO_RECOVER;
	// 1日に獲得できるくじ数
	public Int32 PLAYER_LOTTERY_POINT;
	// カード管理最大数
	public Int32 PLAYER_CARD_MAX_NUM;
	// 現在の使用カード数
	public Int32 PLAYER_CARD_MAX;
	// 商船ランク
	public Byte PLAYER_LEVEL;
	// 現在の商船ランクの最大値
	public Byte PLAYER_MAX_LEVEL;
	// 経験値
	public Int32 PLAYER_EXP;
	// 加算経験値
	public Int32 PLAYER_EXP_ADD;
	// 設計図
	public UInt16[] PLAYER_BLUE_PRINT;
	// 進水ポイント
	public Int32 PLAYER_MATERIAL_SHIP;
	// 進水ポイント(上限)
	public Int32 PLAYER_MATERIAL_SHIP_MAX;
	// 修復資材
	public Byte PLAYER_MATERIAL_REPAIR;
	// 冒険ポイント
	public UInt16 PLAYER_DIG_POINT;
	// 装置フラグ
	public Byte PLAYER_EXEC_FLAG;
	// 無料ガチャ通知状態
	public Byte PLAYER_NOTICE_FREE_LOT;
	// 友達通知数
	public UInt16 PLAYER_NOTICE_FRIEND_NUM;
	// プレゼント通知数
	public UInt16 PLAYER_NOTICE_PRESENT_NUM;
	// レンタル返却通知フラグ
	public Byte PLAYER_NOTICE_RENTAL_RETURN;
	// 日替わりクエスト通知フラグ
	public Byte PLAYER_NOTICE_DAILY_QUEST;
	// お知らせ通知数
	public Int32 PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	// 戦利品交換所リセット通知フラグ
	public Byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	// フィーバーマイルが発生中の遺跡ＩＤ
	public Int32 PLAYER_FEVER_RUIN_ID;
	// フィーバーマイル終了日時
	public String PLAYER_FEVER_END_DATE;
	// ログイン回数
	public Int32 PLAYER_TOTAL_LOGIN_DAY;
	// 風将管理枚数
	public Byte PLAYER_CARD_STOCK_MAX_NUM;
	// 部屋船管理隻数
	public Byte PLAYER_SHIP_STOCK_MAX_NUM;
	// 王二乃の座標
	public int PLAYER_CARPENTER_POSITION;
	// チュートリアルの状態
	public Byte PLAYER_TUTORIAL_FLAG;
	// 個別要素の解放レベル閾値
	public Byte PLAYER_SYSTEM_LEVEL_CAP;
	// 爆帆チュートリアルの状態
	public Byte PLAYER_LADDER_PVP_HINT;
	// VIPレベル
	public Int32 PLAYER_VIP_LEVEL;
	// VIP日替わりフラグ
	public Byte PLAYER_VIP_FREE_FLAG;
	// 無料栄養の残り使用可能回数
	public Int32 PLAYER_FREE_VITAL_NUM;
	// 無料ガチャの残り使用可能回数
	public Int32 PLAYER_FREE_GACHA_NUM;
	// 無料冒険の残り使用可能回数
	public Int32 PLAYER_FREE_DIG_NUM;
	// 無料PvPの残り使用可能回数
	public Int32 PLAYER_FREE_PVP_NUM;
	// 初回チャージフラグ
	public Int32 PLAYER_FIRST_CHARGE_FLAG;
	// 設計図アイテムユニークＩＤ
	public UInt64[] PLAYER_BLUE_PRINT_UID;
	// 設計図アイテムロックフラグ
	public Byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
	// キーマップコマンド進捗
	public Byte PLAYER_KEYMAP_COMMAND_STEP;
	// 初心チャレンジフラグ
	public Int32 PLAYER_BEGINNER_CHALLENGE_FLAG;
	// 船体管理隻数
	public Byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
	// 設計図管理個数
	public Byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	// 無料の魔法石
	public UInt16 PLAYER_JEWEL_FREE;
	// 購入した魔法石
	public UInt16 PLAYER_JEWEL_PURCHASED;
	// 部将紹介ダイアログ（メールメッセージから部将獲得した場合に情報を持つ）
	public Byte PLAYER_SHOW_DLG;

	// 商船
	public S_UT_PLAYER GET_PLAYER()
	{
		// Builds S_UT_PLAYER with the same assignments as the ship rename reply's GET_PLAYER, so
		// the two lists must stay in step. Numeric widths carry over unchanged: JEWEL_FREE and
		// JEWEL_PURCHASED are each UInt16 (0..65535), and adding them in C# yields an int, so
		// 65535 + 1 gives 65536 rather than wrapping.
		return new S_UT_PLAYER
		{
			NAME = PLAYER_NAME,
			SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION,
			WATER_NOW = PLAYER_WATER_NOW,
			WATER_MAX = PLAYER_WATER_MAX,
			FOOD_NOW = PLAYER_FOOD_NOW,
			FOOD_MAX = PLAYER_FOOD_MAX,
			SILVER = PLAYER_SILVER,
			MILEAGE = PLAYER_MILEAGE,
			WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER,
			LOTTERY_POINT = PLAYER_LOTTERY_POINT,
			CARD_MAX_NUM = PLAYER_CARD_MAX_NUM,
			CARD_MAX = PLAYER_CARD_MAX,
			LEVEL = PLAYER_LEVEL,
			MAX_LEVEL = PLAYER_MAX_LEVEL,
			EXP = PLAYER_EXP,
			EXP_ADD = PLAYER_EXP_ADD,
			BLUE_PRINT = PLAYER_BLUE_PRINT,
			MATERIAL_SHIP = PLAYER_MATERIAL_SHIP,
			MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX,
			MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR,
			DIG_POINT = PLAYER_DIG_POINT,
			EXEC_FLAG = PLAYER_EXEC_FLAG,
			NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT,
			NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM,
			NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM,
			NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN,
			NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST,
			NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM,
			NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET,
			FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID,
			FEVER_END_DATE = PLAYER_FEVER_END_DATE,
			TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY,
			CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM,
			SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM,
			CARPENTER_POSITION = PLAYER_CARPENTER_POSITION,
			TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG,
			SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP,
			LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT,
			VIP_LEVEL = PLAYER_VIP_LEVEL,
			VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG,
			FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM,
			FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM,
			FREE_DIG_NUM = PLAYER_FREE_DIG_NUM,
			FREE_PVP_NUM = PLAYER_FREE_PVP_NUM,
			FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG,
			BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID,
			BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG,
			KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP,
			BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG,
			SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM,
			BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM,
			JEWEL_FREE = PLAYER_JEWEL_FREE,
			JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED,
			SHOW_DLG = PLAYER_SHOW_DLG,
		};
	}
}

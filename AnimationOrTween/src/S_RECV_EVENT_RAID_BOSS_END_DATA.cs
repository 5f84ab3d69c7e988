/*
 * Holds the flat set of values received when a raid boss quest ends, and regroups them on request.
 * The fields are grouped by name prefix, and each GET_ method builds a new S_UT_ object from one
 * group by copying that group's fields one at a time. No method keeps state between calls or needs
 * a call order, so each call returns a fresh object built from the field values at that moment.
 * Any field that is never filled keeps its C# default, which is zero for numbers and null for
 * strings and arrays, and the getters pass that value on unchanged.
 */
using System;

/// <summary>
/// Derives from JSONPack; beyond the public fields, its only members are the GET_ copy methods
/// below.
/// </summary>
public class S_RECV_EVENT_RAID_BOSS_END_DATA : JSONPack								/* レイドボスクエスト終了制御通知 */
{
/// <summary>
/// First field of the RAIDBOSS_BTL_RESULT_ group, which runs through
/// RAIDBOSS_BTL_RESULT_DEFEATED_YET and is copied in full by GET_RAIDBOSS_BTL_RESULT.
/// </summary>
public UInt64 RAIDBOSS_BTL_RESULT_RAID_BOSS_ID;								/* RAID_BOSSID */
public byte RAIDBOSS_BTL_RESULT_RESULT;								/* バトル結果 */
public UInt16 RAIDBOSS_BTL_RESULT_FAME;								/* 勲章獲得数 */
public Int32 RAIDBOSS_BTL_RESULT_SILVER;								/* 銀獲得数 */
public UInt16 RAIDBOSS_BTL_RESULT_MATERIAL;								/* 資材獲得数 */
/// <summary>
/// FOOD is a byte and holds 0 to 255, while SILVER above is a signed Int32 and can hold negative
/// values.
/// </summary>
public byte RAIDBOSS_BTL_RESULT_FOOD;								/* 食料獲得数 */
public UInt16 RAIDBOSS_BTL_RESULT_NP;								/* 開拓Ｐ */
/// <summary>
/// GET_RAIDBOSS_BTL_RESULT hands the arrays in this group to the result object without cloning
/// them, and nothing here checks that the per-ship arrays have the same length.
/// </summary>
public UInt16[] RAIDBOSS_BTL_RESULT_PARTS;								/* 獲得部品 */
public UInt64[] RAIDBOSS_BTL_RESULT_SHIP_UID;								/* 艦UID */
public byte[] RAIDBOSS_BTL_RESULT_SHIP_CONDITION;								/* 各艦コンディション */
public byte[] RAIDBOSS_BTL_RESULT_BODY_REPAIR;								/* 各艦耐久回復フラグ */
public UInt16[] RAIDBOSS_BTL_RESULT_CREW_REPAIR;								/* 各艦個別乗員回復数 */
public UInt16[] RAIDBOSS_BTL_RESULT_CREW_NUM;								/* 各艦乗員数 */
public byte RAIDBOSS_BTL_RESULT_USE_POINT;								/* 掛けたポイント */
public Int32 RAIDBOSS_BTL_RESULT_TOTAL_DAMAGE;								/* 総ダメージ */
public byte[] RAIDBOSS_BTL_RESULT_ALIVE_FLAG;								/* 自軍各艦存命フラグ */
public Int32 RAIDBOSS_BTL_RESULT_BOSS_HP;								/* ボスHP */
public byte RAIDBOSS_BTL_RESULT_DEFEATED_YET;								/* 討伐済みフラグ */
/// <summary>
/// First field of the group that GET_EVENT_BATTLE_RESULT copies; a single gain fits in a UInt16 (at
/// most 65535), while the running total below is an Int32.
/// </summary>
public UInt16 EVENT_BATTLE_RESULT_GAIN_POINT;								/* 獲得ポイント */
public byte EVENT_BATTLE_RESULT_CONSECUTIVE_WIN;								/* 連続勝利数 */
public byte EVENT_BATTLE_RESULT_CONSECUTIVE_LOSE;								/* 連続敗北数 */
public Int32 EVENT_BATTLE_RESULT_TOTAL_POINT;								/* 獲得累計ポイント */
/// <summary>
/// A single byte, so it can hold at most eight bit flags.
/// </summary>
public byte EVENT_BATTLE_RESULT_BOSS_CLEAR;								/* bit演算 */
public byte EVENT_BATTLE_RESULT_EVENT_LEVEL;								/* イベントレベル */
public byte EVENT_BATTLE_RESULT_EVENT_DEGREE;								/* イベント難易度 */
public UInt16 EVENT_BATTLE_RESULT_GAIN_ASTRAL_POINT;								/* 獲得星ポイント */
public Int32 EVENT_BATTLE_RESULT_TOTAL_ASTRAL_POINT;								/* 累計獲得星ポイント */
public UInt16 EVENT_BATTLE_RESULT_LIMITED_ITEM_NUM;								/* 所持限定アイテム数 */
/// <summary>
/// The server time stays a string and GET_SYSTEM passes it on without parsing it.
/// </summary>
public string SYSTEM_SERVER_TIME;								/* システム情報 */
public byte SYSTEM_SERIAL_ENABLE;
public byte SYSTEM_CPU_32BIT_LIMIT;
/// <summary>
/// The reward lists are arrays that GET_EVENT_REWARD passes on as they are; a missing list stays
/// null.
/// </summary>
public UInt16[] EVENT_REWARD_DEFEAT;								/* 報酬情報 */
public UInt16[] EVENT_REWARD_RANKING;
public UInt16 EVENT_REWARD_LIMITED_ITEM;
/// <summary>
/// The SYNC_DP_ pair is the only input to GET_SYNC_DP.
/// </summary>
public byte SYNC_DP_NOW;								/* 外部IF連動情報 */
public Int32 SYNC_DP_TO_RECOVER;
/// <summary>
/// Start of the PLAYER_ group; GET_PLAYER copies every field from here through PLAYER_SHOW_DLG, in
/// declaration order.
/// </summary>
public string PLAYER_NAME;								/* プレイヤ情報 */
public string PLAYER_SELF_INTRODUCTION;
public UInt16 PLAYER_WATER_NOW;
public UInt16 PLAYER_WATER_MAX;
public byte PLAYER_FOOD_NOW;
public byte PLAYER_FOOD_MAX;
public Int32 PLAYER_SILVER;
public UInt16 PLAYER_MILEAGE;
public Int32 PLAYER_WATER_TO_RECOVER;
public Int32 PLAYER_LOTTERY_POINT;
public Int32 PLAYER_CARD_MAX_NUM;
public Int32 PLAYER_CARD_MAX;
public byte PLAYER_LEVEL;
public byte PLAYER_MAX_LEVEL;
public Int32 PLAYER_EXP;
public Int32 PLAYER_EXP_ADD;
public UInt16[] PLAYER_BLUE_PRINT;
public Int32 PLAYER_MATERIAL_SHIP;
public Int32 PLAYER_MATERIAL_SHIP_MAX;
public byte PLAYER_MATERIAL_REPAIR;
public UInt16 PLAYER_DIG_POINT;
public byte PLAYER_EXEC_FLAG;
public byte PLAYER_NOTICE_FREE_LOT;
public UInt16 PLAYER_NOTICE_FRIEND_NUM;
public UInt16 PLAYER_NOTICE_PRESENT_NUM;
public byte PLAYER_NOTICE_RENTAL_RETURN;
public byte PLAYER_NOTICE_DAILY_QUEST;
public Int32 PLAYER_NOTICE_BUNDLE_REWARD_NUM;
public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
public Int32 PLAYER_FEVER_RUIN_ID;
/// <summary>
/// The end date stays a string and is not parsed here.
/// </summary>
public string PLAYER_FEVER_END_DATE;
public Int32 PLAYER_TOTAL_LOGIN_DAY;
public byte PLAYER_CARD_STOCK_MAX_NUM;
public byte PLAYER_SHIP_STOCK_MAX_NUM;
public int PLAYER_CARPENTER_POSITION;
public byte PLAYER_TUTORIAL_FLAG;
public byte PLAYER_SYSTEM_LEVEL_CAP;
public byte PLAYER_LADDER_PVP_HINT;
public Int32 PLAYER_VIP_LEVEL;
public byte PLAYER_VIP_FREE_FLAG;
public Int32 PLAYER_FREE_VITAL_NUM;
public Int32 PLAYER_FREE_GACHA_NUM;
public Int32 PLAYER_FREE_DIG_NUM;
public Int32 PLAYER_FREE_PVP_NUM;
public Int32 PLAYER_FIRST_CHARGE_FLAG;
/// <summary>
/// This array and the lock flags below are passed to GET_PLAYER without cloning, and nothing here
/// checks that their length matches PLAYER_BLUE_PRINT.
/// </summary>
public UInt64[] PLAYER_BLUE_PRINT_UID;
public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
public byte PLAYER_KEYMAP_COMMAND_STEP;
public Int32 PLAYER_BEGINNER_CHALLENGE_FLAG;
public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
public UInt16 PLAYER_JEWEL_FREE;
public UInt16 PLAYER_JEWEL_PURCHASED;
public byte PLAYER_SHOW_DLG;
/// <summary>
/// No GET_ method copies HELP_FLAG, so callers read it from this field directly.
/// </summary>
public byte HELP_FLAG;
/// <summary>
/// ID and NUM form a pair that GET_ITEM copies; nothing here checks that the two arrays have the
/// same length.
/// </summary>
public UInt16[] ITEM_ID;								/* アイテム情報 */
public UInt16[] ITEM_NUM;

	/// <summary>
	/// Creates a new S_UT_RAIDBOSS_BTL_RESULT on each call and assigns all eighteen
	/// RAIDBOSS_BTL_RESULT_ fields by their suffix names, so two calls return two separate objects.
	/// </summary>
	public S_UT_RAIDBOSS_BTL_RESULT GET_RAIDBOSS_BTL_RESULT()
	{
		S_UT_RAIDBOSS_BTL_RESULT __item = new S_UT_RAIDBOSS_BTL_RESULT ();
		__item.RAID_BOSS_ID = RAIDBOSS_BTL_RESULT_RAID_BOSS_ID;
		__item.RESULT = RAIDBOSS_BTL_RESULT_RESULT;
		__item.FAME = RAIDBOSS_BTL_RESULT_FAME;
		__item.SILVER = RAIDBOSS_BTL_RESULT_SILVER;
		__item.MATERIAL = RAIDBOSS_BTL_RESULT_MATERIAL;
		__item.FOOD = RAIDBOSS_BTL_RESULT_FOOD;
		__item.NP = RAIDBOSS_BTL_RESULT_NP;
		// The array references are assigned here without being cloned, so a change to an element
		// made through the returned object is also seen through this pack's field.
		__item.PARTS = RAIDBOSS_BTL_RESULT_PARTS;
		__item.SHIP_UID = RAIDBOSS_BTL_RESULT_SHIP_UID;
		__item.SHIP_CONDITION = RAIDBOSS_BTL_RESULT_SHIP_CONDITION;
		__item.BODY_REPAIR = RAIDBOSS_BTL_RESULT_BODY_REPAIR;
		__item.CREW_REPAIR = RAIDBOSS_BTL_RESULT_CREW_REPAIR;
		__item.CREW_NUM = RAIDBOSS_BTL_RESULT_CREW_NUM;
		__item.USE_POINT = RAIDBOSS_BTL_RESULT_USE_POINT;
		__item.TOTAL_DAMAGE = RAIDBOSS_BTL_RESULT_TOTAL_DAMAGE;
		__item.ALIVE_FLAG = RAIDBOSS_BTL_RESULT_ALIVE_FLAG;
		__item.BOSS_HP = RAIDBOSS_BTL_RESULT_BOSS_HP;
		__item.DEFEATED_YET = RAIDBOSS_BTL_RESULT_DEFEATED_YET;
		return __item;
	}

	/// <summary>
	/// Builds a new S_UT_EVENT_BATTLE_RESULT from the ten EVENT_BATTLE_RESULT_ fields; all ten are
	/// scalars, so the values are read at the moment of the call.
	/// </summary>
	public S_UT_EVENT_BATTLE_RESULT GET_EVENT_BATTLE_RESULT()
	{
		S_UT_EVENT_BATTLE_RESULT __item = new S_UT_EVENT_BATTLE_RESULT ();
		__item.GAIN_POINT = EVENT_BATTLE_RESULT_GAIN_POINT;
		__item.CONSECUTIVE_WIN = EVENT_BATTLE_RESULT_CONSECUTIVE_WIN;
		__item.CONSECUTIVE_LOSE = EVENT_BATTLE_RESULT_CONSECUTIVE_LOSE;
		__item.TOTAL_POINT = EVENT_BATTLE_RESULT_TOTAL_POINT;
		__item.BOSS_CLEAR = EVENT_BATTLE_RESULT_BOSS_CLEAR;
		__item.EVENT_LEVEL = EVENT_BATTLE_RESULT_EVENT_LEVEL;
		__item.EVENT_DEGREE = EVENT_BATTLE_RESULT_EVENT_DEGREE;
		__item.GAIN_ASTRAL_POINT = EVENT_BATTLE_RESULT_GAIN_ASTRAL_POINT;
		__item.TOTAL_ASTRAL_POINT = EVENT_BATTLE_RESULT_TOTAL_ASTRAL_POINT;
		__item.LIMITED_ITEM_NUM = EVENT_BATTLE_RESULT_LIMITED_ITEM_NUM;
		return __item;
	}

	/// <summary>
	/// Copies the three SYSTEM_ fields into a new S_UT_SYSTEM.
	/// </summary>
	public S_UT_SYSTEM GET_SYSTEM()
	{
		S_UT_SYSTEM __item = new S_UT_SYSTEM ();
		__item.SERVER_TIME = SYSTEM_SERVER_TIME;
		__item.SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE;
		__item.CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT;
		return __item;
	}

	/// <summary>
	/// Builds an S_UT_EVENT_REWARD whose two lists are the same array references held by this pack.
	/// </summary>
	public S_UT_EVENT_REWARD GET_EVENT_REWARD()
	{
		S_UT_EVENT_REWARD __item = new S_UT_EVENT_REWARD ();
		__item.DEFEAT = EVENT_REWARD_DEFEAT;
		__item.RANKING = EVENT_REWARD_RANKING;
		__item.LIMITED_ITEM = EVENT_REWARD_LIMITED_ITEM;
		return __item;
	}

	/// <summary>
	/// Copies the current and to-recover values into a new S_UT_SYNC_DP.
	/// </summary>
	public S_UT_SYNC_DP GET_SYNC_DP()
	{
		S_UT_SYNC_DP __item = new S_UT_SYNC_DP ();
		__item.NOW = SYNC_DP_NOW;
		__item.TO_RECOVER = SYNC_DP_TO_RECOVER;
		return __item;
	}

	/// <summary>
	/// Builds the largest group by copying field by field; a field added to the PLAYER_ group is
	/// left out until an assignment for it is added here.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		S_UT_PLAYER __item = new S_UT_PLAYER ();
		__item.NAME = PLAYER_NAME;
		__item.SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION;
		__item.WATER_NOW = PLAYER_WATER_NOW;
		__item.WATER_MAX = PLAYER_WATER_MAX;
		__item.FOOD_NOW = PLAYER_FOOD_NOW;
		__item.FOOD_MAX = PLAYER_FOOD_MAX;
		__item.SILVER = PLAYER_SILVER;
		__item.MILEAGE = PLAYER_MILEAGE;
		__item.WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER;
		__item.LOTTERY_POINT = PLAYER_LOTTERY_POINT;
		__item.CARD_MAX_NUM = PLAYER_CARD_MAX_NUM;
		__item.CARD_MAX = PLAYER_CARD_MAX;
		__item.LEVEL = PLAYER_LEVEL;
		__item.MAX_LEVEL = PLAYER_MAX_LEVEL;
		__item.EXP = PLAYER_EXP;
		__item.EXP_ADD = PLAYER_EXP_ADD;
		// The three arrays in this group, here and the two further down, are assigned as they are,
		// so the returned object shares them with this pack.
		__item.BLUE_PRINT = PLAYER_BLUE_PRINT;
		__item.MATERIAL_SHIP = PLAYER_MATERIAL_SHIP;
		__item.MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX;
		__item.MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR;
		__item.DIG_POINT = PLAYER_DIG_POINT;
		__item.EXEC_FLAG = PLAYER_EXEC_FLAG;
		__item.NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT;
		__item.NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM;
		__item.NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM;
		__item.NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN;
		__item.NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST;
		__item.NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM;
		__item.NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET;
		__item.FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID;
		__item.FEVER_END_DATE = PLAYER_FEVER_END_DATE;
		__item.TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY;
		__item.CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM;
		__item.SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM;
		__item.CARPENTER_POSITION = PLAYER_CARPENTER_POSITION;
		__item.TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG;
		__item.SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP;
		__item.LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT;
		__item.VIP_LEVEL = PLAYER_VIP_LEVEL;
		__item.VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG;
		__item.FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM;
		__item.FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM;
		__item.FREE_DIG_NUM = PLAYER_FREE_DIG_NUM;
		__item.FREE_PVP_NUM = PLAYER_FREE_PVP_NUM;
		__item.FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG;
		__item.BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID;
		__item.BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG;
		__item.KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP;
		__item.BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG;
		__item.SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM;
		__item.BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM;
		__item.JEWEL_FREE = PLAYER_JEWEL_FREE;
		__item.JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED;
		__item.SHOW_DLG = PLAYER_SHOW_DLG;
		return __item;
	}

	/// <summary>
	/// Wraps the item id and count arrays in a new S_UT_ITEM; if either array is null, the returned
	/// object carries that null.
	/// </summary>
	public S_UT_ITEM GET_ITEM()
	{
		S_UT_ITEM __item = new S_UT_ITEM ();
		__item.ID = ITEM_ID;
		__item.NUM = ITEM_NUM;
		return __item;
	}


}

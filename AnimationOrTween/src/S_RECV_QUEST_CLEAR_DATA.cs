/*
 * Holds the large flat result of a quest clear and splits it by name prefix into separate objects.
 * Seven GET_ methods each build a new S_UT_ instance from their own prefix group. No getter reads
 * another's fields or changes any field, so callers may take any subset in any order, and two
 * calls to one getter give two separate objects over the same field values. FAME_GAIN,
 * PRESENT_NUM, CHART_MISSION and CLEAR_TIME belong to no group and stay as plain fields.
 */
using UnityEngine;
public class S_RECV_QUEST_CLEAR_DATA : JSONPack
{
	/// <summary>
	/// Not passed to any getter; GET_QUEST takes its ID from QUEST_ID instead.
	/// </summary>
	public int ID;
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;
	/// <summary>
	/// The reward scalars are copied by value into S_UT_REWARD by GET_REWARD; REWARD_CARD_UID is a
	/// 64-bit unsigned value, while REWARD_CARD_ID fits in a ushort (0 to 65535).
	/// </summary>
	public int REWARD_LOT_POINT;
	public int REWARD_MATERIAL;
	public int REWARD_GOLD;
	public int REWARD_SILVER;
	public ushort REWARD_CARD_ID;
	public ulong REWARD_CARD_UID;
	/// <summary>
	/// The TRADE_ arrays feed GET_TRADE; nothing here checks that they are non-null or of equal
	/// length.
	/// </summary>
	public ushort[] TRADE_ID;
	public ushort[] TRADE_NUM;
	public int[] TRADE_SELL;
	public int[] TRADE_PURCHASE;
	public ushort[] TRADE_MAX_CAPACITY;
	/// <summary>
	/// Has no getter and is a separate field from PLAYER_NOTICE_PRESENT_NUM, which GET_PLAYER does
	/// carry.
	/// </summary>
	public int PRESENT_NUM;
	/// <summary>
	/// The ALBUM_OFFICER_ arrays are regrouped by GET_ALBUM_OFFICER; the quest-start message
	/// carries the same five-array set and maps it the same way.
	/// </summary>
	public ushort[] ALBUM_OFFICER_GROUP_ID;
	public byte[] ALBUM_OFFICER_AWAKE;
	public int[] ALBUM_OFFICER_QUEST_ID;
	public ushort[] ALBUM_OFFICER_SKILL_ID;
	public byte[] ALBUM_OFFICER_DEEDSOFVALOR;
	public byte CHART_MISSION;
	/// <summary>
	/// The LV_UP_ water values are int while PLAYER_WATER_NOW and PLAYER_WATER_MAX are ushort, so
	/// the PLAYER_ pair caps at 65535 where the LV_UP_ pair does not.
	/// </summary>
	public byte LV_UP_LEVEL;
	public int LV_UP_WATER_NOW;
	public int LV_UP_WATER_MAX;
	public int LV_UP_WATER_TO_RECOVER;
	public byte LV_UP_FOOD_NOW;
	public byte LV_UP_FOOD_MAX;
	public ushort LV_UP_DIG_POINT;
	public int FAME_GAIN;
	/// <summary>
	/// PL_KINGDOM_ID is a single byte while the other three PL_KINGDOM_ fields are arrays;
	/// GET_PL_KINGDOM passes all four as they stand.
	/// </summary>
	public byte PL_KINGDOM_ID;
	public byte[] PL_KINGDOM_INTIMACY;
	public ushort[] PL_KINGDOM_CONTRIBUTION;
	public byte[] PL_KINGDOM_PEERAGE;
	/// <summary>
	/// Every PLAYER_ field from here through PLAYER_SHOW_DLG, fifty-four in all, is read by
	/// GET_PLAYER and mapped to the same name without the prefix.
	/// </summary>
	public string PLAYER_NAME;
	public string PLAYER_SELF_INTRODUCTION;
	public ushort PLAYER_WATER_NOW;
	public ushort PLAYER_WATER_MAX;
	public byte PLAYER_FOOD_NOW;
	public byte PLAYER_FOOD_MAX;
	public int PLAYER_SILVER;
	public ushort PLAYER_MILEAGE;
	public int PLAYER_WATER_TO_RECOVER;
	public int PLAYER_LOTTERY_POINT;
	public int PLAYER_CARD_MAX_NUM;
	public int PLAYER_CARD_MAX;
	public byte PLAYER_LEVEL;
	public byte PLAYER_MAX_LEVEL;
	public int PLAYER_EXP;
	public int PLAYER_EXP_ADD;
	public ushort[] PLAYER_BLUE_PRINT;
	public int PLAYER_MATERIAL_SHIP;
	public int PLAYER_MATERIAL_SHIP_MAX;
	public byte PLAYER_MATERIAL_REPAIR;
	public ushort PLAYER_DIG_POINT;
	public byte PLAYER_EXEC_FLAG;
	public byte PLAYER_NOTICE_FREE_LOT;
	public ushort PLAYER_NOTICE_FRIEND_NUM;
	public ushort PLAYER_NOTICE_PRESENT_NUM;
	public byte PLAYER_NOTICE_RENTAL_RETURN;
	public byte PLAYER_NOTICE_DAILY_QUEST;
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	public int PLAYER_FEVER_RUIN_ID;
	/// <summary>
	/// Kept as a string; no date parsing happens in this class.
	/// </summary>
	public string PLAYER_FEVER_END_DATE;
	public int PLAYER_TOTAL_LOGIN_DAY;
	public byte PLAYER_CARD_STOCK_MAX_NUM;
	public byte PLAYER_SHIP_STOCK_MAX_NUM;
	public int PLAYER_CARPENTER_POSITION;
	public byte PLAYER_TUTORIAL_FLAG;
	public byte PLAYER_SYSTEM_LEVEL_CAP;
	public byte PLAYER_LADDER_PVP_HINT;
	public int PLAYER_VIP_LEVEL;
	public byte PLAYER_VIP_FREE_FLAG;
	public int PLAYER_FREE_VITAL_NUM;
	public int PLAYER_FREE_GACHA_NUM;
	public int PLAYER_FREE_DIG_NUM;
	public int PLAYER_FREE_PVP_NUM;
	public int PLAYER_FIRST_CHARGE_FLAG;
	/// <summary>
	/// The ulong UID array and the byte lock-flag array go into S_UT_PLAYER unchanged, next to the
	/// ushort PLAYER_BLUE_PRINT array.
	/// </summary>
	public ulong[] PLAYER_BLUE_PRINT_UID;
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
	public byte PLAYER_KEYMAP_COMMAND_STEP;
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	public ushort PLAYER_JEWEL_FREE;
	public ushort PLAYER_JEWEL_PURCHASED;
	public byte PLAYER_SHOW_DLG;
	/// <summary>
	/// A plain string that no getter includes.
	/// </summary>
	public string CLEAR_TIME;
	/// <summary>
	/// A null QUEST_ array is passed on as null, because nothing is checked before the assignment.
	/// </summary>
	public S_UT_QUEST GET_QUEST(){
		S_UT_QUEST data = new S_UT_QUEST(){
			ID = QUEST_ID,
			PROC = QUEST_PROC,
			RESULT = QUEST_RESULT,
			PARAM = QUEST_PARAM,
			CLEAR_ID = QUEST_CLEAR_ID,
			ACCEPT_DATE = QUEST_ACCEPT_DATE
		};
		return data;
	}
	/// <summary>
	/// Built fresh on each call, so changing the returned object leaves these scalar fields as they
	/// were.
	/// </summary>
	public S_UT_REWARD GET_REWARD(){
		S_UT_REWARD data = new S_UT_REWARD(){
			LOT_POINT = REWARD_LOT_POINT,
			MATERIAL = REWARD_MATERIAL,
			GOLD = REWARD_GOLD,
			SILVER = REWARD_SILVER,
			CARD_ID = REWARD_CARD_ID,
			CARD_UID = REWARD_CARD_UID
		};
		return data;
	}
	public S_UT_TRADE GET_TRADE(){
		S_UT_TRADE data = new S_UT_TRADE(){
			ID = TRADE_ID,
			NUM = TRADE_NUM,
			SELL = TRADE_SELL,
			PURCHASE = TRADE_PURCHASE,
			MAX_CAPACITY = TRADE_MAX_CAPACITY
		};
		return data;
	}
	/// <summary>
	/// The same five-field mapping as in the quest-start message; keep the two in step when
	/// S_UT_ALBUM_OFFICER changes.
	/// </summary>
	public S_UT_ALBUM_OFFICER GET_ALBUM_OFFICER(){
		S_UT_ALBUM_OFFICER data = new S_UT_ALBUM_OFFICER(){
			GROUP_ID = ALBUM_OFFICER_GROUP_ID,
			AWAKE = ALBUM_OFFICER_AWAKE,
			QUEST_ID = ALBUM_OFFICER_QUEST_ID,
			SKILL_ID = ALBUM_OFFICER_SKILL_ID,
			DEEDSOFVALOR = ALBUM_OFFICER_DEEDSOFVALOR
		};
		return data;
	}
	/// <summary>
	/// Mixes widths: LEVEL and the food values are bytes (0 to 255), the water values are ints and
	/// DIG_POINT is a ushort.
	/// </summary>
	public S_UT_LV_UP GET_LV_UP(){
		S_UT_LV_UP data = new S_UT_LV_UP(){
			LEVEL = LV_UP_LEVEL,
			WATER_NOW = LV_UP_WATER_NOW,
			WATER_MAX = LV_UP_WATER_MAX,
			WATER_TO_RECOVER = LV_UP_WATER_TO_RECOVER,
			FOOD_NOW = LV_UP_FOOD_NOW,
			FOOD_MAX = LV_UP_FOOD_MAX,
			DIG_POINT = LV_UP_DIG_POINT
		};
		return data;
	}
	public S_UT_PL_KINGDOM GET_PL_KINGDOM(){
		S_UT_PL_KINGDOM data = new S_UT_PL_KINGDOM(){
			ID = PL_KINGDOM_ID,
			INTIMACY = PL_KINGDOM_INTIMACY,
			CONTRIBUTION = PL_KINGDOM_CONTRIBUTION,
			PEERAGE = PL_KINGDOM_PEERAGE
		};
		return data;
	}
	/// <summary>
	/// The longest mapping here; a new PLAYER_ field reaches S_UT_PLAYER only if it is also added
	/// to this initializer.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER(){
		S_UT_PLAYER data = new S_UT_PLAYER(){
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
			SHOW_DLG = PLAYER_SHOW_DLG
		};
		return data;
	}
}

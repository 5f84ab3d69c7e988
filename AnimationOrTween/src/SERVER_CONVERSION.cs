/*
 * Three containers derive from JSONPack and hold flat public fields whose names start with a group
 * prefix: HOMEBASE_CONQUEST_, HOMEBASE_CONQUEST_RESULT_, PLAYER_, REWARD_INFO_, ITEM_ or
 * POINTMALL_. Each GET_ method builds a new S_UT_ object on every call, copying one prefixed group
 * into members named with the prefix dropped, so callers fill the flat fields first and then pull
 * grouped views out of them. The player group and its GET_PLAYER body appear in all three classes,
 * and the conquest and reward groups each appear in two, so changing one of those S_UT_ types
 * means editing every class that fills it. No method checks ranges, nulls or array lengths.
 */
using UnityEngine;

/// <summary>
/// The widest of the three containers: it carries the conquest group, a separate conquest-result
/// group, the reward arrays, the full player group and item arrays, and it offers one GET_ method
/// per group.
/// </summary>
public class S_RECV_HOMEBASE_CONQUEST_RESULT_DATA : JSONPack
{
	/// <summary>
	/// No GET_ method copies this byte, so it stays a top-level field of the instance.
	/// </summary>
	public byte RESULT;
	public byte HOMEBASE_CONQUEST_CATEGORY;
	public ushort HOMEBASE_CONQUEST_AREA_ID;
	public ushort HOMEBASE_CONQUEST_POINT_ID;
	/// <summary>
	/// The ship and the five officer slots are separate ulong fields rather than an array, so
	/// GET_HOMEBASE_CONQUEST copies them one by one into SHIP_UID and OFFICER_UID1 through
	/// OFFICER_UID5; a further slot would need a field here, in S_RECV_HOMEBASE_CONQUEST_DATA and
	/// in S_UT_HOMEBASE_CONQUEST.
	/// </summary>
	public ulong HOMEBASE_CONQUEST_SHIP_UID;
	public ulong HOMEBASE_CONQUEST_OFFICER_UID1;
	public ulong HOMEBASE_CONQUEST_OFFICER_UID2;
	public ulong HOMEBASE_CONQUEST_OFFICER_UID3;
	public ulong HOMEBASE_CONQUEST_OFFICER_UID4;
	public ulong HOMEBASE_CONQUEST_OFFICER_UID5;
	/// <summary>
	/// Begin and end dates stay strings, and nothing here parses them, so a null or any format
	/// passes straight through to BEGIN_DATE and END_DATE.
	/// </summary>
	public string HOMEBASE_CONQUEST_BEGIN_DATE;
	public string HOMEBASE_CONQUEST_END_DATE;
	public byte HOMEBASE_CONQUEST_STATE;
	/// <summary>
	/// The result group uses its own longer prefix, HOMEBASE_CONQUEST_RESULT_, which is why a field
	/// ending in RESULT_ID reads HOMEBASE_CONQUEST_RESULT_RESULT_ID; GET_HOMEBASE_CONQUEST_RESULT
	/// drops the prefix and maps it to RESULT_ID.
	/// </summary>
	public byte HOMEBASE_CONQUEST_RESULT_CATEGORY;
	public ushort HOMEBASE_CONQUEST_RESULT_AREA_ID;
	public ushort HOMEBASE_CONQUEST_RESULT_POINT_ID;
	public byte HOMEBASE_CONQUEST_RESULT_IS_NOTICE;
	public ushort HOMEBASE_CONQUEST_RESULT_RESULT_ID;
	/// <summary>
	/// EFFECT_VALUE is a byte array and GENERAL_VALUE an int array; GET_HOMEBASE_CONQUEST_RESULT
	/// hands both over by reference, so the returned object shares these array instances with this
	/// container.
	/// </summary>
	public byte[] HOMEBASE_CONQUEST_RESULT_EFFECT_VALUE;
	public int[] HOMEBASE_CONQUEST_RESULT_GENERAL_VALUE;
	/// <summary>
	/// Reward data arrives as six int arrays with no shared length field; GET_REWARD_INFO bundles
	/// them without comparing lengths, so any consumer indexing across them depends on the lengths
	/// matching, and an array left null stays null in the result.
	/// </summary>
	public int[] REWARD_INFO_TYPE;
	public int[] REWARD_INFO_ID;
	public int[] REWARD_INFO_NUM;
	public int[] REWARD_INFO_VAR1;
	public int[] REWARD_INFO_VAR2;
	public int[] REWARD_INFO_VAR3;
	public string PLAYER_NAME;
	public string PLAYER_SELF_INTRODUCTION;
	/// <summary>
	/// Water is a ushort pair (0 to 65535) while food is a byte pair (0 to 255); GET_PLAYER assigns
	/// them directly to WATER_NOW/WATER_MAX and FOOD_NOW/FOOD_MAX, so those S_UT_PLAYER members
	/// must accept these widths for the code to compile.
	/// </summary>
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
	/// <summary>
	/// PLAYER_BLUE_PRINT, PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are three separate
	/// arrays of different element types (ushort, ulong, byte); GET_PLAYER passes each reference
	/// through unchanged and never checks that their lengths agree.
	/// </summary>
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
	/// Kept as a string like the conquest dates; GET_PLAYER copies it into FEVER_END_DATE without
	/// parsing.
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
	public ulong[] PLAYER_BLUE_PRINT_UID;
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
	public byte PLAYER_KEYMAP_COMMAND_STEP;
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	/// <summary>
	/// Free and purchased jewels are two separate ushort counts; GET_PLAYER keeps them apart as
	/// JEWEL_FREE and JEWEL_PURCHASED, and nothing here adds them together.
	/// </summary>
	public ushort PLAYER_JEWEL_FREE;
	public ushort PLAYER_JEWEL_PURCHASED;
	public byte PLAYER_SHOW_DLG;
	/// <summary>
	/// Item ids and counts are two ushort arrays that GET_ITEM hands over as ID and NUM without
	/// matching their lengths.
	/// </summary>
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;

	/// <summary>
	/// Builds a new S_UT_HOMEBASE_CONQUEST from the twelve HOMEBASE_CONQUEST_ fields, reading them
	/// at call time, so a call made before the fields are filled returns zeros and null dates; none
	/// of these fields is an array, so later edits to the container do not reach an object already
	/// returned.
	/// </summary>
	public S_UT_HOMEBASE_CONQUEST GET_HOMEBASE_CONQUEST()
	{
		return new S_UT_HOMEBASE_CONQUEST()
		{
			CATEGORY = HOMEBASE_CONQUEST_CATEGORY,
			AREA_ID = HOMEBASE_CONQUEST_AREA_ID,
			POINT_ID = HOMEBASE_CONQUEST_POINT_ID,
			SHIP_UID = HOMEBASE_CONQUEST_SHIP_UID,
			OFFICER_UID1 = HOMEBASE_CONQUEST_OFFICER_UID1,
			OFFICER_UID2 = HOMEBASE_CONQUEST_OFFICER_UID2,
			OFFICER_UID3 = HOMEBASE_CONQUEST_OFFICER_UID3,
			OFFICER_UID4 = HOMEBASE_CONQUEST_OFFICER_UID4,
			OFFICER_UID5 = HOMEBASE_CONQUEST_OFFICER_UID5,
			BEGIN_DATE = HOMEBASE_CONQUEST_BEGIN_DATE,
			END_DATE = HOMEBASE_CONQUEST_END_DATE,
			STATE = HOMEBASE_CONQUEST_STATE,
		};
	}

	/// <summary>
	/// Copies the seven HOMEBASE_CONQUEST_RESULT_ fields; because the two arrays go in by
	/// reference, writing into EFFECT_VALUE or GENERAL_VALUE on the result also changes this
	/// container's arrays, and the reverse holds too.
	/// </summary>
	public S_UT_HOMEBASE_CONQUEST_RESULT GET_HOMEBASE_CONQUEST_RESULT()
	{
		return new S_UT_HOMEBASE_CONQUEST_RESULT()
		{
			CATEGORY = HOMEBASE_CONQUEST_RESULT_CATEGORY,
			AREA_ID = HOMEBASE_CONQUEST_RESULT_AREA_ID,
			POINT_ID = HOMEBASE_CONQUEST_RESULT_POINT_ID,
			IS_NOTICE = HOMEBASE_CONQUEST_RESULT_IS_NOTICE,
			RESULT_ID = HOMEBASE_CONQUEST_RESULT_RESULT_ID,
			EFFECT_VALUE = HOMEBASE_CONQUEST_RESULT_EFFECT_VALUE,
			GENERAL_VALUE = HOMEBASE_CONQUEST_RESULT_GENERAL_VALUE,
		};
	}

	/// <summary>
	/// Wraps the six reward arrays as TYPE, ID, NUM, VAR1, VAR2 and VAR3, sharing each array
	/// instance rather than copying it; the body matches the one in S_RECV_POINTMALL_DATA.
	/// </summary>
	public S_UT_REWARD_INFO GET_REWARD_INFO()
	{
		return new S_UT_REWARD_INFO()
		{
			TYPE = REWARD_INFO_TYPE,
			ID = REWARD_INFO_ID,
			NUM = REWARD_INFO_NUM,
			VAR1 = REWARD_INFO_VAR1,
			VAR2 = REWARD_INFO_VAR2,
			VAR3 = REWARD_INFO_VAR3,
		};
	}

	/// <summary>
	/// Maps each of the 54 PLAYER_ fields one to one onto the S_UT_PLAYER member with the same name
	/// minus the prefix. The three array fields are shared by reference, while the scalars and
	/// strings are fixed at call time. This body is repeated word for word in the other two
	/// classes, so any member added to S_UT_PLAYER needs a field and an assignment in all three.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		return new S_UT_PLAYER()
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

	/// <summary>
	/// Pairs ITEM_ID and ITEM_NUM into one S_UT_ITEM; both arrays are shared with this container,
	/// and a null array stays null.
	/// </summary>
	public S_UT_ITEM GET_ITEM()
	{
		return new S_UT_ITEM()
		{
			ID = ITEM_ID,
			NUM = ITEM_NUM,
		};
	}
}
/// <summary>
/// Carries the same conquest and player groups, with the same field names and types, as
/// S_RECV_HOMEBASE_CONQUEST_RESULT_DATA, but no result, reward or item data, so it offers only
/// GET_HOMEBASE_CONQUEST and GET_PLAYER.
/// </summary>
public class S_RECV_HOMEBASE_CONQUEST_DATA : JSONPack
{
	/// <summary>
	/// As in the result container, no GET_ method copies this byte.
	/// </summary>
	public byte RESULT;
	public byte HOMEBASE_CONQUEST_CATEGORY;
	public ushort HOMEBASE_CONQUEST_AREA_ID;
	public ushort HOMEBASE_CONQUEST_POINT_ID;
	public ulong HOMEBASE_CONQUEST_SHIP_UID;
	public ulong HOMEBASE_CONQUEST_OFFICER_UID1;
	public ulong HOMEBASE_CONQUEST_OFFICER_UID2;
	public ulong HOMEBASE_CONQUEST_OFFICER_UID3;
	public ulong HOMEBASE_CONQUEST_OFFICER_UID4;
	public ulong HOMEBASE_CONQUEST_OFFICER_UID5;
	public string HOMEBASE_CONQUEST_BEGIN_DATE;
	public string HOMEBASE_CONQUEST_END_DATE;
	public byte HOMEBASE_CONQUEST_STATE;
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
	/// Matches the conquest mapping in S_RECV_HOMEBASE_CONQUEST_RESULT_DATA line for line; when
	/// S_UT_HOMEBASE_CONQUEST changes, both must change together.
	/// </summary>
	public S_UT_HOMEBASE_CONQUEST GET_HOMEBASE_CONQUEST()
	{
		return new S_UT_HOMEBASE_CONQUEST()
		{
			CATEGORY = HOMEBASE_CONQUEST_CATEGORY,
			AREA_ID = HOMEBASE_CONQUEST_AREA_ID,
			POINT_ID = HOMEBASE_CONQUEST_POINT_ID,
			SHIP_UID = HOMEBASE_CONQUEST_SHIP_UID,
			OFFICER_UID1 = HOMEBASE_CONQUEST_OFFICER_UID1,
			OFFICER_UID2 = HOMEBASE_CONQUEST_OFFICER_UID2,
			OFFICER_UID3 = HOMEBASE_CONQUEST_OFFICER_UID3,
			OFFICER_UID4 = HOMEBASE_CONQUEST_OFFICER_UID4,
			OFFICER_UID5 = HOMEBASE_CONQUEST_OFFICER_UID5,
			BEGIN_DATE = HOMEBASE_CONQUEST_BEGIN_DATE,
			END_DATE = HOMEBASE_CONQUEST_END_DATE,
			STATE = HOMEBASE_CONQUEST_STATE,
		};
	}

	/// <summary>
	/// Same 54-field player mapping as in the other two containers; the blueprint arrays are shared
	/// by reference, not copied.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		return new S_UT_PLAYER()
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
/// <summary>
/// The point mall container holds the full player group, the reward arrays and point mall data,
/// with no RESULT byte and no conquest fields.
/// </summary>
public class S_RECV_POINTMALL_DATA : JSONPack
{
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
	public ulong[] PLAYER_BLUE_PRINT_UID;
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
	public byte PLAYER_KEYMAP_COMMAND_STEP;
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	public ushort PLAYER_JEWEL_FREE;
	public ushort PLAYER_JEWEL_PURCHASED;
	public byte PLAYER_SHOW_DLG;
	public int[] REWARD_INFO_TYPE;
	public int[] REWARD_INFO_ID;
	public int[] REWARD_INFO_NUM;
	public int[] REWARD_INFO_VAR1;
	public int[] REWARD_INFO_VAR2;
	public int[] REWARD_INFO_VAR3;
	/// <summary>
	/// Four int arrays describe the mall entries, and one scalar, POINTMALL_SALVAGE_PT, applies to
	/// the whole response rather than to each entry.
	/// </summary>
	public int[] POINTMALL_ID;
	public int[] POINTMALL_INDEX;
	public int[] POINTMALL_TYPE;
	public int[] POINTMALL_FIX_ID;
	public int POINTMALL_SALVAGE_PT;

	/// <summary>
	/// Same player mapping as in the two conquest containers; all three must be kept in step with
	/// S_UT_PLAYER.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		return new S_UT_PLAYER()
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

	/// <summary>
	/// Wraps the six reward arrays exactly as the result container does, without length checks and
	/// with each array shared by reference.
	/// </summary>
	public S_UT_REWARD_INFO GET_REWARD_INFO()
	{
		return new S_UT_REWARD_INFO()
		{
			TYPE = REWARD_INFO_TYPE,
			ID = REWARD_INFO_ID,
			NUM = REWARD_INFO_NUM,
			VAR1 = REWARD_INFO_VAR1,
			VAR2 = REWARD_INFO_VAR2,
			VAR3 = REWARD_INFO_VAR3,
		};
	}

	/// <summary>
	/// Bundles the four mall arrays by reference, together with the single SALVAGE_PT value, which
	/// is copied as it stands at call time; array lengths are not compared, so ID, INDEX, TYPE and
	/// FIX_ID line up only if they were filled with equal lengths.
	/// </summary>
	public S_UT_POINTMALL GET_POINTMALL()
	{
		return new S_UT_POINTMALL()
		{
			ID = POINTMALL_ID,
			INDEX = POINTMALL_INDEX,
			TYPE = POINTMALL_TYPE,
			FIX_ID = POINTMALL_FIX_ID,
			SALVAGE_PT = POINTMALL_SALVAGE_PT,
		};
	}
}

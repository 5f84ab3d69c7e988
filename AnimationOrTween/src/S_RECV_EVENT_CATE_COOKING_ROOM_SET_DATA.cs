/*
 * Holds one flat set of cooking-room fields and regroups them on request: each GET_ method copies
 * one name-prefix group (PLAYER_, CATE_INFO_, ITEM_, TRADE_, CATE_STORAGE_, SYSTEM_) into a new
 * S_UT_ object whose members drop the prefix. The getters only read fields, so they can be called
 * in any order and any number of times, and each call returns a fresh object. Array fields are
 * passed on without being copied or length-checked here.
 */
using UnityEngine;

public class S_RECV_EVENT_CATE_COOKING_ROOM_SET_DATA : JSONPack
{
	/// <summary>
	/// The PLAYER_ fields from here through PLAYER_SHOW_DLG are read only by GET_PLAYER.
	/// </summary>
	public string PLAYER_NAME;
	public string PLAYER_SELF_INTRODUCTION;
	/// <summary>
	/// Water values are ushort, so each is limited to 0 to 65535; the food pair below is byte and
	/// tops out at 255.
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
	/// PLAYER_BLUE_PRINT, PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are separate arrays,
	/// and nothing in this class checks that their lengths agree.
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
	/// Date and time values such as this one, CATE_INFO_COOKING_BEGIN_TIME and SYSTEM_SERVER_TIME
	/// are kept as strings; nothing here parses them, so any text passes through unchanged.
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
	public ushort PLAYER_JEWEL_FREE;
	public ushort PLAYER_JEWEL_PURCHASED;
	public byte PLAYER_SHOW_DLG;
	/// <summary>
	/// The CATE_INFO_ fields feed GET_CATE_INFO; RECIPE_ID and COOKING_RECIPE_ID are separate
	/// values and both are passed on.
	/// </summary>
	public int CATE_INFO_RECIPE_ID;
	public string CATE_INFO_COOKING_BEGIN_TIME;
	public int CATE_INFO_EVO_PROCESS;
	public int CATE_INFO_COOKING_RECIPE_ID;
	public int[] CATE_INFO_SAUCE_COUNT;
	public int CATE_INFO_SPEED_UP_CNT;
	public int CATE_INFO_SPEED_UP_ITEM_USED;
	public byte CATE_INFO_FINISH_FLAG;
	public byte CATE_INFO_COMPLETE_FLAG;
	/// <summary>
	/// The ITEM_, TRADE_ and CATE_STORAGE_ arrays feed GET_ITEM, GET_TRADE and GET_CATE_STORAGE,
	/// with each array handed over on its own.
	/// </summary>
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;
	public ushort[] TRADE_ID;
	public ushort[] TRADE_NUM;
	public int[] TRADE_SELL;
	public int[] TRADE_PURCHASE;
	public ushort[] TRADE_MAX_CAPACITY;
	public ushort[] CATE_STORAGE_ID;
	public ushort[] CATE_STORAGE_NUM;
	public int[] CATE_STORAGE_SELL;
	public int[] CATE_STORAGE_PURCHASE;
	public string SYSTEM_SERVER_TIME;
	public byte SYSTEM_SERIAL_ENABLE;
	public byte SYSTEM_CPU_32BIT_LIMIT;

	/// <summary>
	/// Builds a new S_UT_PLAYER from every PLAYER_ field. Scalars are read at call time, so a later
	/// change to, say, PLAYER_SILVER on this object leaves an already returned player at its old
	/// value. Any S_UT_PLAYER member not listed keeps whatever its constructor sets. The same
	/// mapping is repeated in the dig-start and storage-confirm classes, so a member added to only
	/// one copy stays unset in objects built by the others.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER(){
		return new S_UT_PLAYER	(){
			NAME 					= PLAYER_NAME,
			SELF_INTRODUCTION 		= PLAYER_SELF_INTRODUCTION,
			WATER_NOW 				= PLAYER_WATER_NOW,
			WATER_MAX 				= PLAYER_WATER_MAX,
			FOOD_NOW 				= PLAYER_FOOD_NOW,
			FOOD_MAX 				= PLAYER_FOOD_MAX,
			SILVER 					= PLAYER_SILVER,
			MILEAGE 				= PLAYER_MILEAGE,
			WATER_TO_RECOVER 		= PLAYER_WATER_TO_RECOVER,
			LOTTERY_POINT 			= PLAYER_LOTTERY_POINT,
			CARD_MAX_NUM 			= PLAYER_CARD_MAX_NUM,
			CARD_MAX 				= PLAYER_CARD_MAX,
			LEVEL 					= PLAYER_LEVEL,
			MAX_LEVEL 				= PLAYER_MAX_LEVEL,
			EXP 					= PLAYER_EXP,
			EXP_ADD 				= PLAYER_EXP_ADD,
			BLUE_PRINT              = PLAYER_BLUE_PRINT,
			MATERIAL_SHIP 			= PLAYER_MATERIAL_SHIP,
			MATERIAL_SHIP_MAX 		= PLAYER_MATERIAL_SHIP_MAX,
			MATERIAL_REPAIR 		= PLAYER_MATERIAL_REPAIR,
			DIG_POINT 				= PLAYER_DIG_POINT,
			EXEC_FLAG 				= PLAYER_EXEC_FLAG,
			NOTICE_FREE_LOT 		= PLAYER_NOTICE_FREE_LOT,
			NOTICE_FRIEND_NUM 		= PLAYER_NOTICE_FRIEND_NUM,
			NOTICE_PRESENT_NUM 		= PLAYER_NOTICE_PRESENT_NUM,
			NOTICE_RENTAL_RETURN 	= PLAYER_NOTICE_RENTAL_RETURN,
			NOTICE_DAILY_QUEST 		= PLAYER_NOTICE_DAILY_QUEST,
			NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM,
			NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET,
			FEVER_RUIN_ID 			= PLAYER_FEVER_RUIN_ID,
			FEVER_END_DATE 			= PLAYER_FEVER_END_DATE,
			TOTAL_LOGIN_DAY 		= PLAYER_TOTAL_LOGIN_DAY,
			CARD_STOCK_MAX_NUM 		= PLAYER_CARD_STOCK_MAX_NUM,
			SHIP_STOCK_MAX_NUM 		= PLAYER_SHIP_STOCK_MAX_NUM,
			CARPENTER_POSITION 		= PLAYER_CARPENTER_POSITION,
			TUTORIAL_FLAG 			= PLAYER_TUTORIAL_FLAG,
			SYSTEM_LEVEL_CAP 		= PLAYER_SYSTEM_LEVEL_CAP,
			LADDER_PVP_HINT 		= PLAYER_LADDER_PVP_HINT,
			VIP_LEVEL 				= PLAYER_VIP_LEVEL,
			VIP_FREE_FLAG 			= PLAYER_VIP_FREE_FLAG,
			FREE_VITAL_NUM 			= PLAYER_FREE_VITAL_NUM,
			FREE_GACHA_NUM 			= PLAYER_FREE_GACHA_NUM,
			FREE_DIG_NUM 			= PLAYER_FREE_DIG_NUM,
			FREE_PVP_NUM 			= PLAYER_FREE_PVP_NUM,
			FIRST_CHARGE_FLAG 		= PLAYER_FIRST_CHARGE_FLAG,
			BLUE_PRINT_UID 			= PLAYER_BLUE_PRINT_UID,
			BLUE_PRINT_LOCKFLAG 	= PLAYER_BLUE_PRINT_LOCKFLAG,
			KEYMAP_COMMAND_STEP 	= PLAYER_KEYMAP_COMMAND_STEP,
			BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG,
			SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM,
			BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM,
			JEWEL_FREE 				= PLAYER_JEWEL_FREE,
			JEWEL_PURCHASED 		= PLAYER_JEWEL_PURCHASED,
			SHOW_DLG 				= PLAYER_SHOW_DLG,
		};
	}

	/// <summary>
	/// Copies the nine CATE_INFO_ fields into a new S_UT_CATE_INFO; the sauce array is not copied
	/// here, and a null one arrives as null.
	/// </summary>
	public S_UT_CATE_INFO GET_CATE_INFO(){
		return new S_UT_CATE_INFO	(){
			RECIPE_ID 				= CATE_INFO_RECIPE_ID,
			COOKING_BEGIN_TIME 		= CATE_INFO_COOKING_BEGIN_TIME,
			EVO_PROCESS 			= CATE_INFO_EVO_PROCESS,
			COOKING_RECIPE_ID 		= CATE_INFO_COOKING_RECIPE_ID,
			SAUCE_COUNT 			= CATE_INFO_SAUCE_COUNT,
			SPEED_UP_CNT 			= CATE_INFO_SPEED_UP_CNT,
			SPEED_UP_ITEM_USED 		= CATE_INFO_SPEED_UP_ITEM_USED,
			FINISH_FLAG 			= CATE_INFO_FINISH_FLAG,
			COMPLETE_FLAG 			= CATE_INFO_COMPLETE_FLAG,
		};
	}

	/// <summary>
	/// Pairs ITEM_ID with ITEM_NUM in a new S_UT_ITEM; with ID [3, 7] and NUM [2] both go over as
	/// given, since no lengths are compared.
	/// </summary>
	public S_UT_ITEM GET_ITEM(){
		return new S_UT_ITEM(){
			ID                      = ITEM_ID,
			NUM                     = ITEM_NUM,
		};
	}

	/// <summary>
	/// Copies the five TRADE_ arrays into a new S_UT_TRADE; SELL and PURCHASE are int arrays, the
	/// rest ushort.
	/// </summary>
	public S_UT_TRADE GET_TRADE(){
		return new S_UT_TRADE(){
			ID                      = TRADE_ID,
			NUM                     = TRADE_NUM,
			SELL                    = TRADE_SELL,
			PURCHASE                = TRADE_PURCHASE,
			MAX_CAPACITY            = TRADE_MAX_CAPACITY,
		};
	}

	/// <summary>
	/// Copies the four CATE_STORAGE_ arrays into a new S_UT_CATE_STORAGE; unlike GET_TRADE, this
	/// group has no capacity array.
	/// </summary>
	public S_UT_CATE_STORAGE GET_CATE_STORAGE(){
		return new S_UT_CATE_STORAGE(){
			ID                      = CATE_STORAGE_ID,
			NUM                     = CATE_STORAGE_NUM,
			SELL                    = CATE_STORAGE_SELL,
			PURCHASE                = CATE_STORAGE_PURCHASE,
		};
	}

	/// <summary>
	/// Copies the server time string and the two flag bytes into a new S_UT_SYSTEM.
	/// </summary>
	public S_UT_SYSTEM GET_SYSTEM(){
		return new S_UT_SYSTEM(){
			SERVER_TIME 			= SYSTEM_SERVER_TIME,
			SERIAL_ENABLE 			= SYSTEM_SERIAL_ENABLE,
			CPU_32BIT_LIMIT 		= SYSTEM_CPU_32BIT_LIMIT,
		};
	}


}

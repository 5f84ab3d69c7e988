/*
 * Holds trade, cooking-storage and player fields in one flat object and regroups them on request.
 * GET_TRADE and GET_CATE_STORAGE build their objects exactly like the methods of the same names in
 * the cooking-room class. GET_PLAYER repeats the player mapping used there and in the dig-start
 * class. Each getter only reads fields and returns a new object, so calls can come in any order.
 */
using UnityEngine;

public class S_RECV_EVENT_CATE_STORAGE_CONFIRM_DATA : JSONPack {
	/// <summary>
	/// The TRADE_ arrays feed GET_TRADE; ID, NUM and MAX_CAPACITY hold ushort entries from 0 to
	/// 65535, while SELL and PURCHASE are int.
	/// </summary>
	public ushort[] TRADE_ID;
	public ushort[] TRADE_NUM;
	public int[] TRADE_SELL;
	public int[] TRADE_PURCHASE;
	public ushort[] TRADE_MAX_CAPACITY;
	/// <summary>
	/// The CATE_STORAGE_ arrays feed GET_CATE_STORAGE and have no capacity counterpart.
	/// </summary>
	public ushort[] CATE_STORAGE_ID;
	public ushort[] CATE_STORAGE_NUM;
	public int[] CATE_STORAGE_SELL;
	public int[] CATE_STORAGE_PURCHASE;
	/// <summary>
	/// The PLAYER_ fields from here to PLAYER_SHOW_DLG are read only by GET_PLAYER.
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
	/// Blueprint UIDs are ulong, the widest integer type in this class, while the lock flags beside
	/// them are bytes.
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
	/// Returns a new S_UT_TRADE holding the five TRADE_ arrays as given; a null array stays null,
	/// and mismatched lengths go undetected here.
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
	/// Returns a new S_UT_CATE_STORAGE from the four CATE_STORAGE_ arrays, passing them through
	/// just as GET_TRADE does.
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
	/// Copies every PLAYER_ field into a new S_UT_PLAYER with the prefix removed. Scalars are taken
	/// at call time, so changing PLAYER_JEWEL_FREE on this object afterwards leaves an already
	/// returned player unchanged.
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

}

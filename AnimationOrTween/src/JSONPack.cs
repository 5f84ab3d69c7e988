/*
 * Declares serializable records, each a flat set of public fields deriving from JSONPack, plus
 * getter methods that regroup some of those fields into separate S_UT_ objects. Each getter builds
 * a new object per call and assigns matching fields one to one, with no conversion, range check or
 * default value. Array fields are assigned by reference, so the returned object and the record
 * share the same arrays, and a null array stays null. No state is kept between calls, so the
 * getters can be called in any order and any number of times.
 */
using System;
/// <summary>
/// Flat record whose PLAYER_ fields map onto S_UT_PLAYER with the prefix dropped and whose ITEM_
/// fields map onto S_UT_ITEM. PRODUCT_ID, MONTH_FEE, LIMIT_FEE and PORTAL_POINT are reached by no
/// getter, so callers must read them directly from the record.
/// </summary>
[Serializable]
public class S_RECV_SHOP_BUY_JEWEL_DATA : JSONPack
{
	public ushort PRODUCT_ID;
	/// <summary>
	/// ITEM_ID and ITEM_NUM are handed to S_UT_ITEM together as ID and NUM. Their lengths are not
	/// compared here, so any pairing by index is left to whoever reads the result.
	/// </summary>
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;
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
	/// <summary>
	/// This array and the PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG arrays further down
	/// all reach S_UT_PLAYER as references, not copies.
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
	/// Held as a string and passed on unparsed, so date parsing and format errors are not handled
	/// in this class.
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
	/// These three values are set by neither GET_ITEM nor GET_PLAYER, so they are lost if a caller
	/// keeps only the regrouped objects.
	/// </summary>
	public int MONTH_FEE;
	public int LIMIT_FEE;
	public int PORTAL_POINT;
	/// <summary>
	/// Each call returns a new S_UT_ITEM. ID and NUM point at this record's own arrays, so writing
	/// an element through either object changes what the other sees.
	/// </summary>
	public S_UT_ITEM GET_ITEM()
	{
		S_UT_ITEM s_UT_ITEM = new S_UT_ITEM();
		s_UT_ITEM.ID = ITEM_ID;
		s_UT_ITEM.NUM = ITEM_NUM;
		return s_UT_ITEM;
	}
	/// <summary>
	/// Assigns every PLAYER_ field of the record to the S_UT_PLAYER member of the same name without
	/// the prefix. A field added to S_UT_PLAYER stays at its default unless a line is added here
	/// and in the matching method of S_RECV_SHOP_BUY_ITEM_DATA.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		S_UT_PLAYER s_UT_PLAYER = new S_UT_PLAYER();
		s_UT_PLAYER.NAME = PLAYER_NAME;
		s_UT_PLAYER.SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION;
		s_UT_PLAYER.WATER_NOW = PLAYER_WATER_NOW;
		s_UT_PLAYER.WATER_MAX = PLAYER_WATER_MAX;
		s_UT_PLAYER.FOOD_NOW = PLAYER_FOOD_NOW;
		s_UT_PLAYER.FOOD_MAX = PLAYER_FOOD_MAX;
		s_UT_PLAYER.SILVER = PLAYER_SILVER;
		s_UT_PLAYER.MILEAGE = PLAYER_MILEAGE;
		s_UT_PLAYER.WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER;
		s_UT_PLAYER.LOTTERY_POINT = PLAYER_LOTTERY_POINT;
		s_UT_PLAYER.CARD_MAX_NUM = PLAYER_CARD_MAX_NUM;
		s_UT_PLAYER.CARD_MAX = PLAYER_CARD_MAX;
		s_UT_PLAYER.LEVEL = PLAYER_LEVEL;
		s_UT_PLAYER.MAX_LEVEL = PLAYER_MAX_LEVEL;
		s_UT_PLAYER.EXP = PLAYER_EXP;
		s_UT_PLAYER.EXP_ADD = PLAYER_EXP_ADD;
		// Only the array reference is assigned, so later edits to BLUE_PRINT elements on the
		// result also change this record's PLAYER_BLUE_PRINT.
		s_UT_PLAYER.BLUE_PRINT = PLAYER_BLUE_PRINT;
		s_UT_PLAYER.MATERIAL_SHIP = PLAYER_MATERIAL_SHIP;
		s_UT_PLAYER.MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX;
		s_UT_PLAYER.MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR;
		s_UT_PLAYER.DIG_POINT = PLAYER_DIG_POINT;
		s_UT_PLAYER.EXEC_FLAG = PLAYER_EXEC_FLAG;
		s_UT_PLAYER.NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT;
		s_UT_PLAYER.NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM;
		s_UT_PLAYER.NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM;
		s_UT_PLAYER.NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN;
		s_UT_PLAYER.NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST;
		s_UT_PLAYER.NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM;
		s_UT_PLAYER.NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET;
		s_UT_PLAYER.FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID;
		s_UT_PLAYER.FEVER_END_DATE = PLAYER_FEVER_END_DATE;
		s_UT_PLAYER.TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY;
		s_UT_PLAYER.CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM;
		s_UT_PLAYER.SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM;
		s_UT_PLAYER.CARPENTER_POSITION = PLAYER_CARPENTER_POSITION;
		s_UT_PLAYER.TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG;
		s_UT_PLAYER.SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP;
		s_UT_PLAYER.LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT;
		s_UT_PLAYER.VIP_LEVEL = PLAYER_VIP_LEVEL;
		s_UT_PLAYER.VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG;
		s_UT_PLAYER.FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM;
		s_UT_PLAYER.FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM;
		s_UT_PLAYER.FREE_DIG_NUM = PLAYER_FREE_DIG_NUM;
		s_UT_PLAYER.FREE_PVP_NUM = PLAYER_FREE_PVP_NUM;
		s_UT_PLAYER.FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG;
		s_UT_PLAYER.BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID;
		s_UT_PLAYER.BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG;
		s_UT_PLAYER.KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP;
		s_UT_PLAYER.BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG;
		s_UT_PLAYER.SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM;
		s_UT_PLAYER.BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM;
		s_UT_PLAYER.JEWEL_FREE = PLAYER_JEWEL_FREE;
		s_UT_PLAYER.JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED;
		s_UT_PLAYER.SHOW_DLG = PLAYER_SHOW_DLG;
		return s_UT_PLAYER;
	}
}
/// <summary>
/// Carries the same PLAYER_ block as S_RECV_SHOP_BUY_JEWEL_DATA, plus premium service and limit
/// item arrays. The premium arrays are regrouped by GET_PREMIUM_SERVICE, while PRODUCT_ID and both
/// LIMIT_ITEM_ arrays are reached by no getter.
/// </summary>
[Serializable]
public class S_RECV_SHOP_BUY_ITEM_DATA : JSONPack
{
	public ushort PRODUCT_ID;
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;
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
	/// These five arrays go to S_UT_PREMIUM_SERVICE as a group. Start and end times stay strings,
	/// and their lengths are not compared with each other.
	/// </summary>
	public byte[] PREMIUM_SERVICE_ID;
	public byte[] PREMIUM_SERVICE_COUNT;
	public string[] PREMIUM_SERVICE_START_TIME;
	public string[] PREMIUM_SERVICE_END_TIME;
	public byte[] PREMIUM_SERVICE_BONUS_RECV;
	/// <summary>
	/// LIMIT_ITEM_LIST and LIMIT_ITEM_COUNT are not wrapped by any getter, so callers read them
	/// straight from the record.
	/// </summary>
	public int[] LIMIT_ITEM_LIST;
	public int[] LIMIT_ITEM_COUNT;
	/// <summary>
	/// Same mapping as S_RECV_SHOP_BUY_JEWEL_DATA.GET_ITEM. A new S_UT_ITEM is built per call,
	/// sharing this record's ID and NUM arrays.
	/// </summary>
	public S_UT_ITEM GET_ITEM()
	{
		S_UT_ITEM s_UT_ITEM = new S_UT_ITEM();
		s_UT_ITEM.ID = ITEM_ID;
		s_UT_ITEM.NUM = ITEM_NUM;
		return s_UT_ITEM;
	}
	/// <summary>
	/// Repeats the PLAYER_ mapping of S_RECV_SHOP_BUY_JEWEL_DATA.GET_PLAYER line for line. Both
	/// methods must be edited together so the two replies produce the same S_UT_PLAYER.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		S_UT_PLAYER s_UT_PLAYER = new S_UT_PLAYER();
		s_UT_PLAYER.NAME = PLAYER_NAME;
		s_UT_PLAYER.SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION;
		s_UT_PLAYER.WATER_NOW = PLAYER_WATER_NOW;
		s_UT_PLAYER.WATER_MAX = PLAYER_WATER_MAX;
		s_UT_PLAYER.FOOD_NOW = PLAYER_FOOD_NOW;
		s_UT_PLAYER.FOOD_MAX = PLAYER_FOOD_MAX;
		s_UT_PLAYER.SILVER = PLAYER_SILVER;
		s_UT_PLAYER.MILEAGE = PLAYER_MILEAGE;
		s_UT_PLAYER.WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER;
		s_UT_PLAYER.LOTTERY_POINT = PLAYER_LOTTERY_POINT;
		s_UT_PLAYER.CARD_MAX_NUM = PLAYER_CARD_MAX_NUM;
		s_UT_PLAYER.CARD_MAX = PLAYER_CARD_MAX;
		s_UT_PLAYER.LEVEL = PLAYER_LEVEL;
		s_UT_PLAYER.MAX_LEVEL = PLAYER_MAX_LEVEL;
		s_UT_PLAYER.EXP = PLAYER_EXP;
		s_UT_PLAYER.EXP_ADD = PLAYER_EXP_ADD;
		s_UT_PLAYER.BLUE_PRINT = PLAYER_BLUE_PRINT;
		s_UT_PLAYER.MATERIAL_SHIP = PLAYER_MATERIAL_SHIP;
		s_UT_PLAYER.MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX;
		s_UT_PLAYER.MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR;
		s_UT_PLAYER.DIG_POINT = PLAYER_DIG_POINT;
		s_UT_PLAYER.EXEC_FLAG = PLAYER_EXEC_FLAG;
		s_UT_PLAYER.NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT;
		s_UT_PLAYER.NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM;
		s_UT_PLAYER.NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM;
		s_UT_PLAYER.NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN;
		s_UT_PLAYER.NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST;
		s_UT_PLAYER.NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM;
		s_UT_PLAYER.NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET;
		s_UT_PLAYER.FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID;
		s_UT_PLAYER.FEVER_END_DATE = PLAYER_FEVER_END_DATE;
		s_UT_PLAYER.TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY;
		s_UT_PLAYER.CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM;
		s_UT_PLAYER.SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM;
		s_UT_PLAYER.CARPENTER_POSITION = PLAYER_CARPENTER_POSITION;
		s_UT_PLAYER.TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG;
		s_UT_PLAYER.SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP;
		s_UT_PLAYER.LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT;
		s_UT_PLAYER.VIP_LEVEL = PLAYER_VIP_LEVEL;
		s_UT_PLAYER.VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG;
		s_UT_PLAYER.FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM;
		s_UT_PLAYER.FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM;
		s_UT_PLAYER.FREE_DIG_NUM = PLAYER_FREE_DIG_NUM;
		s_UT_PLAYER.FREE_PVP_NUM = PLAYER_FREE_PVP_NUM;
		s_UT_PLAYER.FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG;
		s_UT_PLAYER.BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID;
		s_UT_PLAYER.BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG;
		s_UT_PLAYER.KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP;
		s_UT_PLAYER.BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG;
		s_UT_PLAYER.SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM;
		s_UT_PLAYER.BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM;
		s_UT_PLAYER.JEWEL_FREE = PLAYER_JEWEL_FREE;
		s_UT_PLAYER.JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED;
		s_UT_PLAYER.SHOW_DLG = PLAYER_SHOW_DLG;
		return s_UT_PLAYER;
	}
	/// <summary>
	/// Builds a new S_UT_PREMIUM_SERVICE per call from the five PREMIUM_SERVICE_ arrays. It shares
	/// the arrays rather than copying them, so a null array in the record is a null member here.
	/// </summary>
	public S_UT_PREMIUM_SERVICE GET_PREMIUM_SERVICE()
	{
		S_UT_PREMIUM_SERVICE s_UT_PREMIUM_SERVICE = new S_UT_PREMIUM_SERVICE();
		s_UT_PREMIUM_SERVICE.ID = PREMIUM_SERVICE_ID;
		s_UT_PREMIUM_SERVICE.COUNT = PREMIUM_SERVICE_COUNT;
		// START_TIME and END_TIME are string arrays taken as they are. Nothing here converts them
		// to times or checks their order.
		s_UT_PREMIUM_SERVICE.START_TIME = PREMIUM_SERVICE_START_TIME;
		s_UT_PREMIUM_SERVICE.END_TIME = PREMIUM_SERVICE_END_TIME;
		s_UT_PREMIUM_SERVICE.BONUS_RECV = PREMIUM_SERVICE_BONUS_RECV;
		return s_UT_PREMIUM_SERVICE;
	}
}
/// <summary>
/// Seventeen CARD_ arrays, one per card attribute, that GET_CARD regroups into a single S_UT_CARD
/// with the prefix dropped.
/// </summary>
[Serializable]
public class S_RECV_EDIT_OFFICER_DATA : JSONPack
{
	/// <summary>
	/// CARD_UID is ulong while the other CARD_ arrays use narrower types. Any link by index between
	/// UID and those arrays is not checked in this class.
	/// </summary>
	public ulong[] CARD_UID;
	public int[] CARD_ID;
	public byte[] CARD_LV;
	public byte[] CARD_BREAK_COUNT;
	public byte[] CARD_DEEDS;
	public ushort[] CARD_EXP;
	public ushort[] CARD_SKILL;
	public byte[] CARD_SKILL_LV;
	public byte[] CARD_FLAG;
	public byte[] CARD_BONUS;
	public byte[] CARD_BRING_COST;
	public int[] CARD_AWAKE_COST;
	public ushort[] CARD_FIRE_NP;
	public byte[] CARD_LOCK_FLAG;
	public byte[] CARD_SKILL_POINT;
	public byte[] CARD_PRESET_FLAG;
	public int[] CARD_TMSTAMP;
	/// <summary>
	/// Assigns all seventeen CARD_ arrays by reference into a new S_UT_CARD on each call. A caller
	/// that edits elements of the result is also editing this record's arrays.
	/// </summary>
	public S_UT_CARD GET_CARD()
	{
		S_UT_CARD s_UT_CARD = new S_UT_CARD();
		s_UT_CARD.UID = CARD_UID;
		s_UT_CARD.ID = CARD_ID;
		s_UT_CARD.LV = CARD_LV;
		s_UT_CARD.BREAK_COUNT = CARD_BREAK_COUNT;
		s_UT_CARD.DEEDS = CARD_DEEDS;
		s_UT_CARD.EXP = CARD_EXP;
		s_UT_CARD.SKILL = CARD_SKILL;
		s_UT_CARD.SKILL_LV = CARD_SKILL_LV;
		s_UT_CARD.FLAG = CARD_FLAG;
		s_UT_CARD.BONUS = CARD_BONUS;
		s_UT_CARD.BRING_COST = CARD_BRING_COST;
		s_UT_CARD.AWAKE_COST = CARD_AWAKE_COST;
		s_UT_CARD.FIRE_NP = CARD_FIRE_NP;
		s_UT_CARD.LOCK_FLAG = CARD_LOCK_FLAG;
		s_UT_CARD.SKILL_POINT = CARD_SKILL_POINT;
		s_UT_CARD.PRESET_FLAG = CARD_PRESET_FLAG;
		// Copied as an int array without conversion to a date or time type, so its meaning is left
		// to code that reads S_UT_CARD.TMSTAMP.
		s_UT_CARD.TMSTAMP = CARD_TMSTAMP;
		return s_UT_CARD;
	}
}
/// <summary>
/// Declares no members or getters of its own. Whatever data it holds comes from JSONPack alone.
/// </summary>
[Serializable]
public class S_RECV_EDIT_NATION_DATA : JSONPack
{
}

/*
 * Holds the reply to using a trial card as flat public fields and repackages them through two
 * getters. GET_ITEM pairs the two item arrays into an S_UT_ITEM. GET_PLAYER strips the PLAYER_
 * prefix and copies each value into an S_UT_PLAYER. Neither getter keeps state of its own, so both
 * can be called any number of times once the fields are filled.
 */
using UnityEngine;

//----------------------------------------
// %S_RECV_VIP_TRIAL_USE_ITEM_DATA
// 
// トライアルカードの利用通信のレスポンス
//----------------------------------------
public class S_RECV_VIP_TRIAL_USE_ITEM_DATA : JSONPack
{
	/// <summary>
	/// ITEM_ID and ITEM_NUM are parallel arrays, one index per item.
	/// </summary>
	public ushort[] ITEM_ID;
	/// <summary>
	/// GET_ITEM hands both arrays on without comparing their lengths, so an ITEM_ID of three
	/// entries with an ITEM_NUM of two reaches the caller as is.
	/// </summary>
	public ushort[] ITEM_NUM;
	/// <summary>
	/// Every field from PLAYER_NAME to PLAYER_SHOW_DLG has a partner in S_UT_PLAYER with the prefix
	/// dropped, for example PLAYER_SILVER to SILVER; renaming or removing one here also means
	/// editing its line in GET_PLAYER.
	/// </summary>
	public string PLAYER_NAME;
	public string PLAYER_SELF_INTRODUCTION;
	/// <summary>
	/// Widths differ by field: water is a ushort holding 0 to 65535, food a byte holding 0 to 255;
	/// changing a type here compiles only if the matching S_UT_PLAYER field still accepts the value
	/// implicitly.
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
	/// GET_PLAYER copies this string unparsed, so any date handling is left to whoever reads
	/// FEVER_END_DATE.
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
	/// TRIAL_LEVEL and VALID_DATE are outside every GET_ method, so a caller must read them from
	/// the response directly.
	/// </summary>
	public int TRIAL_LEVEL;
	/// <summary>
	/// Kept as the raw string the server sends; no parsing happens here.
	/// </summary>
	public string VALID_DATE;
	/// <summary>
	/// The returned item record shares both arrays by reference with this response.
	/// </summary>
	public S_UT_ITEM GET_ITEM()
	{
		// Each call builds a new S_UT_ITEM, so two calls give two distinct records that still
		// point at the same two arrays.
		var tmp = new S_UT_ITEM();
		tmp.ID = ITEM_ID;
		tmp.NUM = ITEM_NUM;

		// When the item fields were never filled, both stay null and the returned record carries a
		// null ID and NUM.
		return tmp;
    }
	/// <summary>
	/// Same PLAYER_ copy as the reward and buy responses; all three must change together when
	/// S_UT_PLAYER changes.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		// Value fields such as SILVER or LEVEL are copied, so later changes to the returned record
		// leave this response untouched; only the array fields stay linked.
		var tmp = new S_UT_PLAYER();
		tmp.NAME = PLAYER_NAME;
		tmp.SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION;
		tmp.WATER_NOW = PLAYER_WATER_NOW;
		tmp.WATER_MAX = PLAYER_WATER_MAX;
		tmp.FOOD_NOW = PLAYER_FOOD_NOW;
		tmp.FOOD_MAX = PLAYER_FOOD_MAX;
		tmp.SILVER = PLAYER_SILVER;
		tmp.MILEAGE = PLAYER_MILEAGE;
		tmp.WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER;
		tmp.LOTTERY_POINT = PLAYER_LOTTERY_POINT;
		tmp.CARD_MAX_NUM = PLAYER_CARD_MAX_NUM;
		tmp.CARD_MAX = PLAYER_CARD_MAX;
		tmp.LEVEL = PLAYER_LEVEL;
		tmp.MAX_LEVEL = PLAYER_MAX_LEVEL;
		tmp.EXP = PLAYER_EXP;
		tmp.EXP_ADD = PLAYER_EXP_ADD;
		// Arrays are assigned by reference, not cloned.
		tmp.BLUE_PRINT = PLAYER_BLUE_PRINT;
		tmp.MATERIAL_SHIP = PLAYER_MATERIAL_SHIP;
		tmp.MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX;
		tmp.MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR;
		tmp.DIG_POINT = PLAYER_DIG_POINT;
		tmp.EXEC_FLAG = PLAYER_EXEC_FLAG;
		tmp.NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT;
		tmp.NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM;
		tmp.NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM;
		tmp.NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN;
		tmp.NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST;
		tmp.NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM;
		tmp.NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET;
		tmp.FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID;
		tmp.FEVER_END_DATE = PLAYER_FEVER_END_DATE;
		tmp.TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY;
		tmp.CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM;
		tmp.SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM;
		tmp.CARPENTER_POSITION = PLAYER_CARPENTER_POSITION;
		tmp.TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG;
		tmp.SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP;
		tmp.LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT;
		tmp.VIP_LEVEL = PLAYER_VIP_LEVEL;
		tmp.VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG;
		tmp.FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM;
		tmp.FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM;
		tmp.FREE_DIG_NUM = PLAYER_FREE_DIG_NUM;
		tmp.FREE_PVP_NUM = PLAYER_FREE_PVP_NUM;
		tmp.FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG;
		// UID and lock flag arrays pass through with no length check.
		tmp.BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID;
		tmp.BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG;
		tmp.KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP;
		tmp.BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG;
		tmp.SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM;
		tmp.BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM;
		tmp.JEWEL_FREE = PLAYER_JEWEL_FREE;
		tmp.JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED;
		// Any S_UT_PLAYER field without a line in this list keeps whatever value a new S_UT_PLAYER
		// starts with, so a field added there must also be added here.
		tmp.SHOW_DLG = PLAYER_SHOW_DLG;

		return tmp;
    }
}

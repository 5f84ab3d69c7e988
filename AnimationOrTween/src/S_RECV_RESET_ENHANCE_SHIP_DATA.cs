/*
 * Holds one response's player values and a set of SHIP_ arrays as public fields, then splits them
 * into two objects. GET_PLAYER fills an S_UT_PLAYER from every PLAYER_ field, and GET_SHIP fills
 * an S_UT_SHIP from every SHIP_ field. The two getters share no state, can run in either order or
 * more than once, and each call returns a new object. Values cross over unchanged, with no range,
 * length or null check, so the declared byte, ushort and int types are the only limits on them.
 * GET_SHIP matches S_RECV_SHIP_REBUILD_CONFIRM_DATA.GET_SHIP field for field.
 */
using UnityEngine;

public class S_RECV_RESET_ENHANCE_SHIP_DATA : JSONPack
{
	/// <summary>
	/// Every PLAYER_ field is a single value except PLAYER_BLUE_PRINT, PLAYER_BLUE_PRINT_UID and
	/// PLAYER_BLUE_PRINT_LOCKFLAG, which are arrays.
	/// </summary>
	public string PLAYER_NAME;
	public string PLAYER_SELF_INTRODUCTION;
	public ushort PLAYER_WATER_NOW;
	public ushort PLAYER_WATER_MAX;
	/// <summary>
	/// As bytes, FOOD_NOW and FOOD_MAX can only hold 0 to 255, and GET_PLAYER passes them on in
	/// that range.
	/// </summary>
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
	/// <summary>
	/// Free and purchased jewels are two separate ushort counts of 0 to 65535 each; nothing here
	/// adds them together.
	/// </summary>
	public ushort PLAYER_JEWEL_FREE;
	public ushort PLAYER_JEWEL_PURCHASED;
	public byte PLAYER_SHOW_DLG;
	/// <summary>
	/// From here on every field is a SHIP_ array except SHIP_REBUILD_LIMIT at the end. The arrays
	/// are independent, so nothing ties one array's length to another's.
	/// </summary>
	public ulong[] SHIP_UID;
	public ushort[] SHIP_KIND_ID;
	public string[] SHIP_NAME;
	public byte[] SHIP_CONDITION;
	public ushort[] SHIP_CREW;
	public byte[] SHIP_STATE;
	public byte[] SHIP_PRESET_FLAG;
	public byte[] SHIP_MAX__PARTS;
	/// <summary>
	/// There are eight separate part-UID arrays rather than one nested array. A ninth slot would
	/// need a field here, a matching S_UT_SHIP member and an assignment in GET_SHIP, or it would be
	/// left out.
	/// </summary>
	public ulong[] SHIP_PARTS1UID;
	public ulong[] SHIP_PARTS2UID;
	public ulong[] SHIP_PARTS3UID;
	public ulong[] SHIP_PARTS4UID;
	public ulong[] SHIP_PARTS5UID;
	public ulong[] SHIP_PARTS6UID;
	public ulong[] SHIP_PARTS7UID;
	public ulong[] SHIP_PARTS8UID;
	public int[] SHIP_SYMBOL_COL;
	public int[] SHIP_SAIL_COL;
	public int[] SHIP_BODY_COL;
	public ushort[] SHIP_MAX_CARGO;
	public ushort[] SHIP_MAX_DURABILITY;
	public ushort[] SHIP_MAX_CREW;
	public byte[] SHIP_MAX_CRUSERANGE;
	public ushort[] SHIP_ATTACK;
	public byte[] SHIP_DEFENSE;
	public byte[] SHIP_ATTR;
	public ushort[] SHIP_CARGO;
	public ushort[] SHIP_CRUSERANGE;
	public byte[] SHIP_WAVE_RESIST_VAL;
	public ushort[] SHIP_SKILL_ID1;
	public ushort[] SHIP_SKILL_ID2;
	public ushort[] SHIP_SKILL_ID3;
	public ulong[] SHIP_EMBLEM_UID;
	/// <summary>
	/// The ENHANCE_ arrays are int, wider than the byte and ushort stat arrays above, and GET_SHIP
	/// keeps each type as declared.
	/// </summary>
	public int[] SHIP_ENHANCE_NUM;
	public int[] SHIP_ENHANCE_DUR;
	public int[] SHIP_ENHANCE_CRUISE;
	public int[] SHIP_ENHANCE_CARGO;
	public int[] SHIP_ENHANCE_CREW;
	public int[] SHIP_ENHANCE_ATTACK;
	public int[] SHIP_ENHANCE_DEFENCE;
	public int[] SHIP_ENHANCE_DEF_SHORT;
	public int[] SHIP_ENHANCE_DEF_MIDDLE;
	public int[] SHIP_ENHANCE_DEF_LONG;
	/// <summary>
	/// A single int rather than an array, yet GET_SHIP puts it in the same S_UT_SHIP as the
	/// per-ship arrays.
	/// </summary>
	public int SHIP_REBUILD_LIMIT;
	/// <summary>
	/// Sets no field itself, so until assigned, strings and arrays are null and numbers are zero.
	/// </summary>
	public S_RECV_RESET_ENHANCE_SHIP_DATA()
	{

	}
	/// <summary>
	/// Builds a new S_UT_PLAYER and assigns the PLAYER_ fields one at a time with the prefix
	/// dropped, so PLAYER_JEWEL_FREE becomes JEWEL_FREE. A PLAYER_ field added above stays out of
	/// the result until a line is added here.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
		S_UT_PLAYER data = new S_UT_PLAYER();
		data.NAME = PLAYER_NAME;
		data.SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION;
		data.WATER_NOW = PLAYER_WATER_NOW;
		data.WATER_MAX = PLAYER_WATER_MAX;
		data.FOOD_NOW = PLAYER_FOOD_NOW;
		data.FOOD_MAX = PLAYER_FOOD_MAX;
		data.SILVER = PLAYER_SILVER;
		data.MILEAGE = PLAYER_MILEAGE;
		data.WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER;
		data.LOTTERY_POINT = PLAYER_LOTTERY_POINT;
		data.CARD_MAX_NUM = PLAYER_CARD_MAX_NUM;
		data.CARD_MAX = PLAYER_CARD_MAX;
		data.LEVEL = PLAYER_LEVEL;
		data.MAX_LEVEL = PLAYER_MAX_LEVEL;
		data.EXP = PLAYER_EXP;
		data.EXP_ADD = PLAYER_EXP_ADD;
		data.BLUE_PRINT = PLAYER_BLUE_PRINT;
		data.MATERIAL_SHIP = PLAYER_MATERIAL_SHIP;
		data.MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX;
		data.MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR;
		data.DIG_POINT = PLAYER_DIG_POINT;
		data.EXEC_FLAG = PLAYER_EXEC_FLAG;
		data.NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT;
		data.NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM;
		data.NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM;
		data.NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN;
		data.NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST;
		data.NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM;
		data.NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET;
		data.FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID;
		// FEVER_END_DATE moves as a plain string with no date parsing, so a malformed value
		// reaches S_UT_PLAYER exactly as it came.
		data.FEVER_END_DATE = PLAYER_FEVER_END_DATE;
		data.TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY;
		data.CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM;
		data.SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM;
		data.CARPENTER_POSITION = PLAYER_CARPENTER_POSITION;
		data.TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG;
		data.SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP;
		data.LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT;
		data.VIP_LEVEL = PLAYER_VIP_LEVEL;
		data.VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG;
		data.FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM;
		data.FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM;
		data.FREE_DIG_NUM = PLAYER_FREE_DIG_NUM;
		data.FREE_PVP_NUM = PLAYER_FREE_PVP_NUM;
		data.FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG;
		data.BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID;
		data.BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG;
		data.KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP;
		data.BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG;
		data.SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM;
		data.BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM;
		data.JEWEL_FREE = PLAYER_JEWEL_FREE;
		data.JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED;
		data.SHOW_DLG = PLAYER_SHOW_DLG;
		return data;
	}
	/// <summary>
	/// Builds a new S_UT_SHIP from the SHIP_ fields with the prefix dropped. Lengths are never
	/// compared: if SHIP_UID has 3 entries and SHIP_NAME has 2, both still go across, and any
	/// lookup by index in the result has to allow for that.
	/// </summary>
	public S_UT_SHIP GET_SHIP()
	{
		S_UT_SHIP data = new S_UT_SHIP();
		data.UID = SHIP_UID;
		data.KIND_ID = SHIP_KIND_ID;
		data.NAME = SHIP_NAME;
		data.CONDITION = SHIP_CONDITION;
		data.CREW = SHIP_CREW;
		data.STATE = SHIP_STATE;
		data.PRESET_FLAG = SHIP_PRESET_FLAG;
		// MAX__PARTS keeps its double underscore on both sides, and the names must match S_UT_SHIP
		// exactly for this line to compile.
		data.MAX__PARTS = SHIP_MAX__PARTS;
		data.PARTS1UID = SHIP_PARTS1UID;
		data.PARTS2UID = SHIP_PARTS2UID;
		data.PARTS3UID = SHIP_PARTS3UID;
		data.PARTS4UID = SHIP_PARTS4UID;
		data.PARTS5UID = SHIP_PARTS5UID;
		data.PARTS6UID = SHIP_PARTS6UID;
		data.PARTS7UID = SHIP_PARTS7UID;
		data.PARTS8UID = SHIP_PARTS8UID;
		data.SYMBOL_COL = SHIP_SYMBOL_COL;
		data.SAIL_COL = SHIP_SAIL_COL;
		data.BODY_COL = SHIP_BODY_COL;
		data.MAX_CARGO = SHIP_MAX_CARGO;
		data.MAX_DURABILITY = SHIP_MAX_DURABILITY;
		data.MAX_CREW = SHIP_MAX_CREW;
		data.MAX_CRUSERANGE = SHIP_MAX_CRUSERANGE;
		data.ATTACK = SHIP_ATTACK;
		data.DEFENSE = SHIP_DEFENSE;
		data.ATTR = SHIP_ATTR;
		data.CARGO = SHIP_CARGO;
		data.CRUSERANGE = SHIP_CRUSERANGE;
		data.WAVE_RESIST_VAL = SHIP_WAVE_RESIST_VAL;
		data.SKILL_ID1 = SHIP_SKILL_ID1;
		data.SKILL_ID2 = SHIP_SKILL_ID2;
		data.SKILL_ID3 = SHIP_SKILL_ID3;
		data.EMBLEM_UID = SHIP_EMBLEM_UID;
		data.ENHANCE_NUM = SHIP_ENHANCE_NUM;
		data.ENHANCE_DUR = SHIP_ENHANCE_DUR;
		data.ENHANCE_CRUISE = SHIP_ENHANCE_CRUISE;
		data.ENHANCE_CARGO = SHIP_ENHANCE_CARGO;
		data.ENHANCE_CREW = SHIP_ENHANCE_CREW;
		data.ENHANCE_ATTACK = SHIP_ENHANCE_ATTACK;
		data.ENHANCE_DEFENCE = SHIP_ENHANCE_DEFENCE;
		data.ENHANCE_DEF_SHORT = SHIP_ENHANCE_DEF_SHORT;
		data.ENHANCE_DEF_MIDDLE = SHIP_ENHANCE_DEF_MIDDLE;
		data.ENHANCE_DEF_LONG = SHIP_ENHANCE_DEF_LONG;
		// The only scalar in the set travels along with the arrays.
		data.REBUILD_LIMIT = SHIP_REBUILD_LIMIT;
		return data;
	}

}

/*
 * Holds one received repair-ready message as flat public fields grouped by prefix (PLAYER_, SHIP_,
 * SHIP_PARTS_, ITEM_, SHIP_REPAIR_, SEASON_CP_) and regroups them on demand. Each GET_ method
 * builds a fresh S_UT_* object by assigning its prefix's fields one for one, without conversion or
 * checks, so two calls give two separate objects pointing at the same arrays. It carries the same
 * PLAYER_, SHIP_, ITEM_ and SHIP_REPAIR_ fields and copying methods as S_RECV_REPAIR_DATA, has no
 * QUEST_ fields, KIND or BEGINNER_CHALLENGE_NINA_FLAG, and adds part and SEASON_CP_ data. The
 * fields must be filled before any GET_ call, or results carry C# defaults.
 */
using UnityEngine;

/// <summary>
/// No range checks happen here: byte fields hold 0–255 and ushort fields 0–65535, and each value
/// reaches the S_UT_* objects unchanged.
/// </summary>
public class S_RECV_REPAIR_READY_DATA : JSONPack
{
	/// <summary>
	/// GET_PLAYER copies the PLAYER_ fields into S_UT_PLAYER under the name without the prefix; a
	/// string left unset reaches it as null.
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
	/// <summary>
	/// GET_PLAYER assigns this array reference itself, with no element copy made here.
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
	/// Kept as a string; nothing in this class parses it.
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
	/// The SHIP_ arrays go into one S_UT_SHIP through GET_SHIP, each as its own array; nothing here
	/// checks that their lengths agree.
	/// </summary>
	public ulong[] SHIP_UID;
	public ushort[] SHIP_KIND_ID;
	public string[] SHIP_NAME;
	public byte[] SHIP_CONDITION;
	public ushort[] SHIP_CREW;
	public byte[] SHIP_STATE;
	public byte[] SHIP_PRESET_FLAG;
	public byte[] SHIP_MAX__PARTS;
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
	/// A single int among arrays, copied by value into REBUILD_LIMIT.
	/// </summary>
	public int SHIP_REBUILD_LIMIT;
	/// <summary>
	/// These SHIP_PARTS_ arrays are separate from the numbered SHIP_PARTS1UID to SHIP_PARTS8UID
	/// fields: GET_SHIP_PARTS sends these to S_UT_SHIP_PARTS, while the numbered ones go to
	/// S_UT_SHIP.
	/// </summary>
	public ulong[] SHIP_PARTS_UID;
	public ushort[] SHIP_PARTS_ID;
	public byte[] SHIP_PARTS_STATE;
	public byte[] SHIP_PARTS_LOCK;
	public int[] SHIP_PARTS_UPGRADE_BONUS;
	public int[] SHIP_PARTS_UPGRADE_COUNT;
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;
	/// <summary>
	/// SHIP_REPAIR_ fields feed GET_SHIP_REPAIR; REMODEL_COST is a single int while the others are
	/// arrays.
	/// </summary>
	public ulong[] SHIP_REPAIR_UID;
	public int SHIP_REPAIR_REMODEL_COST;
	public int[] SHIP_REPAIR_COST;
	public ushort[] SHIP_REPAIR_AFTER_REPAIR_CARGO;
	public byte[] SHIP_REPAIR_AFTER_REPAIR_CRUSE;
	/// <summary>
	/// SEASON_CP_ dates and end times stay strings; GET_SEASON_CP passes them on without parsing.
	/// </summary>
	public string SEASON_CP_BEGIN_DATE;
	public string SEASON_CP_END_DATE;
	/// <summary>
	/// This count, SEASON_CP_PROB and SEASON_CP_FREE_ITEM_COUNT are uint, so they range 0 to
	/// 4,294,967,295 and cannot hold negative values.
	/// </summary>
	public uint SEASON_CP_ITEM_NUM;
	public byte SEASON_CP_FIRST_CHARGE_FLAG;
	public uint SEASON_CP_PROB;
	public uint SEASON_CP_FREE_ITEM_COUNT;
	/// <summary>
	/// GET_SEASON_CP hands over these three array references themselves, making no element copy
	/// here.
	/// </summary>
	public string[] SEASON_CP_INSURANCE_END_TIME;
	public string[] SEASON_CP_MERCHANT_END_TIME;
	public string[] SEASON_CP_REPAIR_END_TIME;

	/// <summary>
	/// Sets nothing, so every field starts at null (strings, arrays) or zero (numbers) until
	/// filled.
	/// </summary>
	public S_RECV_REPAIR_READY_DATA()
	{
	}

	/// <summary>
	/// Same mapping as GET_PLAYER in S_RECV_REPAIR_DATA; a new player field must be added in both
	/// classes to reach S_UT_PLAYER from either message.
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
	/// Builds a new S_UT_SHIP from the SHIP_ fields, excluding the SHIP_PARTS_ and SHIP_REPAIR_
	/// groups, which have their own methods.
	/// </summary>
	public S_UT_SHIP GET_SHIP()
	{
		return new S_UT_SHIP()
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

	/// <summary>
	/// Builds a new S_UT_SHIP_PARTS from the six SHIP_PARTS_ arrays; upgrade bonus and count go
	/// across as int arrays unchanged.
	/// </summary>
	public S_UT_SHIP_PARTS GET_SHIP_PARTS()
	{
		return new S_UT_SHIP_PARTS()
		{
			UID = SHIP_PARTS_UID,
			ID = SHIP_PARTS_ID,
			STATE = SHIP_PARTS_STATE,
			LOCK = SHIP_PARTS_LOCK,
			UPGRADE_BONUS = SHIP_PARTS_UPGRADE_BONUS,
			UPGRADE_COUNT = SHIP_PARTS_UPGRADE_COUNT,
		};
	}

	/// <summary>
	/// Builds a new S_UT_ITEM, leaving any pairing of ITEM_ID and ITEM_NUM entries as received.
	/// </summary>
	public S_UT_ITEM GET_ITEM()
	{
		return new S_UT_ITEM()
		{
			ID = ITEM_ID,
			NUM = ITEM_NUM,
		};
	}

	/// <summary>
	/// If the repair fields were never filled, the result holds null arrays and a REMODEL_COST of
	/// zero.
	/// </summary>
	public S_UT_SHIP_REPAIR GET_SHIP_REPAIR()
	{
		return new S_UT_SHIP_REPAIR()
		{
			UID = SHIP_REPAIR_UID,
			REMODEL_COST = SHIP_REPAIR_REMODEL_COST,
			COST = SHIP_REPAIR_COST,
			AFTER_REPAIR_CARGO = SHIP_REPAIR_AFTER_REPAIR_CARGO,
			AFTER_REPAIR_CRUSE = SHIP_REPAIR_AFTER_REPAIR_CRUSE,
		};
	}

	/// <summary>
	/// Builds a new S_UT_SEASON_CP; the three uint values are copied by value, the date strings and
	/// end-time arrays by reference.
	/// </summary>
	public S_UT_SEASON_CP GET_SEASON_CP()
	{
		return new S_UT_SEASON_CP()
		{
			BEGIN_DATE = SEASON_CP_BEGIN_DATE,
			END_DATE = SEASON_CP_END_DATE,
			ITEM_NUM = SEASON_CP_ITEM_NUM,
			FIRST_CHARGE_FLAG = SEASON_CP_FIRST_CHARGE_FLAG,
			PROB = SEASON_CP_PROB,
			FREE_ITEM_COUNT = SEASON_CP_FREE_ITEM_COUNT,
			INSURANCE_END_TIME = SEASON_CP_INSURANCE_END_TIME,
			MERCHANT_END_TIME = SEASON_CP_MERCHANT_END_TIME,
			REPAIR_END_TIME = SEASON_CP_REPAIR_END_TIME,
		};
	}

} // end public class S_RECV_REPAIR_READY_DATA : JSONPack

//
// end of S_RECV_REPAIR_READY.cs
//

/// <summary>
/// Holds one received block of flat, prefix-named public fields (HOMEBASE_, CARD_, PLAYER_, SHIP_
/// and so on), typed as scalars, strings and arrays, on a JSONPack subclass. Each GET_ method
/// gathers the fields of one prefix into a new S_UT_ object, dropping the prefix from each member
/// name. The getters read only these fields and share no other state, so they can be called in any
/// order and any number of times. Each call builds a fresh object from the field values at that
/// moment.
/// </summary>
public class S_RECV_HOMEBASE_READY_DATA : JSONPack
{
	/// <summary>
	/// GET_HOMEBASE reads the scalar HOMEBASE_ fields from here through
	/// HOMEBASE_ADDITIONAL_MAX_FACILITY_NUM. A renamed or added field here must also be mapped
	/// there, or it will not reach the S_UT_HOMEBASE object.
	/// </summary>
	public ulong HOMEBASE_UID;

	public ushort HOMEBASE_POINT_BASE_ID;

	public ushort HOMEBASE_RELOCATE_POINT_BASE_ID;

	public byte HOMEBASE_LV;

	public ushort HOMEBASE_COST;

	public ushort HOMEBASE_MAX_COST;

	public ushort HOMEBASE_ADDITIONAL_MAX_COST;

	public byte HOMEBASE_FACTORY_NUM;

	public byte HOMEBASE_MAX_FACTORY_NUM;

	/// <summary>
	/// Dates stay as the strings they arrive as; nothing in this class parses or checks them, so a
	/// null or malformed value reaches the S_UT_ object unchanged.
	/// </summary>
	public string HOMEBASE_UPDATE_END_DATE;

	public string HOMEBASE_LAST_LOGIN_DATE;

	public byte HOMEBASE_STATE;

	public byte HOMEBASE_FACILITY_NUM;

	public byte HOMEBASE_MAX_FACILITY_NUM;

	public byte HOMEBASE_ADDITIONAL_MAX_FACILITY_NUM;

	/// <summary>
	/// GET_HOMEBASE_FACILITY reads these six arrays. No code here checks that they are non-null or
	/// of equal length, so code that walks them by a shared index must make that check itself.
	/// </summary>
	public byte[] HOMEBASE_FACILITY_FACILITY_TYPE;

	public int[] HOMEBASE_FACILITY_FACILITY_VALUE;

	public byte[] HOMEBASE_FACILITY_FACILITY_STATUS;

	public byte[] HOMEBASE_FACILITY_LV;

	public string[] HOMEBASE_FACILITY_UPDATE_START_DATE;

	public string[] HOMEBASE_FACILITY_UPDATE_END_DATE;

	/// <summary>
	/// GET_HOMEBASE_OFFICER reads these five arrays, typed byte, ulong, ushort, byte and ulong. A
	/// change to an element type here must match the S_UT_HOMEBASE_OFFICER member it is assigned
	/// to, or the initializer will not compile.
	/// </summary>
	public byte[] HOMEBASE_OFFICER_CATEGORY;

	public ulong[] HOMEBASE_OFFICER_UID;

	public ushort[] HOMEBASE_OFFICER_CARD_ID;

	public byte[] HOMEBASE_OFFICER_BONUS_TYPE;

	public ulong[] HOMEBASE_OFFICER_BONUS_VALUE;

	/// <summary>
	/// The conquest block is all scalars. Its five officer UIDs are separate fields, not an array,
	/// so GET_HOMEBASE_CONQUEST maps each slot by name, UID1 through UID5.
	/// </summary>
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

	/// <summary>
	/// GET_SYSTEM reads these three fields. The server time is a string like the other dates and is
	/// passed on unparsed.
	/// </summary>
	public string SYSTEM_SERVER_TIME;

	public byte SYSTEM_SERIAL_ENABLE;

	public byte SYSTEM_CPU_32BIT_LIMIT;

	/// <summary>
	/// GET_ITEM reads this ID/NUM array pair. Their lengths are not compared here.
	/// </summary>
	public ushort[] ITEM_ID;

	public ushort[] ITEM_NUM;

	/// <summary>
	/// GET_CARD reads the seventeen CARD_ arrays, from CARD_UID through CARD_TMSTAMP. The element
	/// types differ (ulong UIDs, int IDs, byte levels and flags), and each must agree with its
	/// S_UT_CARD member.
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
	/// GET_TRADE reads these five arrays. TRADE_SELL and TRADE_PURCHASE are int, while the ID,
	/// count and capacity arrays are ushort.
	/// </summary>
	public ushort[] TRADE_ID;

	public ushort[] TRADE_NUM;

	public int[] TRADE_SELL;

	public int[] TRADE_PURCHASE;

	public ushort[] TRADE_MAX_CAPACITY;

	/// <summary>
	/// The recipe block mixes scalars with the RECIPE_LIST array. GET_RECIPE reads only the ID, the
	/// two time strings and RECV.
	/// </summary>
	public byte RECIPE_ID;

	public string RECIPE_START_TIME;

	public string RECIPE_END_TIME;

	public byte RECIPE_RECV;

	public byte[] RECIPE_LIST;

	/// <summary>
	/// GET_HOMEBASE_VISITOR_EVENT reads these four scalars. The event ID is an int, while the type
	/// and state are bytes.
	/// </summary>
	public byte HOMEBASE_VISITOR_EVENT_TYPE;

	public int HOMEBASE_VISITOR_EVENT_ID;

	public byte HOMEBASE_VISITOR_EVENT_STATE;

	public ushort HOMEBASE_VISITOR_EVENT_DA_VINCI_BONUS_PROB;

	/// <summary>
	/// GET_PLAYER reads every field from PLAYER_NAME through PLAYER_SHOW_DLG, which is most of the
	/// player data in this class. Most of them are scalars, while PLAYER_BLUE_PRINT,
	/// PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are arrays.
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
	/// PLAYER_BLUE_PRINT (ushort[]) and the later PLAYER_BLUE_PRINT_UID (ulong[]) and
	/// PLAYER_BLUE_PRINT_LOCKFLAG (byte[]) are separate arrays. GET_PLAYER maps each of them under
	/// its own name and does not compare their lengths.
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
	/// GET_SHIP reads the SHIP_ arrays from SHIP_UID through SHIP_ENHANCE_DEF_LONG, plus
	/// SHIP_REBUILD_LIMIT. The eight part slots are eight separate ulong arrays, SHIP_PARTS1UID
	/// through SHIP_PARTS8UID, rather than one nested array.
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
	/// This is a single int, unlike the per-ship arrays around it, so S_UT_SHIP gets one value for
	/// the whole block.
	/// </summary>
	public int SHIP_REBUILD_LIMIT;

	/// <summary>
	/// GET_SHIP_REPAIR reads these fields. SHIP_REPAIR_REMODEL_COST is a single int set among the
	/// arrays, much like SHIP_REBUILD_LIMIT in the ship block.
	/// </summary>
	public ulong[] SHIP_REPAIR_UID;

	public int SHIP_REPAIR_REMODEL_COST;

	public int[] SHIP_REPAIR_COST;

	public ushort[] SHIP_REPAIR_AFTER_REPAIR_CARGO;

	public byte[] SHIP_REPAIR_AFTER_REPAIR_CRUSE;

	/// <summary>
	/// GET_SHIP_PARTS reads these six arrays. They are a separate block from the SHIP_PARTSnUID
	/// slot arrays that GET_SHIP maps.
	/// </summary>
	public ulong[] SHIP_PARTS_UID;

	public ushort[] SHIP_PARTS_ID;

	public byte[] SHIP_PARTS_STATE;

	public byte[] SHIP_PARTS_LOCK;

	public int[] SHIP_PARTS_UPGRADE_BONUS;

	public int[] SHIP_PARTS_UPGRADE_COUNT;

	/// <summary>
	/// Copies the fifteen scalar HOMEBASE_ fields into a new object. Because they are value types
	/// and strings, a later change to these fields does not show up in an object that was already
	/// returned.
	/// </summary>
	public S_UT_HOMEBASE GET_HOMEBASE()
	{
		return new S_UT_HOMEBASE
		{
			UID = HOMEBASE_UID,
			POINT_BASE_ID = HOMEBASE_POINT_BASE_ID,
			RELOCATE_POINT_BASE_ID = HOMEBASE_RELOCATE_POINT_BASE_ID,
			LV = HOMEBASE_LV,
			COST = HOMEBASE_COST,
			MAX_COST = HOMEBASE_MAX_COST,
			ADDITIONAL_MAX_COST = HOMEBASE_ADDITIONAL_MAX_COST,
			FACTORY_NUM = HOMEBASE_FACTORY_NUM,
			MAX_FACTORY_NUM = HOMEBASE_MAX_FACTORY_NUM,
			UPDATE_END_DATE = HOMEBASE_UPDATE_END_DATE,
			LAST_LOGIN_DATE = HOMEBASE_LAST_LOGIN_DATE,
			STATE = HOMEBASE_STATE,
			FACILITY_NUM = HOMEBASE_FACILITY_NUM,
			MAX_FACILITY_NUM = HOMEBASE_MAX_FACILITY_NUM,
			ADDITIONAL_MAX_FACILITY_NUM = HOMEBASE_ADDITIONAL_MAX_FACILITY_NUM
		};
	}

	/// <summary>
	/// The initializer passes the array references themselves, not copies of their elements. A null
	/// field comes through as null.
	/// </summary>
	public S_UT_HOMEBASE_FACILITY GET_HOMEBASE_FACILITY()
	{
		return new S_UT_HOMEBASE_FACILITY
		{
			FACILITY_TYPE = HOMEBASE_FACILITY_FACILITY_TYPE,
			FACILITY_VALUE = HOMEBASE_FACILITY_FACILITY_VALUE,
			FACILITY_STATUS = HOMEBASE_FACILITY_FACILITY_STATUS,
			LV = HOMEBASE_FACILITY_LV,
			UPDATE_START_DATE = HOMEBASE_FACILITY_UPDATE_START_DATE,
			UPDATE_END_DATE = HOMEBASE_FACILITY_UPDATE_END_DATE
		};
	}

	/// <summary>
	/// Builds a new object on each call from the five officer arrays, passing the references as
	/// they stand.
	/// </summary>
	public S_UT_HOMEBASE_OFFICER GET_HOMEBASE_OFFICER()
	{
		return new S_UT_HOMEBASE_OFFICER
		{
			CATEGORY = HOMEBASE_OFFICER_CATEGORY,
			UID = HOMEBASE_OFFICER_UID,
			CARD_ID = HOMEBASE_OFFICER_CARD_ID,
			BONUS_TYPE = HOMEBASE_OFFICER_BONUS_TYPE,
			BONUS_VALUE = HOMEBASE_OFFICER_BONUS_VALUE
		};
	}

	/// <summary>
	/// Maps the conquest scalars one to one. The five officer slots keep their numbered order, so
	/// OFFICER_UID1 takes HOMEBASE_CONQUEST_OFFICER_UID1, and so on.
	/// </summary>
	public S_UT_HOMEBASE_CONQUEST GET_HOMEBASE_CONQUEST()
	{
		return new S_UT_HOMEBASE_CONQUEST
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
			STATE = HOMEBASE_CONQUEST_STATE
		};
	}

	/// <summary>
	/// Builds a new S_UT_SYSTEM from the three SYSTEM_ fields on each call.
	/// </summary>
	public S_UT_SYSTEM GET_SYSTEM()
	{
		return new S_UT_SYSTEM
		{
			SERVER_TIME = SYSTEM_SERVER_TIME,
			SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE,
			CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT
		};
	}

	/// <summary>
	/// Pairs ITEM_ID and ITEM_NUM into one S_UT_ITEM, passing both array references.
	/// </summary>
	public S_UT_ITEM GET_ITEM()
	{
		return new S_UT_ITEM
		{
			ID = ITEM_ID,
			NUM = ITEM_NUM
		};
	}

	/// <summary>
	/// Builds one S_UT_CARD holding all seventeen card arrays, not one object per card. A caller
	/// reads a single card by indexing each array at the same position.
	/// </summary>
	public S_UT_CARD GET_CARD()
	{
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
			TMSTAMP = CARD_TMSTAMP
		};
	}

	/// <summary>
	/// Passes the five trade arrays into one new S_UT_TRADE.
	/// </summary>
	public S_UT_TRADE GET_TRADE()
	{
		return new S_UT_TRADE
		{
			ID = TRADE_ID,
			NUM = TRADE_NUM,
			SELL = TRADE_SELL,
			PURCHASE = TRADE_PURCHASE,
			MAX_CAPACITY = TRADE_MAX_CAPACITY
		};
	}

	/// <summary>
	/// RECIPE_LIST is not among the values this method sets.
	/// </summary>
	public S_UT_RECIPE GET_RECIPE()
	{
		return new S_UT_RECIPE
		{
			ID = RECIPE_ID,
			START_TIME = RECIPE_START_TIME,
			END_TIME = RECIPE_END_TIME,
			RECV = RECIPE_RECV
		};
	}

	/// <summary>
	/// Copies the four visitor-event scalars into a new object.
	/// </summary>
	public S_UT_HOMEBASE_VISITOR_EVENT GET_HOMEBASE_VISITOR_EVENT()
	{
		return new S_UT_HOMEBASE_VISITOR_EVENT
		{
			TYPE = HOMEBASE_VISITOR_EVENT_TYPE,
			ID = HOMEBASE_VISITOR_EVENT_ID,
			STATE = HOMEBASE_VISITOR_EVENT_STATE,
			DA_VINCI_BONUS_PROB = HOMEBASE_VISITOR_EVENT_DA_VINCI_BONUS_PROB
		};
	}

	/// <summary>
	/// Builds the widest of the returned objects. Each PLAYER_ field maps to the member of the same
	/// name without its prefix, so a field added above needs a matching line here.
	/// </summary>
	public S_UT_PLAYER GET_PLAYER()
	{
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
			SHOW_DLG = PLAYER_SHOW_DLG
		};
	}

	/// <summary>
	/// Holds every per-ship array plus the scalar REBUILD_LIMIT in one object. A ship is read by
	/// indexing each array at the same position.
	/// </summary>
	public S_UT_SHIP GET_SHIP()
	{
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
			REBUILD_LIMIT = SHIP_REBUILD_LIMIT
		};
	}

	/// <summary>
	/// Combines the repair arrays with the scalar REMODEL_COST in one new object.
	/// </summary>
	public S_UT_SHIP_REPAIR GET_SHIP_REPAIR()
	{
		return new S_UT_SHIP_REPAIR
		{
			UID = SHIP_REPAIR_UID,
			REMODEL_COST = SHIP_REPAIR_REMODEL_COST,
			COST = SHIP_REPAIR_COST,
			AFTER_REPAIR_CARGO = SHIP_REPAIR_AFTER_REPAIR_CARGO,
			AFTER_REPAIR_CRUSE = SHIP_REPAIR_AFTER_REPAIR_CRUSE
		};
	}

	/// <summary>
	/// Passes the six SHIP_PARTS_ arrays into a new S_UT_SHIP_PARTS on each call.
	/// </summary>
	public S_UT_SHIP_PARTS GET_SHIP_PARTS()
	{
		return new S_UT_SHIP_PARTS
		{
			UID = SHIP_PARTS_UID,
			ID = SHIP_PARTS_ID,
			STATE = SHIP_PARTS_STATE,
			LOCK = SHIP_PARTS_LOCK,
			UPGRADE_BONUS = SHIP_PARTS_UPGRADE_BONUS,
			UPGRADE_COUNT = SHIP_PARTS_UPGRADE_COUNT
		};
	}
}

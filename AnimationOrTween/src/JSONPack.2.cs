using System;

/// <summary>
/// Reply to a guild reward request, carrying the player's status as flat PLAYER_ fields plus
/// ASTRAL_PT.
/// </summary>
public class S_RECV_EVENT_GUILD_REWARD_GET_DATA : JSONPack
{
// [Server to Client] Response for "EventGuildRewardGetServer".
// player @ "S_UT_PLAYER[1]".
// "PLAYER" means you.
// "Name" means player's name.
// "Self_Introduction" means a self introduction wrote by Player.
// "Water_Now" P.
// "Water_Max" MAX P.
// "Food_Now" L
// "Food_Max" MAX L.
// "Silver" means G.
// "Mileage" Hired Mileage (total days of mileage).
// "Water_To_Recover" required time to recover 1P.
// "Lottery_Point" point stock of trade rot.
// "Card_Max_Num" maximum number of cards.
// "Card_Max" basic max number of cards when a player level is 1.
// "Level" player level.
// "Max_Level" max player level that the player reaches.
// "Exp" total Exp.
// "Exp_Add" added Exp by last battle.
// "Blue_Print" Num of blueprints that a player has.
// "Material_Ship" Num of materials for making ships.
// "Material_Ship_Max" Max of materials for making ships.
// "Material_Repair" Num of materials for repairing ships.
// "Dig_Point" Dig point (DPT).
// "Exec_Flag" The application has improved flag.
//             0:Not improved, 1:Improved.
// "Notice_Free_Lot" Flag: turntable is free or not.
//                   0:Not free, 1:Free.
// "Notice_Friend_Num" friend can send.
//                      0 to 999:friend number.
// "Notice_Present_Num" The number of presents that can be got.
//                    0 to 999:number.
// "Notice_Rental_Return" Flag: rental return flag.
//                        0:can't, 1:can.
// "Notice_Daily_Quest" Flag that daily mission is in progress.
//                      0:Outside of the period, 1:In the period.
// "Notice_Bundle_Reward_Num" Trade Quest: number of Bundle Reward that can be received.
// "Notice_Salvage_Shop_Reset" A flag of whether, if Salvage Shop is refreshed, new stocks exist.
//     0: No, 1: New stocks exist.
// "Fever_Ruin_ID" A fever ruin ID.
// "Fever_End_Date" A UNIX time that the fever ends.
// "TOTAL_LOGIN_DAY" Total Num of login date.
// "CARD_STOCK_MAX_NUM" Stock capacity of the card.
// "SHIP_STOCK_MAX_NUM" Stock capacity of the ship.
// "CARPENTER_POSITION" Position of a carpenter.
//                      100000001 : Carpenter in field
//                      10000*0SS : Ship stock space assignments
//                      0YYY0ZZZZ :
//                                - YY: Slot ship page number(1-100)
//                                - ZZZZ: Where ship belongs(0: ship stock, 1-500: fleets)
// "TUTORIAL_FLAG" Flag: Completed tutorial. 0: yet, 1: completed. 
// "SYSTEM_LEVEL_CAP" Current limit of player level.
// "LADDER_PVP_HINT" Hint notice for ranking match. 0: No, 1: Yes. 
// "VIP_LEVEL" VIP level. 
// "VIP_FREE_FLAG" VIP user: free creation of cards flag. 0: not free, 1: free.
// "FREE_VITAL_NUM" Num of free Vital. 
// "FREE_GACHA_NUM" Num of free gacha. 
// "FREE_DIG_NUM" Num of free dig cash. 
// "FREE_PVP_NUM" Num of free season ranking match. 
// "FIRST_CHARGE_FLAG" Flag that first time Bonus is given, 0:given or use-out, 1:given or before use.
// "BLUE_PRINT_UID" UID of BLUE_PRINT.
// "BLUE_PRINT_LOCKFLAG" LockFlag of BLUE_PRINT.
// "KEYMAP_COMMAND_STEP" Guide map tutorial working level.
// "BEGINNER_CHALLENGE_FLAG" Beginners race permission flag.
// "SHIP_PART_STOCK_MAX_NUM" Max number of ship parts.
// "BLUEPRINT_STOCK_MAX_NUM" Max number of blueprints.
// "JEWEL_FREE" Crystal value (an amount that you have).
// "JEWEL_PURCHASED" Purchased crystal value.
// "SHOW_DLG" A showable flag of the campaign period display dialog. 0 = not, 1 = Show. 
// "ASTRAL_PT" Point.
	public string PLAYER_NAME;
	public string PLAYER_SELF_INTRODUCTION;
	/// <summary>
	/// Water values are ushort and food values are byte. For example, water can hold up to 65535
	/// while food can hold no more than 255.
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
	/// <summary>
	/// PLAYER_LEVEL and PLAYER_MAX_LEVEL are bytes, so both stay in the range 0 to 255.
	/// PLAYER_SYSTEM_LEVEL_CAP is a byte as well, so the same bound applies to it.
	/// </summary>
	public byte  PLAYER_LEVEL;
	public byte  PLAYER_MAX_LEVEL;
	public int PLAYER_EXP;
	public int PLAYER_EXP_ADD;
	public ushort[] PLAYER_BLUE_PRINT;
	public int PLAYER_MATERIAL_SHIP;
	public int PLAYER_MATERIAL_SHIP_MAX;
	public byte PLAYER_MATERIAL_REPAIR;
	public ushort PLAYER_DIG_POINT;
	public byte PLAYER_EXEC_FLAG;
	public byte PLAYER_NOTICE_FREE_LOT;
	/// <summary>
	/// The comment above gives a range of 0 to 999, which fits easily in a ushort, whose limit is
	/// 65535.
	/// </summary>
	public ushort PLAYER_NOTICE_FRIEND_NUM;
	public ushort PLAYER_NOTICE_PRESENT_NUM;
	public byte PLAYER_NOTICE_RENTAL_RETURN;
	public byte PLAYER_NOTICE_DAILY_QUEST;
	public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;
	public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
	public int PLAYER_FEVER_RUIN_ID;
	/// <summary>
	/// The fever end time is kept as a string, not a number, so it has to be parsed before it can
	/// be compared with a clock value.
	/// </summary>
	public string PLAYER_FEVER_END_DATE;
	public int PLAYER_TOTAL_LOGIN_DAY;
	public byte PLAYER_CARD_STOCK_MAX_NUM;
	public byte PLAYER_SHIP_STOCK_MAX_NUM;
	public ushort PLAYER_CARPENTER_POSITION;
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
	/// <summary>
	/// Lock flags are matched by position with PLAYER_BLUE_PRINT_UID, so LOCKFLAG[i] belongs to
	/// UID[i].
	/// </summary>
	public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
	public byte PLAYER_KEYMAP_COMMAND_STEP;
	public int PLAYER_BEGINNER_CHALLENGE_FLAG;
	public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
	public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
	/// <summary>
	/// Free and purchased crystals are kept as two separate ushort counts, each from 0 to 65535.
	/// </summary>
	public ushort PLAYER_JEWEL_FREE;
	public ushort PLAYER_JEWEL_PURCHASED;
	public byte PLAYER_SHOW_DLG;
	/// <summary>
	/// GET_PLAYER copies nothing into this field, so the value is read only from this reply object.
	/// </summary>
	public ushort ASTRAL_PT;

    /// <summary>
    /// The constructor takes no parameters and sets nothing. Every field starts at its default,
    /// which is 0 for numbers and null for strings and arrays, until it is filled.
    /// </summary>
    public S_RECV_EVENT_GUILD_REWARD_GET_DATA()
    {
    }
    /// <summary>
    /// Maps the flat PLAYER_ fields onto an S_UT_PLAYER by dropping the prefix, so PLAYER_NAME
    /// becomes NAME.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
	{
		// Builds a new record on every call, so edits to the returned player never reach this
		// reply's fields. Array fields such as PLAYER_BLUE_PRINT, PLAYER_BLUE_PRINT_UID and
		// PLAYER_BLUE_PRINT_LOCKFLAG are assigned by reference, so the record and this reply share
		// the same arrays, and changing an element through one shows through the other.
		return new S_UT_PLAYER(){NAME = PLAYER_NAME, SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION, WATER_NOW = PLAYER_WATER_NOW, WATER_MAX = PLAYER_WATER_MAX, FOOD_NOW = PLAYER_FOOD_NOW, FOOD_MAX = PLAYER_FOOD_MAX, SILVER = PLAYER_SILVER, MILEAGE = PLAYER_MILEAGE, WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER, LOTTERY_POINT = PLAYER_LOTTERY_POINT, CARD_MAX_NUM = PLAYER_CARD_MAX_NUM, CARD_MAX = PLAYER_CARD_MAX, LEVEL = PLAYER_LEVEL, MAX_LEVEL = PLAYER_MAX_LEVEL, EXP = PLAYER_EXP, EXP_ADD = PLAYER_EXP_ADD, BLUE_PRINT = PLAYER_BLUE_PRINT, MATERIAL_SHIP = PLAYER_MATERIAL_SHIP, MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX, MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR, DIG_POINT = PLAYER_DIG_POINT, EXEC_FLAG = PLAYER_EXEC_FLAG, NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT, NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM, NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM, NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN, NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST, NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM, NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET, FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID, FEVER_END_DATE = PLAYER_FEVER_END_DATE, TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY, CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM, SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM, CARPENTER_POSITION = PLAYER_CARPENTER_POSITION, TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG, SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP, LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT, VIP_LEVEL = PLAYER_VIP_LEVEL, VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG, FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM, FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM, FREE_DIG_NUM = PLAYER_FREE_DIG_NUM, FREE_PVP_NUM = PLAYER_FREE_PVP_NUM, FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG, BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID, BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG, KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP, BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG, SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM, BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM, JEWEL_FREE = PLAYER_JEWEL_FREE, JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED, SHOW_DLG = PLAYER_SHOW_DLG};
	}
}
/// <summary>
/// Reply to a ship move, carrying one fleet and a list of ships. GET_FLEET and GET_SHIP turn the
/// flat fields into records.
/// </summary>
public class S_RECV_SHIP_MOVE_DATA : JSONPack
{
// [Server to Client] Response for "ShipMoveServer".
// fleet @ "S_UT_FLEET[1]".
// ship @ "S_UT_SHIP[]".
// player @ "S_UT_PLAYER[1]".
// About fleet;
// "Fleet_PointID" Num of the Stay point.
// "Fleet_SeaMapID" Num of the map.
// "Fleet_Stay_X" X axis of the point.
// "Fleet_Stay_Y" Y axis of the point.
// "Fleet_Formation" Formation.
// "Fleet_Active" If there is combination is ready to sail or not.
//                0:Under construction, 1:Idle.
// "Fleet_Ship_UID" Num assigned to each ship uniquely.
// "Fleet_Cap_UID_AP" Num to be assigned to the Captain on the ship.
// "Fleet_Cap_UID_CP" Num to be assigned to the Chief on the ship.
// "Fleet_Cap_UID_BP" Num to be assigned to the Cap link account's the blade of that.
//                    Because it in mind linking account, all officers are post.
// "Fleet_Moral" Moral.
// "FleetLast_PontID" Previous point number (used to draw an arrow).
// "Fleet_Sneak_Flag" Flag: Preparing to sneak attack.
// "Fleet_Officer_Collection_ID" Collection ID of applied officer parameters.
// About Ship;
// "Ship_UID" Num assigned to each ship uniquely.
// "Ship_Kind_ID" Ship type number.
// "Ship_Name" Ship name.
// "Ship_Condition" The current degree of damage.
// "Ship_Crew" How many people even now ship.
// "Ship_State" Ship state.
//              0:Entrust,1:Sailing,2:Idle,3:Delivery,4:Under construction,5:Under construction ready
// "Ship_Preset_Flag" Is preset.
// "Ship_Max__Parts" How many parts can be installed on the ship.
// "Ship_Parts1UID" Part1 UID which attach to ship.
// "Ship_Parts2UID" Part2 UID which attach to ship.
// "Ship_Parts3UID" Part3 UID which attach to ship.
// "Ship_Parts4UID" Part4 UID which attach to ship.
// "Ship_Parts5UID" Part5 UID which attach to ship.
// "Ship_Parts6UID" Part6 UID which attach to ship.
// "Ship_Parts7UID" Part7 UID which attach to ship.
// "Ship_Parts8UID" Part8 UID which attach to ship.
// "Ship_Symbol_Col" Color of the symbol flag.
// "Ship_Sail_Col" Color of the sail.
// "Ship_Body_Col" Ship color.
// "Ship_Max_Cargo" Limit the amount of cargo.
// "Ship_Max_Durability" Limit between construction and endurance of repair.
// "Ship_Max_Crew" Limit the number of crews.
// "Ship_Max_Cruiserange" Road limit.
// "Ship_Attack" Limit between attack.
// "Ship_Defense" Limit between defence.
// "Ship_Attr" Ship attribute.
// "Ship_Cargo" The number of cargo.
// "Ship_Cruiserange" Number of days can navigate.
// "Ship_Wave_Resist_Val" Value of wave resist.
// "Ship_Skill_ID1" Node 1 skills (unbuilt nodes: 65535) .
// "Ship_Skill_ID2" Node 2 skills (unbuilt nodes: 65535) .
// "Ship_Skill_ID3" Nodes 3 Skills (unbuilt nodes: 65535) .
// "Ship_Emblem_UID" Emblem ID which to be worn by a ship.
// "Ship_Enhance_Num" Number of ships repaired.
// "Ship_Enhance_Dur" Durable additional extra enhancement amount.
// "Ship_Enhance_Cruise" Additional extra amount of the road enhancement.
// "Ship_Enhance_Cargo" Extra when enhancing additional Hanjukiryo.
// "Ship_Enhance_Crew" Additional extra increase in the number of team members.
// "Ship_Enhance_Attack" Enhanced attack limit added extra amount.
// "Ship_Enhance_Defence" Enhanced defense limit added extra amount.
// "Ship_Enhance_Def_Short" Short distance enhanced defense limit added extra amount.
// "Ship_Enhance_Def_Middle" Vital limit added extra amount.
// "Ship_Enhance_Def_Long" Remote enhanced defense limit added extra amount.
// "Ship_Rebuild_Limit" 隻修理可能回数



	public int FLEET_POINT_ID;
	/// <summary>
	/// FLEET_SEAMAP_ID is a byte, so map numbers run from 0 to 255. FLEET_STAY_X and FLEET_STAY_Y
	/// are ushort.
	/// </summary>
	public byte FLEET_SEAMAP_ID;
	public ushort FLEET_STAY_X;
	public ushort FLEET_STAY_Y;
	public byte FLEET_FORMATION;
	public byte FLEET_ACTIVE;
	/// <summary>
	/// FLEET_SHIP_UID values are the same kind of UID as SHIP_UID, so a fleet's ships can be looked
	/// up in the SHIP_ arrays by UID.
	/// </summary>
	public ulong[] FLEET_SHIP_UID;
	public ulong[] FLEET_CAP_UID_AP;
	public ulong[] FLEET_CAP_UID_CP;
	public ulong[] FLEET_CAP_UID_BP;
	public byte FLEET_MORAL;
	/// <summary>
	/// The previous point shares its int type with FLEET_POINT_ID, so the two can be compared
	/// directly to draw the arrow.
	/// </summary>
	public int FLEET_LAST_PONT_ID;
	public byte FLEET_SNEAK_FLAG;
	public int[] FLEET_OFFICER_COLLECTION_ID;
	/// <summary>
	/// Every SHIP_ array holds one entry per ship. Reading ship i means taking index i from each
	/// array, so these arrays must keep matching lengths and the same ship order.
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
	/// <summary>
	/// Each element is a ushort, so the unbuilt-node marker 65535 is exactly ushort.MaxValue. Since
	/// that value is reserved for unbuilt nodes, no real skill ID can share it.
	/// </summary>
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
	public int SHIP_REBUILD_LIMIT;

    /// <summary>
    /// The constructor takes no parameters, and every field starts at its default of 0 or null.
    /// </summary>
    public S_RECV_SHIP_MOVE_DATA()
    {
    }
    /// <summary>
    /// Maps the flat FLEET_ fields onto an S_UT_FLEET by dropping the prefix.
    /// </summary>
    public S_UT_FLEET GET_FLEET()
	{
		// Builds a new fleet record. Point, map, position, formation and flags are copied as
		// values. The ship and captain UID arrays and the officer collection IDs are shared by
		// reference with this reply.
		return new S_UT_FLEET(){POINT_ID = FLEET_POINT_ID, SEAMAP_ID = FLEET_SEAMAP_ID, STAY_X = FLEET_STAY_X, STAY_Y = FLEET_STAY_Y, FORMATION = FLEET_FORMATION, ACTIVE = FLEET_ACTIVE, SHIP_UID = FLEET_SHIP_UID, CAP_UID_AP = FLEET_CAP_UID_AP, CAP_UID_CP = FLEET_CAP_UID_CP, CAP_UID_BP = FLEET_CAP_UID_BP, MORAL = FLEET_MORAL, LAST_PONT_ID = FLEET_LAST_PONT_ID, SNEAK_FLAG = FLEET_SNEAK_FLAG, OFFICER_COLLECTION_ID = FLEET_OFFICER_COLLECTION_ID};
	}
    /// <summary>
    /// Maps the flat SHIP_ fields onto an S_UT_SHIP by dropping the prefix.
    /// </summary>
    public S_UT_SHIP GET_SHIP()
	{
		// Builds one record whose members are whole arrays, not one record per ship, so the column
		// layout of the reply is kept. Every array is shared by reference with this reply.
		// SHIP_REBUILD_LIMIT is the only member here that is a single int rather than an array.
		return new S_UT_SHIP(){UID = SHIP_UID, KIND_ID = SHIP_KIND_ID, NAME = SHIP_NAME, CONDITION = SHIP_CONDITION, CREW = SHIP_CREW, STATE = SHIP_STATE, PRESET_FLAG = SHIP_PRESET_FLAG, MAX__PARTS = SHIP_MAX__PARTS, PARTS1UID = SHIP_PARTS1UID, PARTS2UID = SHIP_PARTS2UID, PARTS3UID = SHIP_PARTS3UID, PARTS4UID = SHIP_PARTS4UID, PARTS5UID = SHIP_PARTS5UID, PARTS6UID = SHIP_PARTS6UID, PARTS7UID = SHIP_PARTS7UID, PARTS8UID = SHIP_PARTS8UID, SYMBOL_COL = SHIP_SYMBOL_COL, SAIL_COL = SHIP_SAIL_COL, BODY_COL = SHIP_BODY_COL, MAX_CARGO = SHIP_MAX_CARGO, MAX_DURABILITY = SHIP_MAX_DURABILITY, MAX_CREW = SHIP_MAX_CREW, MAX_CRUSERANGE = SHIP_MAX_CRUSERANGE, ATTACK = SHIP_ATTACK, DEFENSE = SHIP_DEFENSE, ATTR = SHIP_ATTR, CARGO = SHIP_CARGO, CRUSERANGE = SHIP_CRUSERANGE, WAVE_RESIST_VAL = SHIP_WAVE_RESIST_VAL, SKILL_ID1 = SHIP_SKILL_ID1, SKILL_ID2 = SHIP_SKILL_ID2, SKILL_ID3 = SHIP_SKILL_ID3, EMBLEM_UID = SHIP_EMBLEM_UID, ENHANCE_NUM = SHIP_ENHANCE_NUM, ENHANCE_DUR = SHIP_ENHANCE_DUR, ENHANCE_CRUISE = SHIP_ENHANCE_CRUISE, ENHANCE_CARGO = SHIP_ENHANCE_CARGO, ENHANCE_CREW = SHIP_ENHANCE_CREW, ENHANCE_ATTACK = SHIP_ENHANCE_ATTACK, ENHANCE_DEFENCE = SHIP_ENHANCE_DEFENCE, ENHANCE_DEF_SHORT = SHIP_ENHANCE_DEF_SHORT, ENHANCE_DEF_MIDDLE = SHIP_ENHANCE_DEF_MIDDLE, ENHANCE_DEF_LONG = SHIP_ENHANCE_DEF_LONG, REBUILD_LIMIT = SHIP_REBUILD_LIMIT};
	}
}
/// <summary>
/// Reply to a ship stock purchase, carrying the player's status. GET_PLAYER turns the flat fields
/// into a record.
/// </summary>
public class S_RECV_BUY_SHIP_STOCK_DATA : JSONPack
{
// [Server to Client] Response for "ShipStockBuyServer".
// player @ "S_UT_PLAYER[1]".
// "PLAYER" means you.
// "Name" means player's name.
// "Self_Introduction" means a self introduction wrote by Player.
// "Water_Now" P.
// "Water_Max" MAX P.
// "Food_Now" L
// "Food_Max" MAX L.
// "Silver" means G.
// "Mileage" Hired Mileage (total days of mileage).
// "Water_To_Recover" required time to recover 1P.
// "Lottery_Point" point stock of trade rot.
// "Card_Max_Num" maximum number of cards.
// "Card_Max" basic max number of cards when a player level is 1.
// "Level" player level.
// "Max_Level" max player level that the player reaches.
// "Exp" total Exp.
// "Exp_Add" added Exp by last battle.
// "Blue_Print" Num of blueprints that a player has.
// "Material_Ship" Num of materials for making ships.
// "Material_Ship_Max" Max of materials for making ships.
// "Material_Repair" Num of materials for repairing ships.
// "Dig_Point" Dig point (DPT).
// "Exec_Flag" The application has improved flag.
//             0:Not improved, 1:Improved.
// "Notice_Free_Lot" Flag: turntable is free or not.
//                   0:Not free, 1:Free.
// "Notice_Friend_Num" friend can send.
//                      0 to 999:friend number.
// "Notice_Present_Num" The number of presents that can be got.
//                    0 to 999:number.
// "Notice_Rental_Return" Flag: rental return flag.
//                        0:can't, 1:can.
// "Notice_Daily_Quest" Flag that daily mission is in progress.
//                      0:Outside of the period, 1:In the period.
// "Notice_Bundle_Reward_Num" Trade Quest: number of Bundle Reward that can be received.
// "Notice_Salvage_Shop_Reset" A flag of whether, if Salvage Shop is refreshed, new stocks exist.
//     0: No, 1: New stocks exist.
// "Fever_Ruin_ID" A fever ruin ID.
// "Fever_End_Date" A UNIX time that the fever ends.
// "TOTAL_LOGIN_DAY" Total Num of login date.
// "CARD_STOCK_MAX_NUM" Stock capacity of the card.
// "SHIP_STOCK_MAX_NUM" Stock capacity of the ship.
// "CARPENTER_POSITION" Position of a carpenter.
//                      100000001 : Carpenter in field
//                      10000*0SS : Ship stock space assignments
//                      0YYY0ZZZZ :
//                                - YY: Slot ship page number(1-100)
//                                - ZZZZ: Where ship belongs(0: ship stock, 1-500: fleets)
// "TUTORIAL_FLAG" Flag: Completed tutorial. 0: yet, 1: completed. 
// "SYSTEM_LEVEL_CAP" Current limit of player level.
// "LADDER_PVP_HINT" Hint notice for ranking match. 0: No, 1: Yes. 
// "VIP_LEVEL" VIP level. 
// "VIP_FREE_FLAG" VIP user: free creation of cards flag. 0: not free, 1: free.
// "FREE_VITAL_NUM" Num of free Vital. 
// "FREE_GACHA_NUM" Num of free gacha. 
// "FREE_DIG_NUM" Num of free dig cash. 
// "FREE_PVP_NUM" Num of free season ranking match. 
// "FIRST_CHARGE_FLAG" Flag that first time Bonus is given, 0:given or use-out, 1:given or before use.
// "BLUE_PRINT_UID" UID of BLUE_PRINT.
// "BLUE_PRINT_LOCKFLAG" LockFlag of BLUE_PRINT.
// "KEYMAP_COMMAND_STEP" Guide map tutorial working level.
// "BEGINNER_CHALLENGE_FLAG" Beginners race permission flag.
// "SHIP_PART_STOCK_MAX_NUM" Max number of ship parts.
// "BLUEPRINT_STOCK_MAX_NUM" Max number of blueprints.
// "JEWEL_FREE" Crystal value (an amount that you have).
// "JEWEL_PURCHASED" Purchased crystal value.
// "SHOW_DLG" A showable flag of the campaign period display dialog. 0 = not, 1 = Show. 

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
	public byte  PLAYER_LEVEL;
	public byte  PLAYER_MAX_LEVEL;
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
	public ushort PLAYER_CARPENTER_POSITION;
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
    /// The constructor takes no parameters, and every field starts at its default of 0 or null.
    /// </summary>
    public S_RECV_BUY_SHIP_STOCK_DATA()
    {
    }
    /// <summary>
    /// Maps the flat PLAYER_ fields onto an S_UT_PLAYER by dropping the prefix. This reply has no
    /// ASTRAL_PT field.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
	{
		// Builds a new player record on each call. Scalar fields are copied by value, but the
		// three blueprint arrays are handed over by reference, so the record and this reply share
		// them. An array that was never set stays null in the record too.
		return new S_UT_PLAYER(){NAME = PLAYER_NAME, SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION, WATER_NOW = PLAYER_WATER_NOW, WATER_MAX = PLAYER_WATER_MAX, FOOD_NOW = PLAYER_FOOD_NOW, FOOD_MAX = PLAYER_FOOD_MAX, SILVER = PLAYER_SILVER, MILEAGE = PLAYER_MILEAGE, WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER, LOTTERY_POINT = PLAYER_LOTTERY_POINT, CARD_MAX_NUM = PLAYER_CARD_MAX_NUM, CARD_MAX = PLAYER_CARD_MAX, LEVEL = PLAYER_LEVEL, MAX_LEVEL = PLAYER_MAX_LEVEL, EXP = PLAYER_EXP, EXP_ADD = PLAYER_EXP_ADD, BLUE_PRINT = PLAYER_BLUE_PRINT, MATERIAL_SHIP = PLAYER_MATERIAL_SHIP, MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX, MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR, DIG_POINT = PLAYER_DIG_POINT, EXEC_FLAG = PLAYER_EXEC_FLAG, NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT, NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM, NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM, NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN, NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST, NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM, NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET, FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID, FEVER_END_DATE = PLAYER_FEVER_END_DATE, TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY, CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM, SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM, CARPENTER_POSITION = PLAYER_CARPENTER_POSITION, TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG, SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP, LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT, VIP_LEVEL = PLAYER_VIP_LEVEL, VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG, FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM, FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM, FREE_DIG_NUM = PLAYER_FREE_DIG_NUM, FREE_PVP_NUM = PLAYER_FREE_PVP_NUM, FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG, BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID, BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG, KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP, BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG, SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM, BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM, JEWEL_FREE = PLAYER_JEWEL_FREE, JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED, SHOW_DLG = PLAYER_SHOW_DLG};
	}
}
/// <summary>
/// Reply to getting a dig subject ready, carrying the dig standard, the dig history and the items.
/// Each has its own GET_ method.
/// </summary>
public class S_RECV_EVENT_DIG_SUBJECT_READY_DATA : JSONPack
{
// [Server to Client] Response for "EventDigSubjectReadyServer".
// event_dig_std @ "S_UT_EVENT_DIG_STD[1]".
// event_dig_history @ "S_UT_EVENT_DIG_HISTORY[]".
// item @ "S_UT_ITEM[]".
// "Treasure_ID" treasure ID.
// "Treasure_Num" Quantity of treasure.
// "Reset_Jewel" Crystal quantity of a full reset required.
// "Treasure" latest treasure.
// "Report_Flag" Flag: report is already given or not. 0:not, 1:already.
// "Subject_UD_Flag" Detection flag whether update of Subject.
//                   0:No update, 1:There is an update.
// "Require_Vital" consumed Vit for digging.
// "Trap" Used for LotteryServer response.
// "Fav_Color_Index" Favicon color of the excavation and Index of style.
// "Date" date in unix time. Used in LotteryServer response.
// "Result" Used in LotteryServer response.
// "Item_ID" ID.
//           0- : Item type
//           The following contents added in each event.
//           - 2 : Apple
//           A P I digging ticket
//           - 3 : gold
//               A P I trade Rot ticket
//           - 4 : ruby
//               API ticker of leftover
// "Item_Num" Number.
	public int[] EVENT_DIG_STD_TREASURE_ID;
	/// <summary>
	/// TREASURE_NUM[i] is the count for TREASURE_ID[i], so both arrays must be the same length.
	/// </summary>
	public int[] EVENT_DIG_STD_TREASURE_NUM;
	public int EVENT_DIG_STD_RESET_JEWEL;
	public int[] EVENT_DIG_STD_TREASURE;
	public byte EVENT_DIG_STD_REPORT_FLAG;
	public byte EVENT_DIG_STD_SUBJECT_UD_FLAG;
	public int EVENT_DIG_STD_REQUIRE_VITAL;
	public int[] EVENT_DIG_STD_TRAP;
	public int[] EVENT_DIG_STD_FAV_COLOR_INDEX;
	/// <summary>
	/// Dates are strings, and the comment above says they are in unix time, so they must be parsed
	/// before they can be used as numbers.
	/// </summary>
	public string[] EVENT_DIG_HISTORY_DATE;
	public string[] EVENT_DIG_HISTORY_NAME;
	public int[] EVENT_DIG_HISTORY_RESULT;
	public int[] EVENT_DIG_HISTORY_TREASURE_ID;
	public int[] EVENT_DIG_HISTORY_TREASURE_NUM;
	/// <summary>
	/// Item IDs and counts are ushort, so each count is capped at 65535.
	/// </summary>
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;

    /// <summary>
    /// The constructor takes no parameters, and every field starts at its default of 0 or null.
    /// </summary>
    public S_RECV_EVENT_DIG_SUBJECT_READY_DATA()
    {
    }
    /// <summary>
    /// Maps the flat EVENT_DIG_STD_ fields onto an S_UT_EVENT_DIG_STD by dropping the prefix.
    /// </summary>
    public S_UT_EVENT_DIG_STD GET_EVENT_DIG_STD()
	{
		// Builds a new dig-standard record. RESET_JEWEL, REPORT_FLAG, SUBJECT_UD_FLAG and
		// REQUIRE_VITAL are copied as values, and the treasure, trap and color arrays are shared
		// by reference.
		return new S_UT_EVENT_DIG_STD(){TREASURE_ID = EVENT_DIG_STD_TREASURE_ID, TREASURE_NUM = EVENT_DIG_STD_TREASURE_NUM, RESET_JEWEL = EVENT_DIG_STD_RESET_JEWEL, TREASURE = EVENT_DIG_STD_TREASURE, REPORT_FLAG = EVENT_DIG_STD_REPORT_FLAG, SUBJECT_UD_FLAG = EVENT_DIG_STD_SUBJECT_UD_FLAG, REQUIRE_VITAL = EVENT_DIG_STD_REQUIRE_VITAL, TRAP = EVENT_DIG_STD_TRAP, FAV_COLOR_INDEX = EVENT_DIG_STD_FAV_COLOR_INDEX};
	}
    /// <summary>
    /// Maps the flat EVENT_DIG_HISTORY_ fields onto an S_UT_EVENT_DIG_HISTORY by dropping the
    /// prefix.
    /// </summary>
    public S_UT_EVENT_DIG_HISTORY GET_EVENT_DIG_HISTORY()
	{
		// Builds one history record made of five arrays that are shared by reference. Entries at
		// the same index in DATE, NAME, RESULT, TREASURE_ID and TREASURE_NUM are read together, so
		// all five arrays must stay the same length and order.
		return new S_UT_EVENT_DIG_HISTORY(){DATE = EVENT_DIG_HISTORY_DATE, NAME = EVENT_DIG_HISTORY_NAME, RESULT = EVENT_DIG_HISTORY_RESULT, TREASURE_ID = EVENT_DIG_HISTORY_TREASURE_ID, TREASURE_NUM = EVENT_DIG_HISTORY_TREASURE_NUM};
	}
    /// <summary>
    /// Maps ITEM_ID and ITEM_NUM onto an S_UT_ITEM.
    /// </summary>
    public S_UT_ITEM GET_ITEM()
	{
		// Builds one item record with ID and NUM shared by reference. ITEM_ID and ITEM_NUM are
		// matched by position, so ITEM_NUM[i] is the count for ITEM_ID[i].
		return new S_UT_ITEM(){ID = ITEM_ID, NUM = ITEM_NUM};
	}
}

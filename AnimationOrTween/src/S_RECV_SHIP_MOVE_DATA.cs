using System;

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

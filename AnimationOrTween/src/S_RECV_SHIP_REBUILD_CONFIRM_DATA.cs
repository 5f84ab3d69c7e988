/*
 * Holds per-ship SHIP_ arrays and the single SHIP_REBUILD_LIMIT as public fields, and GET_SHIP
 * hands them all over in one new S_UT_SHIP. The fields and the getter are the same as the ship
 * half of S_RECV_RESET_ENHANCE_SHIP_DATA, so a new S_UT_SHIP member that has to be filled needs an
 * assignment in both getters.
 */
using UnityEngine;

public class S_RECV_SHIP_REBUILD_CONFIRM_DATA : JSONPack
{
	/// <summary>
	/// Each SHIP_ field except SHIP_REBUILD_LIMIT is its own array, and nothing here keeps their
	/// lengths equal.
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
	/// A scalar that is copied to REBUILD_LIMIT next to the arrays.
	/// </summary>
	public int SHIP_REBUILD_LIMIT;
	/// <summary>
	/// Sets no field itself, so a field never assigned stays null or zero and GET_SHIP passes that
	/// value on.
	/// </summary>
	public S_RECV_SHIP_REBUILD_CONFIRM_DATA()
	{

	}
	/// <summary>
	/// Each assignment drops the SHIP_ prefix and passes the value as held. Null arrays stay null
	/// in the result, and an array of 5 entries still has 5 entries there.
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
		// The double underscore in MAX__PARTS must match on both sides for the assignment to
		// compile.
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
		data.REBUILD_LIMIT = SHIP_REBUILD_LIMIT;
		return data;
	}

}

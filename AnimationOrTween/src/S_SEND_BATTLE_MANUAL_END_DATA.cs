/*
 * Reports a finished battle as flat fields. Scalars hold the result, fame, silver and judge
 * counts. Arrays hold per-ship, per-enemy, lost-goods and skill data. No field ties the array
 * lengths together, so any pairing by index is left to the code that fills it.
 */
using UnityEngine;

public class S_SEND_BATTLE_MANUAL_END_DATA:JSONPack
{
	public int BATTLE_TYPE;
	public int LOG_INDEX;
	public byte BATTLE_RESULT_RESULT;
	/// <summary>
	/// Fame is a ushort and tops out at 65535, while silver is an int and can also hold negative
	/// values.
	/// </summary>
	public ushort BATTLE_RESULT_FAME;
	public int BATTLE_RESULT_SILVER;
	public ushort BATTLE_RESULT_MATERIAL;
	public byte BATTLE_RESULT_FOOD;
	public ushort BATTLE_RESULT_NP;
	public ushort[] BATTLE_RESULT_PARTS;
	public int BATTLE_RESULT_TARGET_ID;
	public ulong[] BATTLE_RESULT_SHIP_UID;
	public byte[] BATTLE_RESULT_SHIP_CONDITION;
	public byte[] BATTLE_RESULT_BODY_REPAIR;
	public ushort[] BATTLE_RESULT_CREW_REPAIR;
	public ushort[] BATTLE_RESULT_CREW_NUM;
	public byte BATTLE_RESULT_ENEMY_DEAD;
	public byte[] BATTLE_RESULT_ENEMY_CONDITION;
	public ushort[] BATTLE_RESULT_ENEMY_CREW;
	/// <summary>
	/// The lost part is a single id with one ship UID, whereas lost trade goods are arrays.
	/// </summary>
	public int BATTLE_RESULT_LOST_PART_ID;
	public ulong BATTLE_RESULT_LOST_PART_SHIP_UID;
	public ushort[] BATTLE_RESULT_LOST_TRADEGOODS_ID;
	public byte[] BATTLE_RESULT_LOST_TRADEGOODS_NUM;
	public byte[] BATTLE_RESULT_DEFEAT_FLAG;
	public ulong[] BATTLE_RESULT_SKILL_OFFICER_UID;
	public ushort[] BATTLE_RESULT_SKILL_ID;
	public byte BATTLE_RESULT_JUDGE_WIN;
	public byte BATTLE_RESULT_JUDGE_DRAW;
	public byte BATTLE_RESULT_JUDGE_LOSE;
	public byte BATTLE_RESULT_SKILL_COUNT;
	public byte BATTLE_RESULT_USE_POINT;
	public int[] BATTLE_RESULT_COLLECTION_ID;
	public ulong[] SKILL_USE_OFFICER;
	public byte GUILD_BONUS;
	public byte RUNAWAY;
	public byte PVP_FLAG;
}

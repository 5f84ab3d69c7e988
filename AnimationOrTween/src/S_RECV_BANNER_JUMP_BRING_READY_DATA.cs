/*
 * Holds values as public fields and turns the CARD_ arrays into one new S_UT_CARD through
 * GET_CARD. SILVER, CP_RATIO and the SKILL_CARD_ arrays are never handed on, so callers read them
 * from this object.
 */
using UnityEngine;

public class S_RECV_BANNER_JUMP_BRING_READY_DATA : JSONPack
{
	public int SILVER;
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
	public byte CP_RATIO;
	public int[] SKILL_CARD_ID;
	public ushort[] SKILL_CARD_NUM;
	/// <summary>
	/// Sets no field itself, so any field not assigned later stays null (arrays) or zero (numbers).
	/// </summary>
	public S_RECV_BANNER_JUMP_BRING_READY_DATA()
	{

	}
	/// <summary>
	/// Each CARD_ field goes to the S_UT_CARD member of the same name without the prefix, with no
	/// length or null check, so a null CARD_LV reaches data.LV as null.
	/// </summary>
	public S_UT_CARD GET_CARD()
	{
		S_UT_CARD data = new S_UT_CARD();
		data.UID = CARD_UID;
		data.ID = CARD_ID;
		data.LV = CARD_LV;
		data.BREAK_COUNT = CARD_BREAK_COUNT;
		data.DEEDS = CARD_DEEDS;
		data.EXP = CARD_EXP;
		data.SKILL = CARD_SKILL;
		data.SKILL_LV = CARD_SKILL_LV;
		data.FLAG = CARD_FLAG;
		data.BONUS = CARD_BONUS;
		data.BRING_COST = CARD_BRING_COST;
		data.AWAKE_COST = CARD_AWAKE_COST;
		data.FIRE_NP = CARD_FIRE_NP;
		data.LOCK_FLAG = CARD_LOCK_FLAG;
		data.SKILL_POINT = CARD_SKILL_POINT;
		data.PRESET_FLAG = CARD_PRESET_FLAG;
		data.TMSTAMP = CARD_TMSTAMP;
		return data;
	}

}

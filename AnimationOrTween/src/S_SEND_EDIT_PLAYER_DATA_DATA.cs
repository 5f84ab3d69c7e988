using UnityEngine;

/// <summary>
/// Carries one value per editable player stat or resource, a free-form EDIT_COMMAND string, and two
/// arrays for ranking and danger. The widths differ: water is a ushort, food and morale are bytes,
/// and gold and silver are ints.
/// </summary>
public class S_SEND_EDIT_PLAYER_DATA_DATA:JSONPack
{
	public ushort EDIT_WATER;
	public byte EDIT_FOOD;
	public int EDIT_GOLD;
	public int EDIT_SILVER;
	public int EDIT_LOTTERY_POINT;
	public byte EDIT_PLAYER_LV;
	public int EDIT_FAME;
	public int EDIT_FAME_ADD;
	public int EDIT_DIG_POINT;
	public int EDIT_POINT_ID;
	public int EDIT_MATERIAL_SHIP;
	public byte	EDIT_MORAL;
	public ushort	EDIT_BLUEPRINT_ID   ;
	public byte	EDIT_SEAMAP_ID;
	public byte	EDIT_SEAMAP_IDENTIFY;
	public ulong	EDIT_SHIP_PARTS_ID;
	public ushort EDIT_ITEM_ID;
	public int EDIT_ITEM_NUM;
	public string EDIT_COMMAND;
	public byte	EDIT_LOGIN_INIT;
	public int[]	EDIT_RANKING;
	public ushort[]	EDIT_DANGER ;
}

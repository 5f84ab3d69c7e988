/// <summary>
/// A JSONPack payload of BATTLE_INFO ints, NODE_NUM with the NODE_ arrays, ITEM_EQUIP and
/// ANTIMACRO_PARAM.
/// </summary>
public class S_SEND_DEPT_EXEC_BATTLE_DATA : JSONPack
{
	public int[] BATTLE_INFO;
	public ushort NODE_NUM;
	public ushort[] NODE_SEAMAP_ID;
	public ushort[] NODE_X;
	public ushort[] NODE_Y;
	public ushort[] ITEM_EQUIP;
	public int ANTIMACRO_PARAM;
}

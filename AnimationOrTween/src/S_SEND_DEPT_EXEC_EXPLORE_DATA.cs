/// <summary>
/// A JSONPack payload of a NODE_NUM value beside the NODE_ seamap and coordinate arrays, plus
/// ITEM_EQUIP.
/// </summary>
public class S_SEND_DEPT_EXEC_EXPLORE_DATA : JSONPack
{
	public ushort NODE_NUM;
	public ushort[] NODE_SEAMAP_ID;
	public ushort[] NODE_X;
	public ushort[] NODE_Y;
	public ushort[] ITEM_EQUIP;
}

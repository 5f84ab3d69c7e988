/// <summary>
/// A JSONPack payload of a PORT_ID plus NODE_NUM, the NODE_ arrays and ITEM_EQUIP.
/// </summary>
public class S_SEND_DEPT_EXEC_PORT_DATA : JSONPack
{
	public ushort PORT_ID;
	public ushort NODE_NUM;
	public ushort[] NODE_SEAMAP_ID;
	public ushort[] NODE_X;
	public ushort[] NODE_Y;
	public ushort[] ITEM_EQUIP;
}

/// <summary>
/// Has the same layout as the port payload, field for field, starting with PORT_ID.
/// </summary>
public class S_SEND_DEPT_EXEC_PORT_TUTORIAL_DATA : JSONPack
{
	public ushort PORT_ID;
	public ushort NODE_NUM;
	public ushort[] NODE_SEAMAP_ID;
	public ushort[] NODE_X;
	public ushort[] NODE_Y;
	public ushort[] ITEM_EQUIP;
}

/*
 * Holds an int BATTLE_INFO array, a NODE_NUM count, ushort arrays of node map ids and coordinates,
 * and an ITEM_EQUIP array.
 */
using UnityEngine;

public class S_SEND_DEPT_EXEC_EVENT_DATA:JSONPack
{
	public int[] BATTLE_INFO;
	public ushort NODE_NUM;
	public ushort[] NODE_SEAMAP_ID;
	public ushort[] NODE_X;
	public ushort[] NODE_Y;
	public ushort[] ITEM_EQUIP;
}

/*
 * Holds only scalar public fields and has no getter, so callers read values such as SHIP_UID_OLD
 * and SHIP_UID_NEW directly from the object.
 */
using UnityEngine;

public class S_RECV_SHIP_REBUILD_DATA : JSONPack
{
	public int SHIP_UID_OLD;
	public int SHIP_UID_NEW;
	public ushort ATTACK;
	public byte DEFENSE;
	public ushort MAX_CARGO;
	public ushort MAX_CREW;
	public ushort MAX_CRUSERANGE;
	public ushort MAX_DURABILITY;
	public byte MAX_PARTS;
	public ushort JEWEL_FREE;
	public ushort JEWEL_PURCHASED;
	public S_RECV_SHIP_REBUILD_DATA()
	{

	}

}

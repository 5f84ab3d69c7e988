/*
 * Holds a ruin ID and two byte flag arrays; no methods.
 */
using UnityEngine;

public class S_RECV_EVENT_CATE_DIG_LEVEL_SELECT_DATA : JSONPack
{
	public int RUIN_ID;
	public byte[] OPEN_FLAG;
	public byte[] NEW_FLAG;
}

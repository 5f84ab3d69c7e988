/*
 * Carries a single ushort POINT_ID, which is zero until the caller sets it.
 */
using UnityEngine;

public class S_SEND_INVESTIGATE_EXEC_DATA:JSONPack
{
	public ushort POINT_ID;
}

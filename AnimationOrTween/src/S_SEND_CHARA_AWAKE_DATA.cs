/*
 * Names two ulong ids, a TARGET and a MATERIAL, in one request.
 */
using UnityEngine;

public class S_SEND_CHARA_AWAKE_DATA:JSONPack
{
	public ulong TARGET;
	public ulong MATERIAL;
}

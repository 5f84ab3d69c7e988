/*
 * Carries a byte COMMAND, a ulong BBSID and a TEXT string.
 */
using UnityEngine;


//SEND : ギルドBBS操作

public class S_SEND_GUILD_BBS_ACTION_DATA:JSONPack
{
	public byte COMMAND;
	public ulong BBSID;
	public string TEXT;
}

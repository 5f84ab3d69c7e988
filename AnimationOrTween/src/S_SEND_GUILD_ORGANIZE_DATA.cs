/*
 * Carries a byte COMMAND together with an int PARAM and a STR string.
 */
using UnityEngine;


//SEND : ギルド組織変更

public class S_SEND_GUILD_ORGANIZE_DATA:JSONPack
{
	public byte COMMAND;
	public int PARAM;
	public string STR;
}

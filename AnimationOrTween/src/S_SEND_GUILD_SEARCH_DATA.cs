/*
 * Carries byte LEVEL and POLICY values together with a NAME string.
 */
using UnityEngine;


//SEND : ギルド検索

public class S_SEND_GUILD_SEARCH_DATA:JSONPack
{
	public byte LEVEL;
	public byte POLICY;
	public string NAME;
}

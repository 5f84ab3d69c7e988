/*
 * Carries one int GUILD_ID, which is zero until the caller assigns it.
 */
using UnityEngine;

//SEND : ギルド⇒ランキング要求
public class S_SEND_GUILD_GET_RANKING_DATA:JSONPack
{
	public int GUILD_ID;
}

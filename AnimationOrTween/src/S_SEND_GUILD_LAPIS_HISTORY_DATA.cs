/*
 * Carries a single byte COMMAND, with its values limited to 0–255.
 */
using UnityEngine;


//SEND : ギルド寄贈履歴

public class S_SEND_GUILD_LAPIS_HISTORY_DATA:JSONPack
{
	public byte COMMAND;
}

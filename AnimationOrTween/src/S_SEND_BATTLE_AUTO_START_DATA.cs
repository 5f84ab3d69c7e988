/*
 * Request payload with two int fields, a byte array CHOICE and three single byte values.
 */
using UnityEngine;

public class S_SEND_BATTLE_AUTO_START_DATA:JSONPack
{
	public int BATTLE_TYPE;
	public int LOG_INDEX;

	public byte[] CHOICE;
	public byte DRIVE_POINT;
	public byte USE_ITEM;
	public byte GUILD_BONUS;
}

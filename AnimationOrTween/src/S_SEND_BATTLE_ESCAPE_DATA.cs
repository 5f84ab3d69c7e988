/*
 * Carries an int LOG_INDEX and a byte array CHOICE, which starts as null.
 */
using UnityEngine;

public class S_SEND_BATTLE_ESCAPE_DATA:JSONPack
{
	public int LOG_INDEX;

	public byte[] CHOICE;
}

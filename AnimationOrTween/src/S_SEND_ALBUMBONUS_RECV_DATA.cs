/*
 * Request payload with an int BONUS_ID and a byte BONUS_KIND limited to 0–255.
 */
using UnityEngine;

public class S_SEND_ALBUMBONUS_RECV_DATA:JSONPack
{
	public int 	BONUS_ID;
	public byte 	BONUS_KIND;
}

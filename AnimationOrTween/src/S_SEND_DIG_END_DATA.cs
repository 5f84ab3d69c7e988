/*
 * Carries an int array DIG_ID and a byte DIG_COUNT capped at 255.
 */
using UnityEngine;

public class S_SEND_DIG_END_DATA:JSONPack
{
	public int[] DIG_ID;
	public byte DIG_COUNT;
}

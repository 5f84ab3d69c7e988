/*
 * Carries one byte CHARGE_TYPE, ranging from 0 to 255 and defaulting to zero.
 */
using UnityEngine;

public class S_SEND_CHARGE_DATA:JSONPack
{
	public byte CHARGE_TYPE;
}

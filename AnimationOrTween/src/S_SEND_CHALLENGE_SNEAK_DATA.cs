/*
 * Carries a single byte SNEAK_KIND, so its values range from 0 to 255.
 */
using UnityEngine;

public class S_SEND_CHALLENGE_SNEAK_DATA:JSONPack
{
	public byte	SNEAK_KIND;
}

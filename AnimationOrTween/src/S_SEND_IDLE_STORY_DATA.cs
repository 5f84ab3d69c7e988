/*
 * Declares the same single ushort ID field as S_SEND_IDLE_PRESENT_DATA.
 */
using UnityEngine;

public class S_SEND_IDLE_STORY_DATA:JSONPack
{
	public ushort ID;
}

/*
 * Declares the same RUIN_ID and LV fields as S_SEND_DIG_START_DATA.
 */
using UnityEngine;

public class S_SEND_DIG_START_TUTORIAL_DATA:JSONPack
{
	public int RUIN_ID;
	public byte LV;
}

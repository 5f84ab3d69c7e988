/*
 * Declares the same two byte arrays as S_SEND_CHANGE_CHART_UPDATE_DATA.
 */
using UnityEngine;

public class S_SEND_CHANGE_CHART_UPDATE_TUTORIAL_DATA:JSONPack
{
	public byte[] AREA;
	public byte[] IDENTIFY;
}

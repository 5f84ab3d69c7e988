/*
 * Carries two byte arrays, AREA and IDENTIFY, both null until assigned.
 */
using UnityEngine;

public class S_SEND_CHANGE_CHART_UPDATE_DATA:JSONPack
{
	public byte[] AREA;
	public byte[] IDENTIFY;
}

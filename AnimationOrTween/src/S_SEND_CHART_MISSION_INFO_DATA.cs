/*
 * Request payload with a single int CHART_ID, which is zero until assigned.
 */
using UnityEngine;

public class S_SEND_CHART_MISSION_INFO_DATA:JSONPack
{
	public int 	CHART_ID;
}

/*
 * Request payload holding one int QUEST_ID, which is zero until assigned.
 */
using UnityEngine;

public class S_SEND_ACCEPT_DAILY_QUEST_DATA:JSONPack
{
	public int 	QUEST_ID;
}

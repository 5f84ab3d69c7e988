using UnityEngine;

/// <summary>
/// Carries a single int QUEST_ID, the same shape as S_SEND_ACCEPT_DAILY_QUEST_DATA.
/// </summary>
public class S_SEND_FASHION_INTERVENTION_DATA:JSONPack
{
	public int QUEST_ID;
}

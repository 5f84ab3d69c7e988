using UnityEngine;

/// <summary>
/// Carries a single byte RANKING_KIND, which is zero until set.
/// </summary>
public class S_SEND_PROFILE_RANKING_REWARD_DATA:JSONPack
{
	public byte	RANKING_KIND;
}

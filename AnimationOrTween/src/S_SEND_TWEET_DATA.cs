using UnityEngine;

/// <summary>
/// Carries two strings, MSG and NAME, both null until assigned.
/// </summary>
public class S_SEND_TWEET_DATA:JSONPack
{
	public string MSG;
	public string NAME;
}

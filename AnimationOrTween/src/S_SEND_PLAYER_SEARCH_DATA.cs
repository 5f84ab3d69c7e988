using UnityEngine;

/// <summary>
/// Carries a single NAME string, the same shape as S_SEND_NGWORD_CHECK_DATA.
/// </summary>
public class S_SEND_PLAYER_SEARCH_DATA:JSONPack
{
	public string NAME;
}

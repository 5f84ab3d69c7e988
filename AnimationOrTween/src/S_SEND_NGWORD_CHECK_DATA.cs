using UnityEngine;

/// <summary>
/// Carries a single NAME string, which is null until the caller assigns it.
/// </summary>
public class S_SEND_NGWORD_CHECK_DATA:JSONPack
{
	public string NAME;
}

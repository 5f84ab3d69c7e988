using UnityEngine;

/// <summary>
/// Carries a ulong SELECT_ID array, so one request can name several entries.
/// </summary>
public class S_SEND_PRESENT_RECEIVE_DATA:JSONPack
{
	public ulong[] SELECT_ID;
}

using UnityEngine;

/// <summary>
/// Carries a single TRANSACTION_ID string, which is null until the caller sets it.
/// </summary>
public class S_SEND_START_TRANSACTIOON_DATA:JSONPack
{
	public string TRANSACTION_ID;
}

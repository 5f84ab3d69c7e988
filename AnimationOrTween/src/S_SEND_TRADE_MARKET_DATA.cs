using UnityEngine;

/// <summary>
/// Carries a single int PORT_ID, which is zero until the caller assigns it.
/// </summary>
public class S_SEND_TRADE_MARKET_DATA:JSONPack
{
	public int PORT_ID;
}

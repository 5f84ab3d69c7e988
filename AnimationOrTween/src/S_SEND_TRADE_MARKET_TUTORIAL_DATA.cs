using UnityEngine;

/// <summary>
/// Declares the same single int PORT_ID field as S_SEND_TRADE_MARKET_DATA.
/// </summary>
public class S_SEND_TRADE_MARKET_TUTORIAL_DATA:JSONPack
{
	public int PORT_ID;
}

using UnityEngine;

/// <summary>
/// Holds byte BUY_INDEX and BUY_NUM arrays and a ushort SELL_ID array.
/// </summary>
public class S_SEND_TRADE_PROCESS_DATA:JSONPack
{
	public byte[] BUY_INDEX;
	public byte[] BUY_NUM;
	public ushort[] SELL_ID;
}

using UnityEngine;

/// <summary>
/// Declares the same three arrays as S_SEND_TRADE_PROCESS_DATA and its buy tutorial counterpart.
/// </summary>
public class S_SEND_TRADE_PROCESS_TUTORIAL_SELL_DATA:JSONPack
{
	public byte[] BUY_INDEX;
	public byte[] BUY_NUM;
	public ushort[] SELL_ID;
}

/// <summary>
/// Holds the ITEM_ and MARKET_ arrays of a JSONPack payload. GET_ITEM and GET_MARKET each wrap one
/// group in a new S_UT_ object and pass the arrays on as they stand.
/// </summary>
public class S_RECV_EVENT_CATE_TRADE_RECOVER_DATA : JSONPack
{
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;
	public ushort[] MARKET_ID;
	public ushort[] MARKET_NUM;
	public int[] MARKET_BUY;
	
	public S_UT_ITEM GET_ITEM()
	{
		return new S_UT_ITEM
		{
			ID = ITEM_ID,
			NUM = ITEM_NUM
		};
	}
	public S_UT_MARKET GET_MARKET()
	{
		return new S_UT_MARKET
		{
			ID = MARKET_ID,
			NUM = MARKET_NUM,
			BUY = MARKET_BUY
		};
	}
}

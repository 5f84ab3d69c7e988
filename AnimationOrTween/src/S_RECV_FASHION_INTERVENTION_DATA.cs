/// <summary>
/// Holds one payload that combines fashion, sync-water, market, trade and quest data with a success
/// byte and a silver amount. Each GET_ method builds a new grouped object from one set of prefixed
/// fields, so a caller can take only the part it needs. The getters read only these fields and
/// change nothing, so they can be called in any order and as often as needed.
/// </summary>
public class S_RECV_FASHION_INTERVENTION_DATA : JSONPack
{
	public byte SUCCESS;
	public ushort[] FASHION_FASHION_GOODS;
	public ushort[] FASHION_FASHION_CITY;
	public string[] FASHION_FASHION_END_DATE;
	public ushort[] FASHION_DISREPUTE_GOODS;
	public ushort[] FASHION_DISREPUTE_CITY;
	public string[] FASHION_DISREPUTE_END_DATE;
	public int SILVER;
	public ushort SYNC_WATER_NOW;
	public ushort SYNC_WATER_MAX;
	public int SYNC_WATER_TO_RECOVER;
	public ushort[] MARKET_ID;
	public ushort[] MARKET_NUM;
	public int[] MARKET_BUY;
	public ushort[] TRADE_ID;
	public ushort[] TRADE_NUM;
	public int[] TRADE_SELL;
	public int[] TRADE_PURCHASE;
	public ushort[] TRADE_MAX_CAPACITY;
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;

	/// <summary>
	/// Fields named FASHION_FASHION_ map to the FASHION_ names, and fields named FASHION_DISREPUTE_
	/// map to the DISREPUTE_ names.
	/// </summary>
	public S_UT_FASHION GET_FASHION()
	{
		return new S_UT_FASHION
		{
			FASHION_GOODS = FASHION_FASHION_GOODS, 
			FASHION_CITY = FASHION_FASHION_CITY, 
			FASHION_END_DATE = FASHION_FASHION_END_DATE, 
			DISREPUTE_GOODS = FASHION_DISREPUTE_GOODS, 
			DISREPUTE_CITY = FASHION_DISREPUTE_CITY, 
			DISREPUTE_END_DATE = FASHION_DISREPUTE_END_DATE
		};
	}

	/// <summary>
	/// The three values are numeric, so the result keeps the values these fields hold when the
	/// method is called.
	/// </summary>
	public S_UT_SYNC_WATER GET_SYNC_WATER()
	{
		return new S_UT_SYNC_WATER
		{
			NOW = SYNC_WATER_NOW, 
			MAX = SYNC_WATER_MAX, 
			TO_RECOVER = SYNC_WATER_TO_RECOVER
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

	public S_UT_TRADE GET_TRADE()
	{
		return new S_UT_TRADE
		{
			ID = TRADE_ID, 
			NUM = TRADE_NUM, 
			SELL = TRADE_SELL, 
			PURCHASE = TRADE_PURCHASE, 
			MAX_CAPACITY = TRADE_MAX_CAPACITY
		};
	}

	public S_UT_QUEST GET_QUEST()
	{
		return new S_UT_QUEST
		{
			ID = QUEST_ID, 
			PROC = QUEST_PROC, 
			RESULT = QUEST_RESULT, 
			PARAM = QUEST_PARAM, 
			CLEAR_ID = QUEST_CLEAR_ID, 
			ACCEPT_DATE = QUEST_ACCEPT_DATE
		};
	}
}

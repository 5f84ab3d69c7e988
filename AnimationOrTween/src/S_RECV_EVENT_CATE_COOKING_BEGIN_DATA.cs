/// <summary>
/// Holds a JSONPack payload as flat public fields grouped by the prefixes ITEM_, CATE_INFO_,
/// CATE_STORAGE_ and SYSTEM_. Each GET_ method builds a new S_UT_ object from one prefix group and
/// assigns the fields under their names without the prefix, so callers can read grouped values
/// instead of the flat layout. The getters keep no state, so they can be called in any order and
/// more than once. Array and string fields that were never set stay null and reach the result as
/// null, and the parallel arrays are passed on as they stand, with no check that their lengths
/// match.
/// </summary>
public class S_RECV_EVENT_CATE_COOKING_BEGIN_DATA : JSONPack
{
	public ushort[] ITEM_ID;
	public ushort[] ITEM_NUM;
	public int CATE_INFO_RECIPE_ID;
	public string CATE_INFO_COOKING_BEGIN_TIME;
	public int CATE_INFO_EVO_PROCESS;
	public int CATE_INFO_COOKING_RECIPE_ID;
	public int[] CATE_INFO_SAUCE_COUNT;
	public int CATE_INFO_SPEED_UP_CNT;
	public int CATE_INFO_SPEED_UP_ITEM_USED;
	public byte CATE_INFO_FINISH_FLAG;
	public byte CATE_INFO_COMPLETE_FLAG;
	public ushort[] CATE_STORAGE_ID;
	public ushort[] CATE_STORAGE_NUM;
	public int[] CATE_STORAGE_SELL;
	public int[] CATE_STORAGE_PURCHASE;
	public string SYSTEM_SERVER_TIME;
	public byte SYSTEM_SERIAL_ENABLE;
	public byte SYSTEM_CPU_32BIT_LIMIT;
	
	public S_UT_ITEM GET_ITEM()
	{
		return new S_UT_ITEM
		{
			ID = ITEM_ID,
			NUM = ITEM_NUM
		};
	}
	public S_UT_CATE_INFO GET_CATE_INFO()
	{
		return new S_UT_CATE_INFO
		{
			RECIPE_ID = CATE_INFO_RECIPE_ID,
			COOKING_BEGIN_TIME = CATE_INFO_COOKING_BEGIN_TIME,
			EVO_PROCESS = CATE_INFO_EVO_PROCESS,
			COOKING_RECIPE_ID = CATE_INFO_COOKING_RECIPE_ID,
			SAUCE_COUNT = CATE_INFO_SAUCE_COUNT,
			SPEED_UP_CNT = CATE_INFO_SPEED_UP_CNT,
			SPEED_UP_ITEM_USED = CATE_INFO_SPEED_UP_ITEM_USED,
			FINISH_FLAG = CATE_INFO_FINISH_FLAG,
			COMPLETE_FLAG = CATE_INFO_COMPLETE_FLAG
		};
	}
	public S_UT_CATE_STORAGE GET_CATE_STORAGE()
	{
		return new S_UT_CATE_STORAGE
		{
			ID = CATE_STORAGE_ID,
			NUM = CATE_STORAGE_NUM,
			SELL = CATE_STORAGE_SELL,
			PURCHASE = CATE_STORAGE_PURCHASE
		};
	}
	public S_UT_SYSTEM GET_SYSTEM()
	{
		return new S_UT_SYSTEM
		{
			SERVER_TIME = SYSTEM_SERVER_TIME,
			SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE,
			CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT
		};
	}
}

/// <summary>
/// Holds only the nine CATE_INFO_ fields of a JSONPack payload. GET_CATE_INFO turns them into a new
/// S_UT_CATE_INFO with the prefix dropped, using the same mapping as the cooking begin and confirm
/// payloads. An unset SAUCE_COUNT or begin time reaches the result as null.
/// </summary>
public class S_RECV_EVENT_CATE_COOKING_SPEED_UP_DATA : JSONPack
{
	public int CATE_INFO_RECIPE_ID;
	public string CATE_INFO_COOKING_BEGIN_TIME;
	public int CATE_INFO_EVO_PROCESS;
	public int CATE_INFO_COOKING_RECIPE_ID;
	public int[] CATE_INFO_SAUCE_COUNT;
	public int CATE_INFO_SPEED_UP_CNT;
	public int CATE_INFO_SPEED_UP_ITEM_USED;
	public byte CATE_INFO_FINISH_FLAG;
	public byte CATE_INFO_COMPLETE_FLAG;
	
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
}

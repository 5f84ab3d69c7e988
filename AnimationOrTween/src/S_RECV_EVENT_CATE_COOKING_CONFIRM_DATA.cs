/// <summary>
/// Carries a JSONPack payload made of event totals and rewards, one set of CATE_INFO_ values and a
/// block of CATE_HISTORY_ columns, all as flat public fields. GET_EVENT_REWARD, GET_CATE_INFO and
/// GET_CATE_HISTORY each build a new S_UT_ object from the fields that share their prefix, dropping
/// the prefix from each name. EVENT_TOTAL_POINT and NOTICE_BUNDLE_REWARD_NUM belong to no getter,
/// so callers read them directly. The eleven CATE_HISTORY_ arrays are passed over as they stand,
/// and nothing here checks that their lengths match. GET_CATE_INFO uses the same nine-field mapping
/// as the cooking begin and speed-up payloads.
/// </summary>
public class S_RECV_EVENT_CATE_COOKING_CONFIRM_DATA : JSONPack
{
	public int EVENT_TOTAL_POINT;
	public ushort[] EVENT_REWARD_DEFEAT;
	public ushort[] EVENT_REWARD_RANKING;
	public ushort EVENT_REWARD_LIMITED_ITEM;
	public int NOTICE_BUNDLE_REWARD_NUM;
	public int CATE_INFO_RECIPE_ID;
	public string CATE_INFO_COOKING_BEGIN_TIME;
	public int CATE_INFO_EVO_PROCESS;
	public int CATE_INFO_COOKING_RECIPE_ID;
	public int[] CATE_INFO_SAUCE_COUNT;
	public int CATE_INFO_SPEED_UP_CNT;
	public int CATE_INFO_SPEED_UP_ITEM_USED;
	public byte CATE_INFO_FINISH_FLAG;
	public byte CATE_INFO_COMPLETE_FLAG;
	public int[] CATE_HISTORY_HISTORY_ID;
	public int[] CATE_HISTORY_RECIPE_ID;
	public int[] CATE_HISTORY_CATE_POINT;
	public int[] CATE_HISTORY_TIME_COST;
	public string[] CATE_HISTORY_FINISH_TIME;
	public int[] CATE_HISTORY_SAUCE_1_CNT;
	public int[] CATE_HISTORY_SAUCE_2_CNT;
	public int[] CATE_HISTORY_SAUCE_3_CNT;
	public int[] CATE_HISTORY_SAUCE_4_CNT;
	public int[] CATE_HISTORY_SPEEDUP_CNT;
	public byte[] CATE_HISTORY_COMPLETE_FLAG;
	
	public S_UT_EVENT_REWARD GET_EVENT_REWARD()
	{
		return new S_UT_EVENT_REWARD
		{
			DEFEAT = EVENT_REWARD_DEFEAT,
			RANKING = EVENT_REWARD_RANKING,
			LIMITED_ITEM = EVENT_REWARD_LIMITED_ITEM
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
	public S_UT_CATE_HISTORY GET_CATE_HISTORY()
	{
		return new S_UT_CATE_HISTORY
		{
			HISTORY_ID = CATE_HISTORY_HISTORY_ID,
			RECIPE_ID = CATE_HISTORY_RECIPE_ID,
			CATE_POINT = CATE_HISTORY_CATE_POINT,
			TIME_COST = CATE_HISTORY_TIME_COST,
			FINISH_TIME = CATE_HISTORY_FINISH_TIME,
			SAUCE_1_CNT = CATE_HISTORY_SAUCE_1_CNT,
			SAUCE_2_CNT = CATE_HISTORY_SAUCE_2_CNT,
			SAUCE_3_CNT = CATE_HISTORY_SAUCE_3_CNT,
			SAUCE_4_CNT = CATE_HISTORY_SAUCE_4_CNT,
			SPEEDUP_CNT = CATE_HISTORY_SPEEDUP_CNT,
			COMPLETE_FLAG = CATE_HISTORY_COMPLETE_FLAG
		};
	}
}

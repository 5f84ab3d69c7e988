/// <summary>
/// Describes one point-mall entry: its fixed and campaign IDs, index, mall type and point type. Its
/// reward starts zeroed and is filled afterward through REWARD.SetParam, as S_INFO_PAYMENT's
/// InitPointMall does.
/// </summary>
public class S_INFO_POINT_MALL 
{
	public enum E_POINT_TYPE
	{
		MILE_POINT = 0,
		GUILD_BOSS,
	}

	public int FIX_ID;
	public int CAMPAIGN_ID;
	public int INDEX;
	public E_POINT_TYPE POINT_TYPE;
	public S_INFO_REWARD REWARD;
	public E_EVENT_POINT_MALL_TYPE MALL_TYPE;

	public S_INFO_POINT_MALL(int nFixID, int nCampaignID, int nIndex, E_EVENT_POINT_MALL_TYPE eType = E_EVENT_POINT_MALL_TYPE.INVALID, E_POINT_TYPE ePointType = default(E_POINT_TYPE))
	{
	    FIX_ID = nFixID;
		CAMPAIGN_ID = nCampaignID;
		INDEX = nIndex;
		POINT_TYPE = ePointType;
		REWARD = new S_INFO_REWARD(0, 0, 0, 0);

		MALL_TYPE = eType;
	}
}

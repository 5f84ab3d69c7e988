/// <summary>
/// Holds one competition reward display record: a ranking, a total ranking and two reward sets.
/// Each set is split into parallel type, ID and count arrays, one plain and one for top rewards.
/// The constructor stores every value and the read-only properties hand them back. The arrays are
/// kept by reference, so later changes by the caller show through.
/// </summary>
public class GVCCompetitionRewardDisp
{
	private int m_nRanking;

	private int m_nTotalRanking;

	private int[] m_nRewardType;

	private int[] m_nRewardID;

	private int[] m_nRewardNum;

	private int[] m_nTopRewardType;

	private int[] m_nTopRewardID;

	private int[] m_nTopRewardNum;

	public int RANKING
	{
		get
		{
			return this.m_nRanking;
		}
	}

	public int TOTAL_RANKING
	{
		get
		{
			return this.m_nTotalRanking;
		}
	}

	public int[] REWARD_TYPE
	{
		get
		{
			return this.m_nRewardType;
		}
	}

	public int[] REWARD_ID
	{
		get
		{
			return this.m_nRewardID;
		}
	}

	public int[] REWARD_NUM
	{
		get
		{
			return this.m_nRewardNum;
		}
	}

	public int[] TOP_REWARD_TYPE
	{
		get
		{
			return this.m_nTopRewardType;
		}
	}

	public int[] TOP_REWARD_ID
	{
		get
		{
			return this.m_nTopRewardID;
		}
	}

	public int[] TOP_REWARD_NUM
	{
		get
		{
			return this.m_nTopRewardNum;
		}
	}

	/// <summary>
	/// No null or length checks are made, so entry i of a set's three arrays lines up only if the
	/// caller passes equal lengths.
	/// </summary>
	public GVCCompetitionRewardDisp(int nRanking, int nTotalRanking, int[] _nRewardType, int[] _nRewardID, int[] _nRewardNum, int[] _nTopRewardType, int[] _nTopRewardID, int[] _nTopRewardNum)
	{
		this.m_nRanking = nRanking;
		this.m_nTotalRanking = nTotalRanking;
		this.m_nRewardType = _nRewardType;
		this.m_nRewardID = _nRewardID;
		this.m_nRewardNum = _nRewardNum;
		this.m_nTopRewardType = _nTopRewardType;
		this.m_nTopRewardID = _nTopRewardID;
		this.m_nTopRewardNum = _nTopRewardNum;
	}
}

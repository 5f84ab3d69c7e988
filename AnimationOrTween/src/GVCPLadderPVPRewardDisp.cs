/*
 * Holds one ranking with three parallel reward arrays, where the same index in type, ID and count
 * describes one reward. GVChildLadderPVPRewardDisp reads the first three entries of each, so each
 * array needs at least three.
 */
using UnityEngine;//Debug.Log専用

//======================================================================
/*! @brief ランキング報酬表示用パラメータ

*/
//======================================================================
public class GVCPLadderPVPRewardDisp
{
	private int m_nRanking;
	private int[] m_nRewardType;
	private int[] m_nRewardID;
	private int[] m_nRewardNum;

	//コンストラクタ
	public GVCPLadderPVPRewardDisp(int nRanking, int[] _nRewardType, int[] _nRewardID, int[] _nRewardNum)
	{
		m_nRanking = nRanking;
		m_nRewardType = _nRewardType;
		m_nRewardID = _nRewardID;
		m_nRewardNum = _nRewardNum;
	}
	
	//ランキング取得
	public int RANKING
	{
		get{ return(m_nRanking); }
	}

	//報酬を取得
	public int[] REWARD_TYPE
	{
		get{ return(m_nRewardType); }
	}
	public int[] REWARD_ID
	{
		get{ return(m_nRewardID); }
	}
	public int[] REWARD_NUM
	{
		get{ return(m_nRewardNum); }
	}
}

/// <summary>
/// Window - Parameter Class for AdmireResult
/// </summary>
public class GVWPAdmireReward
{	
	public enum E_TYPE
	{
		INVALID = 0,
		SINGLE,		//! Single Target
		MULTI,		//! Multi Targets
	}


	// Input Values
	protected E_TYPE			m_eType;
	protected int				m_nDiscoverID;
	protected S_UT_PRESENTATION	m_rAdmire;
	protected ushort			m_nRewardType;
	protected ushort			m_nRewardID;
	protected ushort			m_nRewardNum;


	/// <summary>
	/// Admire Reward - single Target
	/// </summary>
	/// <param name="_eType"></param>
	/// <param name="_rAdmire"></param>
	/// <param name="_nDisID"></param>
	public GVWPAdmireReward( E_TYPE _eType, S_UT_PRESENTATION _rAdmire, int _nDisID)
	{
		// The single-target form leaves REWARD_TYPE, REWARD_ID and REWARD_NUM at 0.
		m_eType = _eType;
		m_rAdmire = _rAdmire;
		m_nDiscoverID = _nDisID;
	}

	/// <summary>
	/// Admire Reward - Multi Targets.
	/// </summary>
	/// <param name="_eType"></param>
	/// <param name="_rAdmire"></param>
	/// <param name="_nRType"></param>
	/// <param name="_nRID"></param>
	/// <param name="_nRNum"></param>
	public GVWPAdmireReward( E_TYPE _eType, S_UT_PRESENTATION _rAdmire, ushort _nRType, ushort _nRID, ushort _nRNum)
	{
		// The multi-target form leaves DIS_ID at 0. _eType is stored as given and not checked
		// against the constructor used.
		m_eType = _eType;
		m_rAdmire = _rAdmire;
		m_nRewardType = _nRType;
		m_nRewardID = _nRID;
		m_nRewardNum = _nRNum;
	}

	public E_TYPE				TYPE{ get { return m_eType;}}
	public int					DIS_ID{ get { return m_nDiscoverID;}}
	public S_UT_PRESENTATION	ADMIRE{ get { return m_rAdmire;}}
	public ushort				REWARD_TYPE{ get { return m_nRewardType;}}
	public ushort				REWARD_ID{ get { return m_nRewardID;}}
	public ushort				REWARD_NUM{ get { return m_nRewardNum;}}
}

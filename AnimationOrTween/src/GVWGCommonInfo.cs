/// <summary>
/// Guild Common Information.
/// </summary>
public class GVWGCommonInfo
{
	public enum E_DISP
	{
		MYSELF = 0,	// 속해 있는 길드 표시
		SEARCH,		// 검색된 길드 표시
		APPROVAL,	// 승인을 요청 <- 길드검색상태
	}


	/// <summary>
	/// Guild - Normal Case
	/// </summary>
	/// <param name="_nGuildID"></param>
	/// <param name="_strName"></param>
	/// <param name="_strLeader"></param>
	/// <param name="_nLV"></param>
	/// <param name="_eDir"></param>
	/// <param name="_nNum"></param>
	/// <param name="_nLapis"></param>
	/// <param name="_eDisp"></param>
	/// <param name="_strProfile"></param>
	public GVWGCommonInfo( int _nGuildID, string _strName, string _strLeader, byte _nLV, E_GUILD_POLICY _eDir, byte _nNum, int _nLapis, E_DISP _eDisp, string _strProfile)
	{
		// This constructor leaves ranking unset: INIT_RANKING is false, the point and ranking
		// arrays are null, update is empty and the reward flag is 0.
		m_nGuildID = _nGuildID;
		m_strGuildName = _strName;
		m_strGuildLeader = _strLeader;
		m_nGuildLevel = _nLV;
		m_eGuildDirection = _eDir;
		m_nGuildMemberNum = _nNum;
		m_nGuildLapis = _nLapis;
		m_eDisp = _eDisp;
		m_strProfile = _strProfile;
	}

	/// <summary>
	/// My Guild - Including Rankings
	/// </summary>
	/// <param name="_nGuildID"></param>
	/// <param name="_strName"></param>
	/// <param name="_strLeader"></param>
	/// <param name="_nLV"></param>
	/// <param name="_eDir"></param>
	/// <param name="_nNum"></param>
	/// <param name="_nLapis"></param>
	/// <param name="_eDisp"></param>
	/// <param name="_strProfile"></param>
	/// <param name="_arPoint"></param>
	/// <param name="_arRanking"></param>
	public GVWGCommonInfo( int _nGuildID, string _strName, string _strLeader, byte _nLV, E_GUILD_POLICY _eDir, byte _nNum, int _nLapis, E_DISP _eDisp, string _strProfile,
	                        int[] _arPoint, int[] _arRanking, string _strUpdate, byte _nRewardFlag)
	{
		m_nGuildID = _nGuildID;
		m_strGuildName = _strName;
		m_strGuildLeader = _strLeader;
		m_nGuildLevel = _nLV;
		m_eGuildDirection = _eDir;
		m_nGuildMemberNum = _nNum;
		m_nGuildLapis = _nLapis;
		m_eDisp = _eDisp;
		m_strProfile = _strProfile;
		// This constructor routes through SetRanking, so INIT_RANKING is true for objects built
		// with it.
		SetRanking(_arPoint, _arRanking, _strUpdate, _nRewardFlag);
	}
	
	//! Guild
	protected int		m_nGuildID;
	protected string	m_strGuildName = string.Empty;
	protected string	m_strGuildLeader = string.Empty;
	protected byte		m_nGuildLevel;
	protected E_GUILD_POLICY	m_eGuildDirection;
	protected byte		m_nGuildMemberNum;
	protected string	m_strProfile = string.Empty;
	protected int		m_nGuildLapis;
	protected E_DISP	m_eDisp;

	/// <summary>
	/// Becomes true only inside SetRanking and is never reset. Check it before reading GUILD_POINT
	/// or GUILD_RANKING.
	/// </summary>
	protected bool		m_bInitRanking;
	protected int[]		m_arPoint;
	protected int[]		m_arRanking;
	protected byte		m_nRewardFlag;
	protected string	m_strUpdate = string.Empty;


	/// <summary>
	/// 길드 아이디
	/// </summary>
	public int		GUILD_ID{ get{ return m_nGuildID; } }
	/// <summary>
	/// 길드 명
	/// </summary>
	public string	GUILD_NAME{ get{ return m_strGuildName; } }
	/// <summary>
	/// 길드장 명
	/// </summary>
	public string	GUILD_LEADER{ get{ return m_strGuildLeader; } }
	/// <summary>
	/// 길드 LV
	/// </summary>
	public byte		GUILD_LEVEL{ get{ return m_nGuildLevel; } }
	/// <summary>
	/// 길드 가입조건
	/// </summary>
	public E_GUILD_POLICY	GUILD_DIR{ get{ return m_eGuildDirection; } }
	/// <summary>
	/// 길드 인원
	/// </summary>
	public byte		GUILD_NUM{ get{ return m_nGuildMemberNum; } }
	/// <summary>
	/// 길드 라피스
	/// </summary>
	public int		GUILD_LAPIS{ get{ return m_nGuildLapis; } }

	/// <summary>
	/// 디스플레이 방식 
	/// </summary>
	public E_DISP	DISP{ get{ return m_eDisp; } }

	/// <summary>
	/// 길드 소개
	/// </summary>
	public string 	PROFILE{ get {return m_strProfile; } }

	/// <summary>
	/// 초기화여부
	/// </summary>
	public bool		INIT_RANKING{ get{ return m_bInitRanking; } }
	/// <summary>
	/// 점수
	/// </summary>
	public int[]	GUILD_POINT{ get{ return m_arPoint; } }
	/// <summary>
	/// 순위
	/// </summary>
	public int[]	GUILD_RANKING{ get{ return m_arRanking; } }
	/// <summary>
	/// 갱신시간
	/// </summary>
	public string	GUILD_UPDATE{ get{ return m_strUpdate; } }
	/// <summary>
	/// 보상여부
	/// </summary>
	public byte		REWARD_FLAG{ get{ return m_nRewardFlag; } }

	
	/// <summary>
	/// The arrays are stored by reference, not copied, so later changes by the caller show through.
	/// Null arrays are accepted and still mark ranking as set. The reward flag defaults to 0.
	/// </summary>
	public void		SetRanking(int[] _arPoint, int[] _arRanking, string _strUpdate, byte _nRewardFlag=0)
	{
		m_bInitRanking = true;
		m_arPoint = _arPoint;
		m_arRanking = _arRanking;
		m_strUpdate = _strUpdate;
		m_nRewardFlag = _nRewardFlag;
 	}
	
	/// <summary>
	/// The profile is the only guild field that can change after construction.
	/// </summary>
	public void		UpdateProfile(string _strProfile) { m_strProfile = _strProfile; }
}

/// <summary>
/// Parses one comma-separated master line into a ranking-reward tier: a pattern ID shared by
/// related tiers, a rank limit, three reward slots kept as parallel type/ID/count arrays, and
/// fifteen byte flags in fixed column order. The localized line is ignored; GetRewardStr passes the
/// record to UtilPReward.FixToString.
/// </summary>
public class S_FIX_COMPETITION_FORCE_RANKING_REWARD : S_FIX_BASE
{
	// ===========================================================
	// Constants
	// ===========================================================
	
	public const int	NUM_REWARD = 3;

	/// <summary>
	/// Equal values group tiers; the array class matches this against the ID its queries receive.
	/// </summary>
	protected ushort	m_nPatternID;
	/// <summary>
	/// Highest rank this tier covers; lookups take the first tier of a pattern whose limit is at
	/// least the requested rank.
	/// </summary>
	protected ushort	m_nRankingLimit;

	// 報酬
	protected int[] 	m_nRewardType;
	/// <summary>
	/// The same index j here, in m_nRewardType and in m_nRewardNum describes one reward slot.
	/// </summary>
	protected int[] 	m_nRewardID;
	protected int[] 	m_nRewardNum;

	// 配信フラグ
	protected byte      m_nFlagGC;
	protected byte      m_nFlagNICO;
	protected byte      m_nFlagMOBA;
	protected byte      m_nFlagANDROID;
    protected byte      m_nFlagIOS;
	protected byte      m_nFlagHAN;
	protected byte		m_nFlagSC_WEB;
	protected byte		m_nFlagSC_ANDROID;
	protected byte		m_nFlagSC_IOS;
	protected byte		m_nFlagTC_WEB;
	protected byte		m_nFlagTC_ANDROID;
	protected byte		m_nFlagTC_IOS;
	protected byte		m_nFlagKR_WEB;
	protected byte		m_nFlagKR_ANDROID;
	protected byte		m_nFlagKR_IOS;

	// ===========================================================
	// Constructors
	// ===========================================================
	
	public S_FIX_COMPETITION_FORCE_RANKING_REWARD(string _line, string _line_local)
	{
		// With a null line nothing is parsed and the reward arrays stay null.
		if(_line != null)
		{
			// Splits on the ',' char with no quoting, so no column may contain a comma.
			string[] tokens = _line.Split(","[0]);
			// Column cursor: ID, pattern and limit at 0 to 2, reward slots at 3 to 11, flags at 12
			// to 26, 27 columns in all.
			int i = 0;
			
			m_nID			= ParseINT(tokens, i++);
			m_nPatternID	= ParseUSHORT(tokens, i++);
			m_nRankingLimit	= ParseUSHORT(tokens, i++);
			
			m_nRewardType	= new int[NUM_REWARD];
			m_nRewardID		= new int[NUM_REWARD];
			m_nRewardNum	= new int[NUM_REWARD];
			// Slot j reads type, ID and count from columns 3+3j to 5+3j; slot 1 uses 6, 7 and 8.
			for(int j = 0; j < NUM_REWARD; ++j)
			{
				m_nRewardType[j]	= ParseINT(tokens, i++);
				m_nRewardID[j]		= ParseINT(tokens, i++);
				m_nRewardNum[j]		= ParseINT(tokens, i++);
			}

			// 配信フラグ 
			m_nFlagGC			= ParseBYTE(tokens, i++);
			// Flags take successive columns, so moving any of these lines shifts every later flag.
			m_nFlagNICO			= ParseBYTE(tokens, i++);
			m_nFlagMOBA			= ParseBYTE(tokens, i++);
			m_nFlagANDROID		= ParseBYTE(tokens, i++);
			m_nFlagIOS			= ParseBYTE(tokens, i++);
			m_nFlagHAN			= ParseBYTE(tokens, i++);
			m_nFlagSC_WEB		= ParseBYTE(tokens, i++);
			m_nFlagSC_ANDROID	= ParseBYTE(tokens, i++);
			m_nFlagSC_IOS		= ParseBYTE(tokens, i++);
			m_nFlagTC_WEB		= ParseBYTE(tokens, i++);
			m_nFlagTC_ANDROID	= ParseBYTE(tokens, i++);
			m_nFlagTC_IOS		= ParseBYTE(tokens, i++);
			m_nFlagKR_WEB		= ParseBYTE(tokens, i++);
			m_nFlagKR_ANDROID	= ParseBYTE(tokens, i++);
			m_nFlagKR_IOS		= ParseBYTE(tokens, i++);
		}
	}
	
	// ===========================================================
	// Getter / Setter
	// ===========================================================
	
	//　接頭の名前を省略するなQQQ
	public ushort	PATTERN_ID		{ get{ return m_nPatternID; } }
	public ushort	RANKING_LIMIT	{ get{ return m_nRankingLimit; } }
	
	/// <summary>
	/// Returns the stored array itself, so writing into it changes the record.
	/// </summary>
	public int[]	REWARD_TYPE		{ get{ return m_nRewardType; } }	// 報酬：種別
	public int[]	REWARD_ID		{ get{ return m_nRewardID; } }		// 報酬：ID
	public int[]	REWARD_NUM		{ get{ return m_nRewardNum; } }		// 報酬：数
	
	// 配信フラグ
	public byte		FLAG_GC			{ get{ return m_nFlagGC; } }
	public byte		FLAG_NICO		{ get{ return m_nFlagNICO; } }
	public byte		FLAG_MOBA		{ get{ return m_nFlagMOBA; } }
	public byte		FLAG_ANDROID	{ get{ return m_nFlagANDROID; } }
	public byte		FLAG_IOS		{ get{ return m_nFlagIOS; } }
	public byte		FLAG_HAN		{ get{ return m_nFlagHAN; } }
	public byte		FLAG_SC_WEB		{ get{ return m_nFlagSC_WEB; } }
	public byte		FLAG_SC_ANDROID	{ get{ return m_nFlagSC_ANDROID; } }
	public byte		FLAG_SC_IOS		{ get{ return m_nFlagSC_IOS; } }
	public byte		FLAG_TC_WEB		{ get{ return m_nFlagTC_WEB; } }
	public byte		FLAG_TC_ANDROID	{ get{ return m_nFlagTC_ANDROID; } }
	public byte		FLAG_TC_IOS		{ get{ return m_nFlagTC_IOS; } }
	public byte		FLAG_KR_WEB		{ get{ return m_nFlagKR_WEB; } }
	public byte		FLAG_KR_ANDROID	{ get{ return m_nFlagKR_ANDROID; } }
	public byte		FLAG_KR_IOS		{ get{ return m_nFlagKR_IOS; } }
	
	// ===========================================================
	// Public methods
	// ===========================================================
	
	public string GetRewardStr()
	{ 
		return UtilPReward.FixToString(this); 
	}
}

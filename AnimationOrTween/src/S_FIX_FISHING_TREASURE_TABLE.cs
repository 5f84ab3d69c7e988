/// <summary>
/// Holds one parsed fishing treasure row: a priority, five probability values, NUM_REWARD reward
/// triples and a run of byte flags. The constructor splits the data line on SPLIT_CHAR and reads
/// columns strictly in declaration order through one running index, so the field order here must
/// match the column order of the data. With NUM_REWARD 1 the row spans 25 columns: ID at 0,
/// priority at 1, probabilities at 2 to 6, the reward triple at 7 to 9 and the fifteen flags at 10
/// to 24. The localized line is not read.
/// </summary>
public class S_FIX_FISHING_TREASURE_TABLE : S_FIX_BASE
{
	/// <summary>
	/// Changing this shifts every flag column, since each extra reward consumes three more columns
	/// before the flags.
	/// </summary>
	public const int NUM_REWARD = 1;

	protected byte m_nPriority;
	protected int m_nGetProb1;
	protected int m_nGetProb2;
	protected int m_nGetProb3;
	protected int m_nGetProb4;
	protected int m_nGetProb5;

	/// <summary>
	/// Parallel arrays indexed by reward slot, where slot i of each array comes from the same
	/// triple. They are allocated only when a data line is given, so with a null line they stay
	/// null.
	/// </summary>
	protected int[] m_nRewardType;
	protected int[] m_nRewardID;
	protected int[] m_nRewardNum;

	// 게임센터 분리작업
	protected byte m_nFlagGC;

	// 니코니코추가
	protected byte m_nFlagNICO;

	// MOBA채널링추가
	protected byte m_nFlagMOBA;

	// 정식채널 추가
	protected byte m_nFlagANDROID;
	/// <summary>
	/// Each flag in this group is read as one byte from the next column after FLAG_ANDROID, in the
	/// order declared.
	/// </summary>
	protected byte m_nFlagIOS;
	protected byte m_nFlagHAN;
	protected byte m_nFlagSC_WEB;
	protected byte m_nFlagSC_ANDROID;
	protected byte m_nFlagSC_IOS;
	protected byte m_nFlagTC_WEB;
	protected byte m_nFlagTC_ANDROID;
	protected byte m_nFlagTC_IOS;
	protected byte m_nFlagKR_WEB;
	protected byte m_nFlagKR_ANDROID;
	protected byte m_nFlagKR_IOS;

	public S_FIX_FISHING_TREASURE_TABLE(string _line, string _line_local)
	{
		if(_line != null)
		{
			int					nCol	= 0;

			// The source string is dropped once split; only the column array is read after this.
			string[]			line	= _line.Split(SPLIT_CHAR); _line = null;

			m_nID										= ParseINT(line, nCol++);
			m_nPriority						= ParseBYTE(line, nCol++);
			m_nGetProb1						= ParseINT(line, nCol++);
			m_nGetProb2						= ParseINT(line, nCol++);
			m_nGetProb3						= ParseINT(line, nCol++);
			m_nGetProb4						= ParseINT(line, nCol++);
			m_nGetProb5						= ParseINT(line, nCol++);

			m_nRewardType					= new int[NUM_REWARD];
			m_nRewardID						= new int[NUM_REWARD];
			m_nRewardNum					= new int[NUM_REWARD];

			for(int i=0; i<NUM_REWARD; ++i)
			{
				m_nRewardType[i]			= ParseINT(line, nCol++);
				m_nRewardID[i]				= ParseINT(line, nCol++);
				m_nRewardNum[i]				= ParseINT(line, nCol++);
			}

			m_nFlagGC						= ParseBYTE(line, nCol++);
			m_nFlagNICO						= ParseBYTE(line, nCol++);
			m_nFlagMOBA						= ParseBYTE(line, nCol++);
			m_nFlagANDROID					= ParseBYTE(line, nCol++);
			m_nFlagIOS						= ParseBYTE(line, nCol++);
			m_nFlagHAN						= ParseBYTE(line, nCol++);
			m_nFlagSC_WEB					= ParseBYTE(line, nCol++);
			m_nFlagSC_ANDROID				= ParseBYTE(line, nCol++);
			m_nFlagSC_IOS					= ParseBYTE(line, nCol++);
			m_nFlagTC_WEB					= ParseBYTE(line, nCol++);
			m_nFlagTC_ANDROID				= ParseBYTE(line, nCol++);
			m_nFlagTC_IOS					= ParseBYTE(line, nCol++);
			m_nFlagKR_WEB					= ParseBYTE(line, nCol++);
			m_nFlagKR_ANDROID				= ParseBYTE(line, nCol++);
			m_nFlagKR_IOS					= ParseBYTE(line, nCol++);
		}
	}

	public byte PRIORITY			{ get{ return m_nPriority; } }
	public int GET_PROB1			{ get{ return m_nGetProb1; } }
	public int GET_PROB2			{ get{ return m_nGetProb2; } }
	public int GET_PROB3			{ get{ return m_nGetProb3; } }
	public int GET_PROB4			{ get{ return m_nGetProb4; } }
	public int GET_PROB5			{ get{ return m_nGetProb5; } }

	public int[] REWARD_TYPE		{ get{ return m_nRewardType; } }
	public int[] REWARD_ID			{ get{ return m_nRewardID; } }
	public int[] REWARD_NUM			{ get{ return m_nRewardNum; } }

	// 게임센터 분리작업
	public byte FLAG_GC				{ get{ return m_nFlagGC; } }

	// 니코니코추가
	public byte FLAG_NICO			{ get{ return m_nFlagNICO; } }

	// MOBA채널링추가
	public byte FLAG_MOBA			{ get{ return m_nFlagMOBA; } }

	// 정식채널 추가
	public byte FLAG_ANDROID		{ get{ return m_nFlagANDROID; } }
	public byte FLAG_IOS			{ get{ return m_nFlagIOS; } }
	public byte FLAG_HAN			{ get{ return m_nFlagHAN; } }
	public byte FLAG_SC_WEB			{ get{ return m_nFlagSC_WEB; } }
	public byte FLAG_SC_ANDROID		{ get{ return m_nFlagSC_ANDROID; } }
	public byte FLAG_SC_IOS			{ get{ return m_nFlagSC_IOS; } }
	public byte FLAG_TC_WEB			{ get{ return m_nFlagTC_WEB; } }
	public byte FLAG_TC_ANDROID		{ get{ return m_nFlagTC_ANDROID; } }
	public byte FLAG_TC_IOS			{ get{ return m_nFlagTC_IOS; } }
	public byte FLAG_KR_WEB			{ get{ return m_nFlagKR_WEB; } }
	public byte FLAG_KR_ANDROID		{ get{ return m_nFlagKR_ANDROID; } }
	public byte FLAG_KR_IOS			{ get{ return m_nFlagKR_IOS; } }

	public string GetRewardStr()
	{
		return string.Empty;
	}
}

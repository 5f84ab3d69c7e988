/*
 * Holds read-only master-data records for event features and a lookup table for each record type.
 * Each record class parses one comma-separated main row in its constructor, and some also parse a
 * localized row that supplies display text. Each collection class overrides CreateData so its rows
 * become its own record type, and searches the m_htData table it inherits, keyed by int ID.
 * FindByID uses that key directly. The other searches scan the whole table and take matches in the
 * table's enumeration order, so the first match found is not necessarily the lowest step, rank or
 * threshold.
 */
using System;
using System.Collections.Generic;

// class数一覧 22件
//	S_FIX_EVENT_CATE_TRIAL
//	S_FIX_ARRAY_EVENT_CATE_TRIAL
//	S_FIX_EVENT_CATE_TRIAL_CATEGORY
//	S_FIX_ARRAY_EVENT_CATE_TRIAL_CATEGORY
//	S_FIX_EVENT_DAILY_REWARD
//	S_FIX_ARRAY_EVENT_DAILY_REWARD
//	S_FIX_EVENT_DEFEAT_REWARD
//	S_FIX_ARRAY_EVENT_DEFEAT_REWARD
//	S_FIX_EVENT_DIG_COLOR
//	S_FIX_ARRAY_EVENT_DIG_COLOR
//	S_FIX_EVENT_DIG_RUIN
//	S_FIX_ARRAY_EVENT_DIG_RUIN
//	S_FIX_EVENT_DIG_SUBJECT
//	S_FIX_ARRAY_EVENT_DIG_SUBJECT
//	S_FIX_EVENT_DIG_TREASURE
//	S_FIX_ARRAY_EVENT_DIG_TREASURE
//	S_FIX_EVENT_ENHANCE_DATA
//	S_FIX_ARRAY_EVENT_ENHANCE_DATA
//	S_FIX_EVENT_ENHANCE_GROUP_DATA
//	S_FIX_ARRAY_EVENT_ENHANCE_GROUP_DATA
//  S_FIX_EVENT_EXP
//  S_FIX_ARRAY_EVENT_EXP

// S_FIX_EVENT_CATE_TRIAL
public class S_FIX_EVENT_CATE_TRIAL : S_FIX_BASE
{
	
	protected int			m_nEventID;
	protected int			m_nCateGoryID;
	protected int			m_nConditionID1;
	protected int			m_nConditionID2;
	protected int			m_nRequireNum;
	protected int			m_nRewardID1Type;
	protected int			m_nRewardID1ID;
	protected int			m_nRewardID1Num;
	protected int			m_nRewardID2Type;
	protected int			m_nRewardID2ID;
	protected int			m_nRewardID2Num;
	
	/// <summary>
	/// Reads twelve columns in strict order with the running index i. Column 0 is the ID, 1 the
	/// event, 2 the category, 3 and 4 the conditions and 5 the required count. Columns 6-8 and 9-11
	/// are two reward triples of type, ID and count. The local row is ignored. Moving a line
	/// changes which column feeds which field.
	/// </summary>
	public S_FIX_EVENT_CATE_TRIAL(string _line, string _line_local)
	{
		if(_line != null)
		{
			int	i = 0;
			// Rows are split at every comma, with no quote handling, so a text column that
			// contains a comma shifts every later column.
			string[] darr = _line.Split(","[0] );
			
			m_nID = ParseINT(darr, i++);
			m_nEventID	= ParseINT(darr, i++);
			m_nCateGoryID = ParseINT(darr, i++);
			m_nConditionID1 = ParseINT(darr, i++);
			m_nConditionID2 = ParseINT(darr, i++);
			m_nRequireNum = ParseINT(darr, i++);
			m_nRewardID1Type = ParseINT(darr,i++);
			m_nRewardID1ID = ParseINT(darr,i++);
			m_nRewardID1Num = ParseINT(darr,i++);
			m_nRewardID2Type = ParseINT(darr,i++);
			m_nRewardID2ID = ParseINT(darr,i++);
			m_nRewardID2Num = ParseINT(darr,i++);
		}
	}
	
	
	
	// アクセッサ
	public int EVENT_ID
	{
		get{ return m_nEventID; }
	}
	public int CATEGORY_ID
    {
        get { return m_nCateGoryID; }
    }
    public int CONDITION_1
    {
        get { return m_nConditionID1; }
    }
    public int CONDITION_2
    {
        get { return m_nConditionID2; }
    }
    public int REQUIRE_NUM
    {
        get { return m_nRequireNum; }
    }
	public int REWARD1_TYPE
    {
        get { return m_nRewardID1Type; }
    }
    public int REWARD1_ID
    {
        get { return m_nRewardID1ID; }
    }
    public int REWARD1_NUM
    {
        get { return m_nRewardID1Num; }
    }
	public int REWARD2_TYPE
    {
        get { return m_nRewardID2Type; }
    }
    public int REWARD2_ID
    {
        get { return m_nRewardID2ID; }
    }
    public int REWARD2_NUM
    {
        get { return m_nRewardID2Num; }
    }

}

// S_FIX_ARRAY_EVENT_CATE_TRIAL
public class S_FIX_ARRAY_EVENT_CATE_TRIAL : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_CATE_TRIAL()
	{
	}
	
	// idによる検索
	public S_FIX_EVENT_CATE_TRIAL	FindByID( int _id )
	{
		// The key is checked before indexing, so a missing ID returns null instead of reaching the
		// indexer. The as-cast also returns null if the stored entry is of another type.
		if( m_htData.ContainsKey( _id ) == true )
		{
			return m_htData[_id] as S_FIX_EVENT_CATE_TRIAL;
		}
		return null;
	}
	
	/// <summary>
	/// Factory hook: each row pair loaded into this table becomes an S_FIX_EVENT_CATE_TRIAL.
	/// </summary>
	protected override S_FIX_BASE CreateData(string _line,string _line_local)
	{
		return new S_FIX_EVENT_CATE_TRIAL( _line , _line_local);
	}
	
}

// S_FIX_EVENT_CATE_TRIAL_CATEGORY
public class S_FIX_EVENT_CATE_TRIAL_CATEGORY : S_FIX_BASE {
	
	protected string			m_strInfo					= string.Empty;
	
	/// <summary>
	/// Only the ID comes from the main row. The display text comes from column 1 of the local row,
	/// which is skipped when null or empty, so INFO stays the empty string.
	/// </summary>
	public S_FIX_EVENT_CATE_TRIAL_CATEGORY(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] darr = _line.Split(","[0] );
			
			m_nID				= ParseINT(darr, 0);
		}
		
		if(_line_local != null && _line_local != string.Empty)
		{
			string[] darr = _line_local.Split(","[0] );
			
			// m_nID must already be set from the main row here, because it is passed to
			// CheckLocalizeIndex together with the local row's own leading ID. int.Parse throws if
			// that column is not an integer.
			CheckLocalizeIndex( m_nID, int.Parse(darr[0]));
			
			m_strInfo = darr[1];
		}
	}
	
	// アクセッサ
	public string		INFO{	get{ return m_strInfo;		}}
}

// S_FIX_ARRAY_EVENT_CATE_TRIAL_CATEGORY
public class S_FIX_ARRAY_EVENT_CATE_TRIAL_CATEGORY : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_CATE_TRIAL_CATEGORY()
	{
	}
	
	// idによる検索
	public S_FIX_EVENT_CATE_TRIAL_CATEGORY	FindByID( int _id )
	{
		if( m_htData.ContainsKey( _id ) == false )
		{
			return null;
		}
		
		return m_htData[_id] as S_FIX_EVENT_CATE_TRIAL_CATEGORY;
	}
	
	protected override S_FIX_BASE CreateData(string _line,string _line_local)
	{
		return new S_FIX_EVENT_CATE_TRIAL_CATEGORY( _line , _line_local);
	}
	
}

// S_FIX_EVENT_DAILY_REWARD
public class S_FIX_EVENT_DAILY_REWARD : S_FIX_BASE
{
	/// <summary>
	/// Number of reward slots per row; it sets both the array sizes and how many column triples the
	/// constructor reads.
	/// </summary>
	public const	int			NUM_REWARD					= 2;
	
	protected ushort			m_nEventID					= 0;							// イベントの参照テーブルID
	protected ushort			m_nRankingLimit				= 0;							// 順位の上限
	protected byte[]			m_nRewardType				= null;							// 報酬種別
	protected ushort[]			m_nRewardID					= null;							// 報酬のマスターID
	protected int[]				m_nRewardNum				= null;							// 報酬数
	protected byte				m_nLeague					= 0;							// リーグID

	// コンストラクタ
	public S_FIX_EVENT_DAILY_REWARD(string _line, string _line_local)
	{
		// Columns: 0 ID, 1 event, 2 ranking limit, then the reward triples, then the league at
		// column 9.
		if(_line != null)
		{
			string[] darr = _line.Split(","[0] );		
			m_nID	 			= ParseINT(darr, 0);
			m_nEventID			= ParseUSHORT(darr, 1);
			m_nRankingLimit		= ParseUSHORT(darr, 2);
			
			m_nRewardType = new byte[NUM_REWARD];
			m_nRewardID = new ushort[NUM_REWARD];
			m_nRewardNum = new int[NUM_REWARD];
			// Slot i reads type at 3+3i, ID at 4+3i and count at 5+3i, so slot 0 uses columns 3-5
			// and slot 1 uses 6-8. The league column below is fixed at 9, so a larger NUM_REWARD
			// would run into it.
			for (int i = 0; i < NUM_REWARD; i++)
			{
				m_nRewardType[i]					= ParseBYTE(darr, 3 + i * 3);
				m_nRewardID[i]						= ParseUSHORT(darr, 4 + i * 3);
				m_nRewardNum[i]						= ParseINT(darr, 5 + i * 3);
			}
			m_nLeague							= ParseBYTE(darr, 9);
		}
	}
	
	
	// アクセッサ
	public ushort			EVENT_ID					{	get{ return m_nEventID;							}}
	public ushort			RANKING_LIMIT				{	get{ return m_nRankingLimit;					}}
	public byte				LEAGUE						{	get{ return m_nLeague;							}}
	/// <summary>
	/// These return the stored arrays themselves, so a caller that writes into them changes the
	/// cached record. They are null when the constructor got a null main row.
	/// </summary>
	public byte[]			REWARD_TYPE					{	get{ return m_nRewardType;						}}
	public ushort[]			REWARD_ID					{	get{ return m_nRewardID;						}}
	public int[]			REWARD_NUM					{	get{ return m_nRewardNum;						}}
	
	public string GetRewardStr()
	{
		return UtilPReward.FixToString(this); 
	}
	
}

// S_FIX_ARRAY_EVENT_DAILY_REWARD
public class S_FIX_ARRAY_EVENT_DAILY_REWARD : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_DAILY_REWARD()
	{
	}
	
	// idによる検索
	public S_FIX_EVENT_DAILY_REWARD	FindByID( int _id )
	{
		if( m_htData.ContainsKey( _id ) == false )
		{
			return null;
		}
		
		return m_htData[_id] as S_FIX_EVENT_DAILY_REWARD;
	}
	

	// リーグと順位による検索
	public S_FIX_EVENT_DAILY_REWARD	FindByRankLeague(int nEventID, int nRank, int nLeague)
	{
		// Keeps only records of the given event and league and returns the first whose
		// RANKING_LIMIT is at least nRank. It returns the first hit in enumeration order, not the
		// tightest limit. With limits 10, 50 and 100 enumerated in that order, rank 30 skips 10
		// and returns the 50 tier, but if 100 came first it would be returned. Returns null when
		// the rank is above every limit.
		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_EVENT_DAILY_REWARD t = pair.Value as S_FIX_EVENT_DAILY_REWARD;
			if (t == null)
				continue;	

			if (nEventID != t.EVENT_ID)
				continue;	
		
			if (nLeague != t.LEAGUE)
				continue;

			if (t.RANKING_LIMIT >= nRank)
				return t;
		}
		return null;
	}
	

	// 指定イベントの報酬を取得
	public void GetEventArray(int nEventID, ref List<S_FIX_EVENT_DAILY_REWARD> arList)
	{
		// The caller's list is cleared and refilled, so one list can be reused across calls. It
		// ends empty when no record has the event ID, and its order follows the table's
		// enumeration order.
		arList.Clear();
		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_EVENT_DAILY_REWARD t = pair.Value as S_FIX_EVENT_DAILY_REWARD;
			if (t == null)
				continue;	

			if (nEventID != t.EVENT_ID)
				continue;	

			arList.Add(t);
		}
	}


	// 指定イベントの最終報酬順位を取得
	public int GetLastRewardRank(int nEventID )
	{
		// Returns the largest RANKING_LIMIT among the event's records, starting from 0, so an
		// event with no records gives 0. For limits 10, 50 and 100 the result is 100.
		int nRank = 0;	
		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_EVENT_DAILY_REWARD t = pair.Value as S_FIX_EVENT_DAILY_REWARD;
			if (t == null)
				continue;	

			if (nEventID != t.EVENT_ID)
				continue;	
		
			if (t.RANKING_LIMIT > nRank)
				nRank = t.RANKING_LIMIT;
		}
		return nRank;
	}
	
	protected override S_FIX_BASE CreateData(string _line,string _line_local)
	{
		return new S_FIX_EVENT_DAILY_REWARD( _line , _line_local );
	}
	
}

// S_FIX_EVENT_DEFEAT_REWARD
public class S_FIX_EVENT_DEFEAT_REWARD : S_FIX_BASE
{
	public const int RATIO_CLIENT = 1;								// 描画用の定数
	public const int DISP_POINT_MAX = 500000000;
	
	protected ushort			m_nEventID					= 0;
	protected byte				m_nStep						= 0;	// 段階
	protected int				m_nNeedPoint				= 0;    // 報酬に必要なPT
	protected byte				m_nRewardType				= 0;
	protected ushort			m_nRewardID					= 0;	// 報酬のマスターID
	protected int				m_nRewardNum				= 0;	// 報酬数

	// コンストラクタ
	public S_FIX_EVENT_DEFEAT_REWARD(string _line, string _line_local)
	{
		// Columns 0-6 hold the ID, event, step, needed points, reward type, reward ID and reward
		// count. The local row is ignored.
		if(_line != null)
		{
			string[] darr = _line.Split(","[0] );		

			m_nID	 			= ParseINT(darr, 0);
			m_nEventID			= ParseUSHORT(darr, 1);
			m_nStep				= ParseBYTE(darr, 2);
			m_nNeedPoint		= ParseINT(darr, 3);
			m_nRewardType       = ParseBYTE(darr, 4);
			m_nRewardID			= ParseUSHORT(darr, 5);
			m_nRewardNum		= ParseINT(darr, 6);
		}
	}
	
	
	// アクセッサ
	public ushort EVENT_ID
	{
		get{ return m_nEventID; }
	}
	
	public byte STEP
	{
		get{ return m_nStep; }
	}
	
	public int NEED_POINT
	{
		get{ return m_nNeedPoint; }
	}

	public byte REWARD_TYPE
	{
		get{ return m_nRewardType; }
	}


	public ushort REWARD_ID
	{
		get{ return m_nRewardID; }
	}

	public int REWARD_NUM
	{
		get{ return m_nRewardNum; }
	}
	
	/// <summary>
	/// bWithNum defaults to true and is passed unchanged to UtilPReward.FixToString along with this
	/// record.
	/// </summary>
	public string GetRewardStr(bool bWithNum = true)
	{
		return UtilPReward.FixToString(this, bWithNum); 
	}
	
}

// S_FIX_ARRAY_EVENT_DEFEAT_REWARD
public class S_FIX_ARRAY_EVENT_DEFEAT_REWARD : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_DEFEAT_REWARD()
	{
	}
	

	// 指定イベントの報酬を取得
	public void GetEventArray(int nEventID, ref List<S_FIX_EVENT_DEFEAT_REWARD> arList)
	{
		// Clears the caller's list first, then adds every record of the event in enumeration
		// order. The list is left empty when none match.
		arList.Clear();
		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_EVENT_DEFEAT_REWARD t = pair.Value as S_FIX_EVENT_DEFEAT_REWARD;
			if (t == null)
				continue;	

			if (nEventID != t.EVENT_ID)
				continue;	

			arList.Add(t);
		}
	}


	/// idによる検索
	public S_FIX_EVENT_DEFEAT_REWARD FindByID(int _id )
	{
		if( m_htData.ContainsKey( _id ) == false )
		{
			return null;
		}
		
		return m_htData[_id] as S_FIX_EVENT_DEFEAT_REWARD;
	}
	

	// S_FIX_EVENT_DEFEAT_REWARDを作る
	protected override S_FIX_BASE CreateData(string _line,string _line_local)
	{
		return new S_FIX_EVENT_DEFEAT_REWARD( _line , _line_local );
	}

	// 指定したPtの次の報酬情報を取得
	public S_FIX_EVENT_DEFEAT_REWARD GetNextReward( int nEventID , int nNowPoint )
	{
		// Returns the first record of the event, in enumeration order, whose NEED_POINT is
		// strictly greater than nNowPoint. With thresholds 100, 300 and 600 enumerated in that
		// order, 250 points returns the 300 record and exactly 300 returns the 600 record. At 600
		// or more it returns null. The result is the nearest next threshold only when the records
		// are enumerated in ascending NEED_POINT order.
		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_EVENT_DEFEAT_REWARD t = pair.Value as S_FIX_EVENT_DEFEAT_REWARD;
			if (t == null)
				continue;	

			if (nEventID != t.EVENT_ID)
				continue;	

			if(nNowPoint < t.NEED_POINT)
                return t;
		}

		return null;
	}
}

// S_FIX_EVENT_DIG_COLOR
public class S_FIX_EVENT_DIG_COLOR : S_FIX_BASE
{
	public const int			NUM_FAV						= 6;
	
	/// <summary>
	/// Allocated at declaration, so it holds NUM_FAV zeros even when the main row is null.
	/// </summary>
	protected byte[]			m_arFavorite				= new byte[NUM_FAV];			// 得意な色
	protected string			m_strName					= string.Empty;					// 色の名称
	protected string			m_strShortName				= string.Empty;					// 色の名称（略称）
	
	/// <summary>
	/// Main row: column 0 is the ID and columns 1-6 are the six favorite bytes. The local row is
	/// skipped when null or empty; otherwise column 0 goes to CheckLocalizeIndex, 1 is the name and
	/// 2 the short name.
	/// </summary>
	public S_FIX_EVENT_DIG_COLOR(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] darr = _line.Split(","[0] );
			
			m_nID				= ParseINT(darr, 0);
			for (int i = 0; i < NUM_FAV; i++) {
				m_arFavorite[i]	= ParseBYTE(darr, 1 + i);
			}
		}
		
		if(_line_local != null && _line_local != string.Empty)
		{
			string[] darr = _line_local.Split(","[0] );
			
			CheckLocalizeIndex( m_nID, int.Parse(darr[0]));
			
			m_strName = darr[1];
			m_strShortName = darr[2];
		}
	}
	
	
	// アクセッサ
	public string		NAME{	get{ return m_strName;		}}
	public string		SHORT_NAME { get { return m_strShortName;	} }
	
	
	// 指定したインデックスの得意な色を取得
	public byte GetFav(int nIndex) {
		// An index outside 0 to NUM_FAV-1 yields 0 instead of throwing.
		if (nIndex < 0 || nIndex >= NUM_FAV) {
			return (byte)0;
		}
		return m_arFavorite[nIndex];
	}
}

// S_FIX_ARRAY_EVENT_DIG_COLOR
public class S_FIX_ARRAY_EVENT_DIG_COLOR : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_DIG_COLOR()
	{
	}
	
	// idによる検索
	public S_FIX_EVENT_DIG_COLOR	FindByID( int _id )
	{
		if( m_htData.ContainsKey( _id ) == true )
		{
			return m_htData[_id] as S_FIX_EVENT_DIG_COLOR;
		}
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line,string _line_local)
	{
		return new S_FIX_EVENT_DIG_COLOR( _line , _line_local);
	}
	
}

// S_FIX_EVENT_DIG_RUIN
public class S_FIX_EVENT_DIG_RUIN : S_FIX_BASE
{
	public const int			NUM_RATIO					= 6;
	
	protected int				m_nEventID					= 0;							// マスターのイベントIDが入る
	protected byte				m_nMapID					= 0;							// マップの種類
	protected byte				m_nNormal					= 0;							// 通常時の発見確率
	protected byte				m_nSpecial					= 0;							// 全色発見時の発見確率
	protected byte[]			m_arRatio					= new byte[NUM_RATIO];			// 点数調整値

	// コンストラクタ
	public S_FIX_EVENT_DIG_RUIN(string _line, string _line_local)
	{
		// Columns: 0 ID, 1 event ID (read with ParseBYTE into an int field), 2 map, 3 normal rate,
		// 4 all-colors rate, 5-10 the six adjustment values.
		if(_line != null)
		{
			string[] darr = _line.Split(","[0] );
			
			m_nID				= ParseINT(darr, 0);
			m_nEventID			= ParseBYTE(darr, 1);
			m_nMapID			= ParseBYTE(darr, 2);
			m_nNormal			= ParseBYTE(darr, 3);
			m_nSpecial			= ParseBYTE(darr, 4);
			for (int i = 0; i < NUM_RATIO; i++) {
				m_arRatio[i]	= ParseBYTE(darr, 5 + i);
			}
		}
	}
	
	
	// アクセッサ
	public int				EVENT_ID					{	get{ return m_nEventID;							}}
	public byte				MAP_ID						{	get{ return m_nMapID;							}}
	public byte				NORMAL						{	get{ return m_nNormal;							}}
	public byte				SPECIAL						{	get{ return m_nSpecial;							}}
	
	// 指定インデックスの点数調整値を取得
	public byte GetRatio(int nIndex) {
		// An index outside 0 to NUM_RATIO-1 yields 0 instead of throwing.
		if (nIndex < 0 || nIndex >= NUM_RATIO) {
			return (byte)0;
		}
		return m_arRatio[nIndex];
	}
	
	// 一番高い発見点数の調整値を持っているindexを選んで返却
	public int	GetMaxRatioIndex() {
		// The first pass finds the highest adjustment value. The second pass collects every index
		// that holds it, and one of those is then picked at random, so ties are broken differently
		// from call to call.
		List<int> arIndex = new List<int>();
		int nMax = 0;
		for (int i = 0; i < NUM_RATIO; i++) {
			if (nMax < GetRatio(i)) {
				nMax = GetRatio(i);
			}
		}
		for (int i = 0; i < NUM_RATIO; i++) {
			if (GetRatio(i) != nMax) {
				continue;
			}
			// Indices are stored one-based. For values 2, 7, 3, 7, 1, 0 the candidates are 2 and
			// 4, not the array indices 1 and 3, so passing the result back to GetRatio needs one
			// subtracted. When all six are 0, nMax stays 0, every index ties, and the result is
			// any of 1-6.
			arIndex.Add(i + 1);
		}
		
		if (arIndex.Count == 0) {
			return 0;
		}
		
		// The int overload of UnityEngine.Random.Range excludes its upper bound, so nSelect always
		// falls within the list.
		int nSelect = UnityEngine.Random.Range(0, arIndex.Count);
		return arIndex[nSelect];
	}
	
}

// S_FIX_ARRAY_EVENT_DIG_RUIN
public class S_FIX_ARRAY_EVENT_DIG_RUIN : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_DIG_RUIN()
	{
	}
	
	// idによる検索
	public S_FIX_EVENT_DIG_RUIN	FindByID( int _id )
	{
		if( m_htData.ContainsKey( _id ) == true )
		{
			return m_htData[_id] as S_FIX_EVENT_DIG_RUIN;
		}
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line,string _line_local)
	{
		return new S_FIX_EVENT_DIG_RUIN( _line , _line_local);
	}
	
}

// S_FIX_EVENT_DIG_SUBJECT
public class S_FIX_EVENT_DIG_SUBJECT : S_FIX_BASE
{
	public const int			NUM_TARGET					= 4;
	
	protected byte				m_nKind						= 0;					// 目標の種別
	protected int				m_nNum						= 0;					// 必要な個数（遺跡なら発見数、アイテムなら獲得個数）
	protected byte				m_nDifficulty				= 0;					// 目標の難易度
	protected int[]				m_arTargetID				= new int[NUM_TARGET];	// S_FIX_EVENT_DIG_COLOR, S_FIX_EVENT_DIG_TREASURE, S_FIX_EVENT_DIG_RUINのIDを入れておく
	
	/// <summary>
	/// Columns: 0 ID, 1 kind, 2-5 the four target IDs, 6 required count, 7 difficulty. The count is
	/// read after the targets even though it is declared before them.
	/// </summary>
	public S_FIX_EVENT_DIG_SUBJECT(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] darr = _line.Split(","[0] );
			
			m_nID				= ParseINT(darr, 0);
			m_nKind				= ParseBYTE(darr, 1);
			for (int i = 0; i < NUM_TARGET; i++) {
				m_arTargetID[i]	= ParseINT(darr, 2 + i);
			}
			m_nNum				= ParseINT(darr, 6);
			m_nDifficulty		= ParseBYTE(darr, 7);
		}
	}
	
	
	// アクセッサ
	public byte				KIND						{	get{ return m_nKind;							}}
	public int				NUM							{	get{ return m_nNum;								}}
	public int				DIFFICULTY					{	get{ return m_nDifficulty;						}}
	
	// 指定インデックスのターゲットIDを取得
	public int GetTargetID(int nIndex) {
		// An index outside 0 to NUM_TARGET-1 yields 0 instead of throwing.
		if (nIndex < 0 || nIndex >= NUM_TARGET) {
			return 0;
		}
		return m_arTargetID[nIndex];
	}
}

// S_FIX_ARRAY_EVENT_DIG_SUBJECT
public class S_FIX_ARRAY_EVENT_DIG_SUBJECT : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_DIG_SUBJECT()
	{
	}
	
	// idによる検索
	public S_FIX_EVENT_DIG_SUBJECT	FindByID( int _id )
	{
		if( m_htData.ContainsKey( _id ) == true )
		{
			return m_htData[_id] as S_FIX_EVENT_DIG_SUBJECT;
		}
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line,string _line_local)
	{
		return new S_FIX_EVENT_DIG_SUBJECT( _line , _line_local);
	}
	
}

// S_FIX_EVENT_DIG_TREASURE
public class S_FIX_EVENT_DIG_TREASURE : S_FIX_BASE
{
	protected int				m_nEventID					= 0;
	protected byte				m_nTreasureID				= 0;						// お宝種別のマスターID
	protected int				m_nImageID					= 0;						// アイコンID
	protected string			m_strName					= string.Empty;				// お宝種別名称
	protected string			m_strShortName				= string.Empty;				// お宝種別略称
	
	/// <summary>
	/// Main row: 0 ID, 1 event, 2 treasure type, 3 image. The local row, when present, gives the ID
	/// check in column 0, the name in 1 and the short name in 2.
	/// </summary>
	public S_FIX_EVENT_DIG_TREASURE(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] darr = _line.Split(","[0] );
			
			m_nID				= ParseINT(darr, 0);
			m_nEventID			= ParseINT(darr, 1);
			m_nTreasureID		= ParseBYTE(darr, 2);
			m_nImageID			= ParseINT(darr, 3);
		}		
		
		if(_line_local != null && _line_local != string.Empty)
		{
			string[] darr = _line_local.Split(","[0] );
			
			CheckLocalizeIndex( m_nID, int.Parse(darr[0]));
			
			m_strName		= darr[1];
			m_strShortName	= darr[2];
		}
	}
	
	
	// アクセッサ
	public int				EVENT_ID					{	get{ return m_nEventID;							}}
	public int				TREASURE_ID					{	get{ return m_nTreasureID;						}}
	public int				IMAGE_ID					{	get{ return m_nImageID;							}}
	public string			NAME						{	get{ return m_strName;							}}
	public string			SHORT_NAME					{	get{ return m_strShortName;						}}
	
}

// S_FIX_ARRAY_EVENT_DIG_TREASURE
public class S_FIX_ARRAY_EVENT_DIG_TREASURE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_DIG_TREASURE()
	{
	}
	
	// idによる検索
	public S_FIX_EVENT_DIG_TREASURE	FindByID( int _id )
	{
		if( m_htData.ContainsKey( _id ) == true )
		{
			return m_htData[_id] as S_FIX_EVENT_DIG_TREASURE;
		}
		return null;
	}
	
	// TreasureIDとEventIDから取得
	public S_FIX_EVENT_DIG_TREASURE	FindByEventID(int nIndex, int nEventID)
	{
		// nIndex is compared with TREASURE_ID and nEventID with EVENT_ID. Returns the first record
		// in enumeration order that matches both, or null.
		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_EVENT_DIG_TREASURE t = pair.Value as S_FIX_EVENT_DIG_TREASURE;
			if ( t.TREASURE_ID == nIndex && t.EVENT_ID == nEventID ) {
				return t;
			}

		}
		return null;
	}
	
	
	protected override S_FIX_BASE CreateData(string _line,string _line_local)
	{
		return new S_FIX_EVENT_DIG_TREASURE( _line , _line_local);
	}
	
}

// S_FIX_EVENT_ENHANCE_DATA
public class S_FIX_EVENT_ENHANCE_DATA : S_FIX_BASE
{
	private int m_nEventID;
	private int m_nGroupID;
	private int m_nMaxStep;

	/// <summary>
	/// Reads, in order with idx: ID, event, group and maximum step. The local row only feeds
	/// CheckLocalizeIndex; none of its text is kept.
	/// </summary>
	public S_FIX_EVENT_ENHANCE_DATA(string _line,string _line_local)
	{
		if(_line != null)
		{
			int idx=0;
			string[] darr = _line.Split(","[0]);
			m_nID		    = ParseINT(darr,idx++);
			m_nEventID      = ParseINT(darr,idx++);
			m_nGroupID      = ParseINT(darr,idx++);
			m_nMaxStep      = ParseINT(darr,idx++);
		}

		if(_line_local != null && _line_local != string.Empty)
		{
			string[] darr = _line_local.Split(","[0]);	
			
			CheckLocalizeIndex(m_nID,int.Parse(darr[0]));
		}
	}
	

	// アクセッサ
	public int EVENT_ID			{	get{ return m_nEventID;	}}
	public int GROUP_ID			{	get{ return m_nGroupID;	}}
	public int MAX_STEP			{	get{ return m_nMaxStep;	}}

}

// S_FIX_ARRAY_EVENT_ENHANCE_DATA
public class S_FIX_ARRAY_EVENT_ENHANCE_DATA : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_ENHANCE_DATA()
	{
	}
	
	// idによる検索
	public S_FIX_EVENT_ENHANCE_DATA	FindByID(int _id)
	{
		if(!m_htData.ContainsKey( _id ) )
		{
			return null;
		}
		
		return m_htData[_id] as S_FIX_EVENT_ENHANCE_DATA;
	}
	
	public List<S_FIX_EVENT_ENHANCE_DATA> GetEventData(int nEventID)
	{
		// Builds a new list on each call holding every record of the event in enumeration order;
		// the list is empty when none match.
		List<S_FIX_EVENT_ENHANCE_DATA> ret_list = new List<S_FIX_EVENT_ENHANCE_DATA>();

		foreach(KeyValuePair<int,S_FIX_BASE> pair in m_htData)
		{
			S_FIX_EVENT_ENHANCE_DATA temp_data = pair.Value as S_FIX_EVENT_ENHANCE_DATA;
			if(temp_data.EVENT_ID != nEventID)
				continue;	
		
			ret_list.Add(temp_data);
		}
		
		return ret_list;
	}

	public S_FIX_EVENT_ENHANCE_DATA GetData(int nEventID,int nGroupID)
	{
		// Returns the first record that matches both event and group, or null. If several rows
		// share that pair, only the first one enumerated is ever returned.
		foreach(KeyValuePair<int,S_FIX_BASE> pair in m_htData)
		{
			S_FIX_EVENT_ENHANCE_DATA temp_data = pair.Value as S_FIX_EVENT_ENHANCE_DATA;
			if(temp_data.EVENT_ID != nEventID)
				continue;	
		
			if(temp_data.GROUP_ID != nGroupID)
				continue;

			return temp_data;
		}
		
		return null;
	}


	
	protected override S_FIX_BASE CreateData(string _line,string _line_local)
	{
		return new S_FIX_EVENT_ENHANCE_DATA(_line,_line_local);
	}
}

// S_FIX_EVENT_ENHANCE_GROUP_DATA
public class S_FIX_EVENT_ENHANCE_GROUP_DATA : S_FIX_BASE
{
	private int m_nGroupID;
	private int m_nStep;
	private bool m_bUnlimitedFlag;
	private int m_nEnhanceCategoryID;
	private int m_nEnhanceValue;
	private int m_nNeedPoint;
	private int m_nRewardType;
	private int m_nRewardID;
	private int m_nRewardNum;	
	private string m_strText = string.Empty;
	private string m_strTitle = string.Empty;

	public S_FIX_EVENT_ENHANCE_GROUP_DATA(string _line,string _line_local)
	{
		if(_line != null)
		{
			// Ten columns in order: ID, group, step, unlimited flag, enhancement category,
			// enhancement value, needed points, reward type, reward ID and reward count.
			int idx=0;
			string[] darr = _line.Split(","[0]);
			m_nID							= ParseINT(darr,idx++);
			m_nGroupID						= ParseINT(darr,idx++);
			m_nStep							= ParseINT(darr,idx++);
			byte flag 						= ParseBYTE(darr,idx++);
			// Any nonzero flag byte counts as unlimited; only 0 means limited.
			m_bUnlimitedFlag 				= flag > 0 ? true : false;
			m_nEnhanceCategoryID			= ParseINT(darr,idx++);
			m_nEnhanceValue 				= ParseINT(darr,idx++);
			m_nNeedPoint					= ParseINT(darr,idx++);
			m_nRewardType					= ParseINT(darr,idx++);
			m_nRewardID 					= ParseINT(darr,idx++);
			m_nRewardNum 					= ParseINT(darr,idx++);
		}

		if(_line_local != null && _line_local != string.Empty)
		{
			string[] darr = _line_local.Split(","[0]);	
			
			// Local row: column 0 goes to CheckLocalizeIndex, then the text is at 1 and the title
			// at 2.
			int idx=0;
			CheckLocalizeIndex(m_nID,int.Parse(darr[idx++]));
			
			m_strText	= darr[idx++];
			m_strTitle 	= darr[idx++];
		}
	}
	

	// アクセッサ
	public int GROUP_ID				{	get{ return m_nGroupID;				}}
	public int STEP					{	get{ return m_nStep;					}}
	public bool UNLIMITED_FLAG		{	get{ return m_bUnlimitedFlag;	}}
	public int ENHANCE_CATEGORY_ID	{	get{ return m_nEnhanceCategoryID;		}}
	public int ENHANCE_VALUE		{	get{ return m_nEnhanceValue;			}}
	public int NEED_POINT			{	get{ return m_nNeedPoint;				}}
	public int REEWARD_TYPE	      	{	get{ return m_nRewardType;	  }}
	public int REWARD_ID			{	get{ return m_nRewardID;					}}
	public int REWARD_NUM			{	get{ return m_nRewardNum;				}}
	public string TEXT				{	get{ return m_strText;					}}
	public string TITLE				{	get{ return m_strTitle;					}}

    public static int CompareStepAsc(S_FIX_EVENT_ENHANCE_GROUP_DATA rA, S_FIX_EVENT_ENHANCE_GROUP_DATA rB)
    {
		// The step difference gives List.Sort a negative, zero or positive result, ordering by
		// ascending STEP. Comparing step 3 with step 1 gives 2, so the step-3 record sorts after
		// the step-1 record.
		return rA.STEP - rB.STEP;
    }
}

// S_FIX_ARRAY_EVENT_ENHANCE_GROUP_DATA
public class S_FIX_ARRAY_EVENT_ENHANCE_GROUP_DATA : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_ENHANCE_GROUP_DATA()
	{
	}
	
	// idによる検索
	public S_FIX_EVENT_ENHANCE_GROUP_DATA	FindByID(int _id)
	{
		if(!m_htData.ContainsKey( _id ) )
		{
			return null;
		}
		
		return m_htData[_id] as S_FIX_EVENT_ENHANCE_GROUP_DATA;
	}
	
	public List<S_FIX_EVENT_ENHANCE_GROUP_DATA> GetGroupData(int nGroupID)
	{
		// Builds a new list on each call with the group's records in enumeration order, unsorted;
		// GetSortedList gives them in step order.
		List<S_FIX_EVENT_ENHANCE_GROUP_DATA> ret_list = new List<S_FIX_EVENT_ENHANCE_GROUP_DATA>();

		foreach(KeyValuePair<int,S_FIX_BASE> pair in m_htData)
		{
			S_FIX_EVENT_ENHANCE_GROUP_DATA temp_data = pair.Value as S_FIX_EVENT_ENHANCE_GROUP_DATA;
			if(temp_data.GROUP_ID != nGroupID)
				continue;	
		
			ret_list.Add(temp_data);
		}
		
		return ret_list;
	}

	public S_FIX_EVENT_ENHANCE_GROUP_DATA GetGroupDataWithStep(int nGroupID,int nStep)
	{
		// Returns the first record whose group and step both match, or null when none does.
		foreach(KeyValuePair<int,S_FIX_BASE> pair in m_htData)
		{
			S_FIX_EVENT_ENHANCE_GROUP_DATA data = pair.Value as S_FIX_EVENT_ENHANCE_GROUP_DATA;
			if(data.GROUP_ID == nGroupID && data.STEP == nStep)
			{
				return data;
			}
		}
		
		return null;
	}


	public int GetGroupDataCnt(int nGroupID)
	{
		// Counts by building the full group list, so each call scans the whole table.
		List<S_FIX_EVENT_ENHANCE_GROUP_DATA> ret_list = GetGroupData(nGroupID);

		return ret_list.Count;
	}

    public List<S_FIX_EVENT_ENHANCE_GROUP_DATA> GetSortedList(int nGroupID)
    {
	 	List<S_FIX_EVENT_ENHANCE_GROUP_DATA> ret_list = GetGroupData(nGroupID);

		// List.Sort is not stable, so records with equal STEP may come back in any relative order.
		ret_list.Sort(S_FIX_EVENT_ENHANCE_GROUP_DATA.CompareStepAsc);

        return ret_list;
    }    

	
	protected override S_FIX_BASE CreateData(string _line,string _line_local)
	{
		return new S_FIX_EVENT_ENHANCE_GROUP_DATA(_line,_line_local);
	}
}

// S_FIX_EVENT_EXP
public class S_FIX_EVENT_EXP : S_FIX_BASE
{
	public const int			NUM_STORY					= 5;
	public const int			NUM_RULE					= 5;

	protected int				m_nNPCID					= 0;							// NPCのマスターID
	protected byte				m_nMaxBriefing				= 0;							// スライドの枚数
	protected int				m_nBriefing_BGImg			= 0;							// スライドの背景
	protected string			m_strTitle					= string.Empty;					// イベント消化率の上にある、イベント名のテキスト
	protected string			m_strBriefingTitle			= string.Empty;					// スライド上にあるテキスト
	protected byte[]			m_nFlagStory				= new byte[NUM_STORY];
	protected byte[]			m_nFlagRule					= new byte[NUM_RULE];
	/// <summary>
	/// The elements stay null, not empty strings, when no local row is given.
	/// </summary>
	protected string[]			m_strStoryHead				= new string[NUM_STORY];
	protected string[]			m_strStory					= new string[NUM_STORY];
	protected string[]			m_strRuleHead				= new string[NUM_RULE];
	protected string[]			m_strRule					= new string[NUM_RULE];
	
	// コンストラクタ
	public S_FIX_EVENT_EXP(string _line, string _line_local)
	{
		// Main row: 0 ID, 1 NPC, 2 slide count, 3 background (read as a byte), 4-8 the five story
		// flags, then 9-13 the five rule flags, since rule flags start at 4 + NUM_STORY.
		if(_line != null)
		{
			string[] darr = _line.Split(","[0] );
			
			m_nID							= ParseINT(darr,0);
			m_nNPCID						= ParseINT(darr, 1);
			m_nMaxBriefing					= ParseBYTE(darr, 2);
			m_nBriefing_BGImg				= ParseBYTE(darr, 3);
			for (int i = 0; i < NUM_STORY; i++) {
				m_nFlagStory[i]				= ParseBYTE(darr, 4 + i);
			}
			for (int i=0 ; i<NUM_RULE ; i++) {
				m_nFlagRule[i]				= ParseBYTE(darr, 4 + NUM_STORY + i);
			}
		}
		
		// Local row: 0 ID check, 1 title, 2 briefing title, then the story head/body pairs and
		// then the rule pairs. A complete local row has 23 columns; with fewer, the array indexing
		// below throws.
		if(_line_local != null && _line_local != string.Empty)
		{
			string[] darr = _line_local.Split(","[0] );
			
			CheckLocalizeIndex( m_nID, int.Parse(darr[0]));
			
			m_strTitle = darr[1];
			m_strBriefingTitle = darr[2];
			int nLocalizeIndex = 3;
			for (int i=0 ; i<NUM_STORY ; i++) {
				// Story pair i uses columns 3+2i and 4+2i, so the heads sit at 3, 5, 7, 9 and 11,
				// each followed by its body.
				m_strStoryHead[i] = darr[nLocalizeIndex + i * 2];
				m_strStory[i] = darr[nLocalizeIndex + i * 2 + 1];
			}
			// Moves past the ten story columns, 3 + 5*2 = 13, where the rule pairs start.
			nLocalizeIndex += NUM_STORY * 2;
			
			for (int i=0 ; i<NUM_RULE ; i++) {
				m_strRuleHead[i] = darr[nLocalizeIndex + i * 2];
				m_strRule[i] = darr[nLocalizeIndex + i * 2 + 1];
			}
		}
	}
	
	public int NPC_ID						{	get{ return m_nNPCID;				}}
	public int MAX_BRIEFING					{	get{ return m_nMaxBriefing;			}}
	public int BRIEFING_BG_IMG				{	get{ return m_nBriefing_BGImg;		}}
	public string BRIEFING_TITLE			{	get{ return m_strBriefingTitle;		}}
	/// <summary>
	/// The flag arrays are returned as stored, so a caller writing into them changes the cached
	/// record.
	/// </summary>
	public byte[] STORY_FLAG				{	get{ return m_nFlagStory;			}}
	public byte[] RULE_FLAG					{	get{ return m_nFlagRule;			}}

	// アクセッサ
	public string			TITLE						{	get{ return m_strTitle;						}}
	public string[]			STORY_HEAD					{	get{ return m_strStoryHead;					}}
	public string[]			STORY						{	get{ return m_strStory;						}}
	public string[]			RULE_HEAD					{	get{ return m_strRuleHead;					}}
	public string[]			RULE						{	get{ return m_strRule;						}}
}

// S_FIX_ARRAY_EVENT_EXP
public class S_FIX_ARRAY_EVENT_EXP : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_EVENT_EXP()
	{
	}
	
	// idによる検索
	public S_FIX_EVENT_EXP	FindByID( int _id )
	{
		if( m_htData.ContainsKey( _id ) == true )
		{
			return m_htData[_id] as S_FIX_EVENT_EXP;
		}
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line,string _line_local)
	{
		return new S_FIX_EVENT_EXP( _line , _line_local);
	}
	
}

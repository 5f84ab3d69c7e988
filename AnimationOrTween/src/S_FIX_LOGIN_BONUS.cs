/*
 * Parses a login bonus row: a validity window, a type, per-group flags, thirty reward slots and a
 * localized name and comment. SortedType returns a copy of a list ordered by CompareTypeDsc,
 * highest type first. A row built without a main line keeps the window DateTime.MinValue to
 * DateTime.MaxValue.
 */
using System;
using System.Collections.Generic;

public class S_FIX_LOGIN_BONUS : S_FIX_BASE
{
	public const int LOGINBONUS_MAX = 30;
	protected DateTime m_dtBegin = DateTime.MinValue;
	protected DateTime m_dtEnd = DateTime.MaxValue;
	protected int m_nType = 0;
	protected byte m_nFlagGC;
	protected byte m_nFlagNICO;
	protected byte m_nFlagMOBA;
	protected byte m_nFlagANDROID;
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

	/// <summary>
	/// The four reward arrays are indexed together: slot j of each describes the same reward.
	/// </summary>
	protected byte[] m_arrReward_TypeID = new byte[LOGINBONUS_MAX];
	protected int[] m_arrReward_ID = new int[LOGINBONUS_MAX];
	protected int[] m_arrReward_CNT = new int[LOGINBONUS_MAX];
	protected byte[] m_arrReward_Special = new byte[LOGINBONUS_MAX];
	protected string m_strName = string.Empty;
	protected string m_strComments = string.Empty;

	public S_FIX_LOGIN_BONUS( string _line, string _line_local )
	{
		if( null != _line )
		{
			string[] split = _line.Split( ',' );
			m_nID = ParseINT( split, 0 );
			m_dtBegin = ParseDATE( split, 1 );
			m_dtEnd	= ParseDATE( split, 2 );
			// The type is read as a byte, so it lies in 0 to 255 though stored as int.
			m_nType = ParseBYTE( split, 3 );
			m_nFlagGC = ParseBYTE( split, 4 );
			m_nFlagNICO = ParseBYTE( split, 5 );
			m_nFlagMOBA = ParseBYTE( split, 6 );
			m_nFlagANDROID = ParseBYTE( split, 7 );
			m_nFlagIOS = ParseBYTE( split, 8 );
			// Reward slot j takes columns 9+4j to 12+4j as type, ID, count and special byte; slot
			// 29 ends at column 128.
			int i=9;
			for( int j=0; j<LOGINBONUS_MAX; j++ )
			{
				m_arrReward_TypeID[j] = ParseBYTE( split, i++ );
				m_arrReward_ID[j] = ParseINT( split, i++ );
				m_arrReward_CNT[j] = ParseINT( split, i++ );
				m_arrReward_Special[j] = ParseBYTE( split, i++ );
			}
            // After the reward slots i is 129, so HAN is column 129 and the SC, TC and KR flags
            // follow in WEB, ANDROID, IOS order through column 138, 139 columns in all.
            m_nFlagHAN = ParseBYTE(split, i++);
            m_nFlagSC_WEB = ParseBYTE(split, i++);
            m_nFlagSC_ANDROID = ParseBYTE(split, i++);
            m_nFlagSC_IOS = ParseBYTE(split, i++);
            m_nFlagTC_WEB = ParseBYTE(split, i++);
            m_nFlagTC_ANDROID = ParseBYTE(split, i++);
            m_nFlagTC_IOS = ParseBYTE(split, i++);
            m_nFlagKR_WEB = ParseBYTE(split, i++);
            m_nFlagKR_ANDROID = ParseBYTE(split, i++);
            m_nFlagKR_IOS = ParseBYTE(split, i++);
		}
		// The localized line must hold an index, a name and a comment; fewer than three fields
		// makes split[2] throw, and a comment containing a comma keeps only its first part.
		if( null != _line_local && _line_local != string.Empty)
		{
			string[] split = _line_local.Split( ',' );
			CheckLocalizeIndex( m_nID, int.Parse(split[0]) );
			m_strName = split[1];
			m_strComments = split[2];
		}
	}

	public DateTime BEGIN
	{
		get { return m_dtBegin; }
	}

	public DateTime END
	{
		get { return m_dtEnd; }
	}

	public int TYPE
	{
		get { return m_nType; }
	}
	public byte FLAG_GC
	{
		get { return m_nFlagGC; }
	}
	public byte FLAG_NICO
	{
		get { return m_nFlagNICO; }
	}
	public byte FLAG_MOBA
	{
		get { return m_nFlagMOBA; }
	}
	public byte FLAG_ANDROID
	{
		get { return m_nFlagANDROID; }
	}
	public byte FLAG_IOS
	{
		get { return m_nFlagIOS; }
	}
    public byte FLAG_HAN
    {
        get { return m_nFlagHAN; }
    }
    public byte FLAG_SC_WEB
    {
        get { return m_nFlagSC_WEB; }
    }
    public byte FLAG_SC_ANDROID
    {
        get { return m_nFlagSC_ANDROID; }
    }
    public byte FLAG_SC_IOS
    {
        get { return m_nFlagSC_IOS; }
    }
    public byte FLAG_TC_WEB
    {
        get { return m_nFlagTC_WEB; }
    }
    public byte FLAG_TC_ANDROID
    {
        get { return m_nFlagTC_ANDROID; }
    }
    public byte FLAG_TC_IOS
    {
        get { return m_nFlagTC_IOS; }
    }
    public byte FLAG_KR_WEB
    {
        get { return m_nFlagKR_WEB; }
    }
    public byte FLAG_KR_ANDROID
    {
        get { return m_nFlagKR_ANDROID; }
    }
    public byte FLAG_KR_IOS
    {
        get { return m_nFlagKR_IOS; }
    }

	public byte[] REWARDTYPE_ID
	{
		get { return m_arrReward_TypeID; }
	}

	public int[] REWARD_ID
	{
		get { return m_arrReward_ID; }
	}

	public int[] REWARD_CNT
	{
		get { return m_arrReward_CNT; }
	}

	public byte[] REWARD_SPECIAL
	{
		get { return m_arrReward_Special; }
	}

	public string NAME
	{
		get { return m_strName; }
	}

	public string COMMENT
	{
		get { return m_strComments; }
	}

	public static List<S_FIX_LOGIN_BONUS> SortedType(List<S_FIX_LOGIN_BONUS> arList) 
	{
		// The copy leaves the caller's list in its own order; the rows themselves are shared, not
		// cloned.
		List<S_FIX_LOGIN_BONUS> rV = new List<S_FIX_LOGIN_BONUS>(arList);
		rV.Sort(CompareTypeDsc);
		return rV;
	}
	
	public static int CompareTypeDsc( S_FIX_LOGIN_BONUS rA, S_FIX_LOGIN_BONUS rB ) 
	{
		// Subtracting A from B sorts descending: types 3 and 1 give 1 - 3 = -2, so the type 3 row
		// comes first. Equal types fall back to ID, highest first, which fixes an order that the
		// unstable List.Sort would not keep on its own.
		if( rA.TYPE != rB.TYPE ) return rB.TYPE - rA.TYPE;
		return rB.ID - rA.ID;
	}
}

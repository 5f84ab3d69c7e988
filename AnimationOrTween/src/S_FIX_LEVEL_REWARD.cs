/*
 * Parses a level reward row from fixed columns: the level, two rewards of type, ID and count, a
 * rank, then one byte flag per named group, 24 columns in all. The localized line is ignored, and
 * a null line leaves every field at 0.
 */
using System;

public class S_FIX_LEVEL_REWARD  : S_FIX_BASE
{
	protected int m_nRecv_Level;
	protected int m_nRank;
	protected int m_nItem1_Type;
	protected int m_nItem1_ID;
	protected int m_nItem1_Num;
	protected int m_nItem2_Type;
	protected int m_nItem2_ID;
	protected int m_nItem2_Num;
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

	public S_FIX_LEVEL_REWARD( string _line, string _line_local )
	{
		if( null != _line )
		{
			// Splitting on every comma means no field may itself contain a comma.
			string[] split = _line.Split( ',' );
			m_nID = ParseINT( split, 0 );
			m_nRecv_Level = ParseINT( split, 1 );
			// Item 1 takes columns 2 to 4 and item 2 columns 5 to 7, each as type, ID and count.
			m_nItem1_Type = ParseINT( split, 2 );
			m_nItem1_ID = ParseINT( split, 3 );
			m_nItem1_Num = ParseINT( split, 4 );
			m_nItem2_Type = ParseINT( split, 5 );
			m_nItem2_ID = ParseINT( split, 6 );
			m_nItem2_Num = ParseINT( split, 7 );
			// The rank comes after both items in the line, at column 8, although it is declared
			// second among the fields.
			m_nRank = ParseINT( split, 8 );
			// Columns 9 to 13 hold the GC, NICO, MOBA, ANDROID and IOS flags.
			m_nFlagGC = ParseBYTE( split, 9 );
			m_nFlagNICO = ParseBYTE( split, 10 );
			m_nFlagMOBA = ParseBYTE( split, 11 );
			m_nFlagANDROID = ParseBYTE( split, 12 );
			m_nFlagIOS = ParseBYTE( split, 13 );
            // Column 14 is HAN; columns 15 to 23 give three flags each to SC, TC and KR, always in
            // WEB, ANDROID, IOS order.
            m_nFlagHAN = ParseBYTE(split, 14);
            m_nFlagSC_WEB = ParseBYTE(split, 15);
            m_nFlagSC_ANDROID = ParseBYTE(split, 16);
            m_nFlagSC_IOS = ParseBYTE(split, 17);
            m_nFlagTC_WEB = ParseBYTE(split, 18);
            m_nFlagTC_ANDROID = ParseBYTE(split, 19);
            m_nFlagTC_IOS = ParseBYTE(split, 20);
            m_nFlagKR_WEB = ParseBYTE(split, 21);
            m_nFlagKR_ANDROID = ParseBYTE(split, 22);
            m_nFlagKR_IOS = ParseBYTE(split, 23);
		}
	}

	//==============================================================

	public int RECV_LEVEL
	{
		get { return m_nRecv_Level; }
	}
	public int ITEM1_TYPE
	{
		get { return m_nItem1_Type; }
	}
	public int ITEM1_ID
	{
		get { return m_nItem1_ID; }
	}
	public int ITEM1_NUM
	{
		get { return m_nItem1_Num; }
	}
	public int ITEM2_TYPE
	{
		get { return m_nItem2_Type; }
	}
	public int ITEM2_ID
	{
		get { return m_nItem2_ID; }
	}
	public int ITEM2_NUM
	{
		get { return m_nItem2_Num; }
	}
	/// <summary>
	/// Each flag getter returns the raw byte as parsed; nothing here turns it into a bool, so
	/// callers decide which values count as set.
	/// </summary>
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
}

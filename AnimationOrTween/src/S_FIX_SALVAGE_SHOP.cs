/*
 * Parses the salvage shop rows, each listing sixteen reward IDs, and the per-reward limit table
 * those IDs are passed into. Each shop constructor resolves its reward IDs to limit records
 * through MgrGVFix.FindDataSalvageShopLimit, so the shop holds the raw IDs and the matching limit
 * objects side by side. A limit row carries the reward type, ID and count, the points it costs, a
 * count limit and one byte flag per platform or region column. Both array classes store rows by
 * ID, and their FindByID returns null for an unknown ID.
 */
using System;

public class S_FIX_SALVAGE_SHOP : S_FIX_BASE
{
	public const int NUM_REWARD = 16;
	protected int[] m_arRewardFixID;
	protected S_FIX_SALVAGE_SHOP_LIMIT[] m_arRewardLimit;


	/**
	 * constructor
	 */
	public S_FIX_SALVAGE_SHOP(string _line, string _line_local)
	{
		if (_line != null)
		{
			// nParam walks the columns: the ID is column 0 and reward i is column i+1, so the
			// sixteen rewards fill columns 1 to 16.
			int nParam = 0;
			m_arRewardFixID = new int[NUM_REWARD];
			m_arRewardLimit = new S_FIX_SALVAGE_SHOP_LIMIT[NUM_REWARD];
			string[] tmpString = _line.Split(',');

			m_nID = ParseINT(tmpString, nParam++);

			for (int i = 0; i < NUM_REWARD; ++i)
			{
				m_arRewardFixID[i]	= ParseINT(tmpString, nParam++);
				// The lookup runs while this row is parsed, so the limit array holds whatever the
				// lookup returns at that moment. Entry i always pairs with reward ID i.
				m_arRewardLimit[i] = MgrGVFix.FindDataSalvageShopLimit(m_arRewardFixID[i]);
			}
		}
    }

	/// <summary>
	/// Both properties return the stored arrays themselves, so changes a caller makes alter this
	/// record. With a null line both arrays stay null.
	/// </summary>
	public int[] REWARD_FIX_ID
	{
		get { return m_arRewardFixID; }
	}
	public S_FIX_SALVAGE_SHOP_LIMIT[] REWARD_LIMIT
	{
		get { return m_arRewardLimit; }
	}

	public string GetRewardStr()
	{
		return string.Empty;
	}
}


public class S_FIX_ARRAY_SALVAGE_SHOP : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_SALVAGE_SHOP() { }
    
    public S_FIX_SALVAGE_SHOP FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id) == false)
        {
            return null;
        }

        return m_htData[_id] as S_FIX_SALVAGE_SHOP;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_SALVAGE_SHOP(_line, _line_local);
    }
}

/// <summary>
/// Flag columns are stored as raw bytes; this class gives them no meaning beyond exposing each one
/// through its own property.
/// </summary>
public class S_FIX_SALVAGE_SHOP_LIMIT : S_FIX_BASE
{
	protected int m_nRewardType;
	protected int m_nRewardID;
	protected int m_nRewardNum;
	protected int m_nNeedPoint;
	protected int m_nRewardNumLimit;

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

	/**
	 * constructor
	 */
	public S_FIX_SALVAGE_SHOP_LIMIT(string _line, string _line_local)
	{
		if (_line != null)
		{
			// Columns run in field order: ID 0, reward type 1, reward ID 2, reward count 3, needed
			// points 4 and count limit 5, then the fifteen flags in columns 6 to 20.
			int nParam = 0;
			string[] tmpString = _line.Split(',');

			m_nID				= ParseINT(tmpString, nParam++);
			m_nRewardType		= ParseINT(tmpString, nParam++);
			m_nRewardID			= ParseINT(tmpString, nParam++);
			m_nRewardNum		= ParseINT(tmpString, nParam++);
			m_nNeedPoint		= ParseINT(tmpString, nParam++);
			m_nRewardNumLimit	= ParseINT(tmpString, nParam++);
			m_nFlagGC			= ParseBYTE(tmpString, nParam++);
			m_nFlagNICO			= ParseBYTE(tmpString, nParam++);
			m_nFlagMOBA			= ParseBYTE(tmpString, nParam++);
			m_nFlagANDROID		= ParseBYTE(tmpString, nParam++);
			m_nFlagIOS			= ParseBYTE(tmpString, nParam++);
			m_nFlagHAN			= ParseBYTE(tmpString, nParam++);
			m_nFlagSC_WEB		= ParseBYTE(tmpString, nParam++);
			m_nFlagSC_ANDROID	= ParseBYTE(tmpString, nParam++);
			m_nFlagSC_IOS		= ParseBYTE(tmpString, nParam++);
			m_nFlagTC_WEB		= ParseBYTE(tmpString, nParam++);
			m_nFlagTC_ANDROID	= ParseBYTE(tmpString, nParam++);
			m_nFlagTC_IOS		= ParseBYTE(tmpString, nParam++);
			m_nFlagKR_WEB		= ParseBYTE(tmpString, nParam++);
			m_nFlagKR_ANDROID	= ParseBYTE(tmpString, nParam++);
			m_nFlagKR_IOS		= ParseBYTE(tmpString, nParam++);
		}
	}

	public int REWARD_TYPE
	{
		get { return m_nRewardType; }
	}
	public int REWARD_ID
	{
		get { return m_nRewardID; }
	}
	public int REWARD_NUM
	{
		get { return m_nRewardNum; }
	}
	public int NEED_POINT
	{
		get { return m_nNeedPoint; }
	}
	public int REWARD_NUM_LIMIT
	{
		get { return m_nRewardNumLimit; }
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

	public string GetRewardStr()
	{
		return string.Empty;
	}
}

public class S_FIX_ARRAY_SALVAGE_SHOP_LIMIT : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SALVAGE_SHOP_LIMIT() { }

	public S_FIX_SALVAGE_SHOP_LIMIT FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id) == false)
		{
			return null;
		}

		return m_htData[_id] as S_FIX_SALVAGE_SHOP_LIMIT;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SALVAGE_SHOP_LIMIT(_line, _line_local);
	}
}

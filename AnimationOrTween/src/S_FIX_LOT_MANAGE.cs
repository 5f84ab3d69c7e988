/*
 * Turns one comma-separated lottery management row, plus an optional localized row, into a record,
 * and combines its stored prices with live sale state from MgrGVPlayer.PAYMENT to decide sale
 * status and the shown price. S_FIX_ARRAY_LOT_MANAGE's CreateData builds one S_FIX_LOT_MANAGE per
 * row, and FindByID returns it by the ID from column 0. The sale methods query PAYMENT on every
 * call instead of caching, so their answers follow the player's current state.
 */
using UnityEngine;
using System;

public class	S_FIX_LOT_MANAGE : S_FIX_BASE
{
    protected byte      m_nCategory			= 0;
	protected ushort	m_nBannerCGID		= 0;
	protected byte		m_nProbabilityID	= 0;
	protected byte		m_nRarityTableID	= 0;
	protected byte		m_nTermID			= 0;
	protected ushort	m_nVariousNum		= 0;
	protected byte		m_nGetNum			= 0;
	protected byte		m_nGetPoint			= 0;
	protected byte		m_nChargeID			= 0;
	protected byte		m_nOptionKind		= 0;
	protected byte		m_nOptionID			= 0;
	protected byte		m_nItemID			= 0;
	protected ushort	m_nSalePrice		= 0;
	protected ushort	m_nRecommend1		= 0;
	protected ushort	m_nRecommend2		= 0;
	protected ushort	m_nRecommend3		= 0;
	protected byte		m_nRetryNum			= 0;
	protected byte		m_nFlagSC_WEB		= 0;
	protected byte		m_nFlagSC_ANDROID	= 0;
	protected byte		m_nFlagSC_IOS		= 0;
	protected byte		m_nFlagTC_WEB		= 0;
	protected byte		m_nFlagTC_ANDROID	= 0;
	protected byte		m_nFlagTC_IOS		= 0;
	protected byte		m_nFlagKR_WEB		= 0;
	protected byte		m_nFlagKR_ANDROID	= 0;
	protected byte		m_nFlagKR_IOS		= 0;
	protected byte		m_nFlagJPN			= 0;	
    protected bool      m_bFlagDispProb     = false;

	/// <summary>
	/// These defaults give an unbounded window when no data row is passed; a parsed row replaces
	/// both with columns 3 and 4.
	/// </summary>
	protected DateTime	m_dtBegin			= DateTime.MinValue;
	protected DateTime	m_dtEnd				= DateTime.MaxValue;

	protected string	m_strName			= string.Empty;
	protected string	m_strExp			= string.Empty;

	/// <summary>
	/// Column positions are fixed from 0 to 30, so inserting a column means shifting every later
	/// index below.
	/// </summary>
	public S_FIX_LOT_MANAGE(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] aryToken		= _line.Split(',');
			
			m_nID					= ParseINT(aryToken, 0);
			m_nCategory				= ParseBYTE(aryToken, 1);
			m_nBannerCGID			= ParseUSHORT(aryToken, 2);
			m_dtBegin				= ParseDATE(aryToken, 3);
			m_dtEnd					= ParseDATE(aryToken, 4);
			m_nProbabilityID		= ParseBYTE(aryToken, 5);
			m_nRarityTableID		= ParseBYTE(aryToken, 6);
			m_nTermID				= ParseBYTE(aryToken, 7);
			m_nVariousNum			= ParseUSHORT(aryToken, 8);
			m_nGetNum				= ParseBYTE(aryToken, 9);
			m_nGetPoint				= ParseBYTE(aryToken, 10);
			m_nChargeID				= ParseBYTE(aryToken, 11);
			m_nOptionKind			= ParseBYTE(aryToken, 12);
			m_nOptionID				= ParseBYTE(aryToken, 13);
			m_nItemID				= ParseBYTE(aryToken, 14);
			m_nSalePrice			= ParseUSHORT(aryToken, 15);
			m_nRecommend1			= ParseUSHORT(aryToken, 16);
			m_nRecommend2			= ParseUSHORT(aryToken, 17);
			m_nRecommend3			= ParseUSHORT(aryToken, 18);
			m_nRetryNum				= ParseBYTE(aryToken, 19);
			m_nFlagSC_WEB			= ParseBYTE(aryToken, 20);
			m_nFlagSC_ANDROID		= ParseBYTE(aryToken, 21);
			m_nFlagSC_IOS			= ParseBYTE(aryToken, 22);
			m_nFlagTC_WEB			= ParseBYTE(aryToken, 23);
			m_nFlagTC_ANDROID		= ParseBYTE(aryToken, 24);
			m_nFlagTC_IOS			= ParseBYTE(aryToken, 25);
			m_nFlagKR_WEB			= ParseBYTE(aryToken, 26);
			m_nFlagKR_ANDROID		= ParseBYTE(aryToken, 27);
			m_nFlagKR_IOS			= ParseBYTE(aryToken, 28);
			m_nFlagJPN				= ParseBYTE(aryToken, 29);
            byte _nFlagDispProb     = ParseBYTE(aryToken, 30);
            // Any nonzero byte counts as true, so a column value of 2 still enables the flag.
            m_bFlagDispProb         = (0 < _nFlagDispProb);
		}

		// The localized row is index, name, description. Token 0 must parse as an integer or
		// int.Parse throws, it is passed with the ID parsed above to CheckLocalizeIndex, and fewer
		// than three tokens throws on aryToken[2].
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] aryToken		= _line_local.Split(',');

			CheckLocalizeIndex(m_nID, int.Parse(aryToken[0]));

			m_strName = aryToken[1];
			m_strExp  = aryToken[2];
		}
	}

	//-----------------------------------------
	// Get/Set
	//-----------------------------------------
    public int CATEGORY { get { return m_nCategory; } }
    public int BANNER_CGID { get { return m_nBannerCGID; } }
    public DateTime BEGIN { get { return m_dtBegin; } }
    public DateTime END { get { return m_dtEnd; } }

    public int PROBABILITY_ID { get { return m_nProbabilityID; } }
    public int RARITY_TABLE_ID { get { return m_nRarityTableID; } }

    public int TERM_ID { get { return m_nTermID; } }
    public int VARIOUS_NUM { get { return m_nVariousNum; } }
    
    public int GET_NUM { get { return m_nGetNum; } }
    public int GET_POINT { get { return m_nGetPoint; } }
    public int CHARGE_ID { get { return m_nChargeID; } }
    public int OPTION_KIND { get { return m_nOptionKind; } }
    public int OPTION_ID { get { return m_nOptionID; } }
    public int ITEM_ID { get { return m_nItemID; } }

    public int SALE_PRICE { get { return m_nSalePrice; } }
    public int RECOMMEND1 { get { return m_nRecommend1; } }
    public int RECOMMEND2 { get { return m_nRecommend2; } }
    public int RECOMMEND3 { get { return m_nRecommend3; } }
    public int RETRY_NUM { get { return m_nRetryNum; } }
    public byte FLAG_SC_WEB { get { return m_nFlagSC_WEB; } }
    public byte FLAG_SC_ANDROID { get { return m_nFlagSC_ANDROID; } }
    public byte FLAG_SC_IOS { get { return m_nFlagSC_IOS; } }
    public byte FLAG_TC_WEB { get { return m_nFlagTC_WEB; } }
    public byte FLAG_TC_ANDROID { get { return m_nFlagTC_ANDROID; } }
    public byte FLAG_TC_IOS { get { return m_nFlagTC_IOS; } }
    public byte FLAG_KR_WEB { get { return m_nFlagKR_WEB; } }
    public byte FLAG_KR_ANDROID { get { return m_nFlagKR_ANDROID; } }
    public byte FLAG_KR_IOS { get { return m_nFlagKR_IOS; } }
    public byte FLAG_JPN { get { return m_nFlagJPN; } }
    public bool FLAG_DISP_PROB { get { return m_bFlagDispProb; } }

    /// <summary>
    /// True only when PAYMENT marks this ID on sale and some sale price exists, either the table's
    /// SALE_PRICE or a nonzero price from PAYMENT.
    /// </summary>
    public bool IsSale()
    {
        if ( MgrGVPlayer.PAYMENT.IsLotSale(ID) )
        {
            if ( SALE_PRICE != 0 ||
                 MgrGVPlayer.PAYMENT.GetLotSalePrice(ID) != 0 )
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Narrower than IsSale: the table's SALE_PRICE is ignored, and only a nonzero PAYMENT price
    /// counts.
    /// </summary>
    public bool IsDiscountSale()
    {
        if ( MgrGVPlayer.PAYMENT.IsLotSale(ID) && MgrGVPlayer.PAYMENT.GetLotSalePrice(ID) != 0 )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Priority is PAYMENT sale price, then SALE_PRICE, then VARIOUS_NUM. On sale with a PAYMENT
    /// price of 0 and SALE_PRICE 150 it returns 150; with no sale active it returns VARIOUS_NUM
    /// whatever the sale columns hold.
    /// </summary>
    public int GetPrice()
    {
        if ( MgrGVPlayer.PAYMENT.IsLotSale(ID) )
        {
            if ( MgrGVPlayer.PAYMENT.GetLotSalePrice(ID) != 0 )
            {
                return MgrGVPlayer.PAYMENT.GetLotSalePrice(ID);
            }
            else if ( SALE_PRICE != 0 )
            {
                return SALE_PRICE;
            }
        }
        return VARIOUS_NUM;
    }
        
    /// <summary>
    /// Requires all three recommendation columns to be nonzero; when this returns true, GetRandID
    /// cannot return 0.
    /// </summary>
    public bool IsRecommend()
    {
        if ( m_nRecommend1 == 0 || 
             m_nRecommend2 == 0 || 
             m_nRecommend3 == 0 )
        {
            return false;
        }

        return true;
    }

    public int GetRandID()
    {
        // The integer overload of Random.Range excludes its maximum, so nRand is 1, 2 or 3 with
        // equal chance, one per recommendation slot.
        int nRand = UnityEngine.Random.Range(1, 4);

        switch ( nRand )
        {
        case 1: return m_nRecommend1;
        case 2: return m_nRecommend2;
        case 3: return m_nRecommend3;
        }

        return 0;
    }

	public string NAME			{ get { return m_strName; } }
	public string EXP			{ get { return m_strExp; } }

    public bool IsDispProb() { return m_bFlagDispProb; }
}

public class	S_FIX_ARRAY_LOT_MANAGE : S_FIX_ARRAY_BASE
{
	public	S_FIX_ARRAY_LOT_MANAGE()				: base() { }

	/// <summary>
	/// Returns null both for an unknown ID and when the stored entry is not an S_FIX_LOT_MANAGE,
	/// since the as cast yields null.
	/// </summary>
	public S_FIX_LOT_MANAGE FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id) == false)
			return null;
		
		return m_htData[_id] as S_FIX_LOT_MANAGE;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_LOT_MANAGE(_line, _line_local);
	}
}

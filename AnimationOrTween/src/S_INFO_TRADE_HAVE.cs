/// <summary>
/// Holds one trade-goods entry: a goods ID and name looked up through MgrGVFix, a count, per-unit
/// sale and cost values, and a weight kept equal to the count. Totals multiply the count by the
/// per-unit value, and UIDs come from a static counter shared by all instances.
/// </summary>
public class S_INFO_TRADE_HAVE
{
	/// <summary>
	/// Shared across instances and advanced only by GetNewUID, which pre-increments, so the first
	/// UID handed out is 1.
	/// </summary>
	public static int s_nUID = 0;

	// 変更できない
	int m_nUID;

	// インデックス
	int m_nIndex = 0;
	// 交易品
	int m_nTradeGoodsID = 0;
	// 数量
	int m_nNum;
	// 重量
	int m_nWeight;
	string m_strName = string.Empty;
	// 売却額
	int m_nSale;
	int m_nCost;

	//================================================
	// プロパティ
	//================================================
	public int UID			{ get { return m_nUID; } }
	public int INDEX		{ get { return m_nIndex; } }
	public int TRADE_GOODS_ID		{ get { return m_nTradeGoodsID; } }
	public int NUM			{ get { return m_nNum; } }
	public string NAME		{ get { return m_strName; } }
	public int SALE			{ get { return m_nSale; } }
	public int WEIGHT		{ get { return m_nWeight; } }
	public int COST			{ get { return m_nCost; } }

	//================================================
	// メソッド
	//================================================
	public void Init( int nUID, int nIndex, int nGoodsID, int nNum, int nSale, int nCost )
	{
		m_nUID		= nUID;
		m_nIndex	= nIndex;
		m_nNum		= nNum;
		m_nSale		= nSale;
		m_nCost		= nCost;

		// When the lookup returns null, the goods ID, name and weight keep their previous values;
		// Clear resets them to 0 and empty.
		S_FIX_TRADE_GOODS rFixTradeGoods = MgrGVFix.FindDataTradeGoods( nGoodsID );

		if ( rFixTradeGoods != null ) {
			m_nTradeGoodsID	= rFixTradeGoods.ID;
			m_strName		= rFixTradeGoods.NAME;
			// Weight is set equal to the count when initialised; SetNum and Decl keep it so.
			m_nWeight		= m_nNum;
		}
	}

	/// <summary>
	/// The UID is not reset.
	/// </summary>
	public void Clear()
	{
		m_nIndex		= 0;
		m_nTradeGoodsID	= 0;
		m_nNum			= 0;
		m_strName		= string.Empty;
		m_nSale			= 0;
		m_nWeight		= 0;
		m_nCost			= 0;
	}

	public int GetTotalSale()
	{
		// For example, 5 units at a sale value of 120 give 600.
		return m_nNum * m_nSale;
	}

	public int GetTotalCost()
	{
		return m_nNum * m_nCost;
	}

	public int GetTotalWeight()
	{
		return m_nWeight;
	}

	public void Decl( int nVal )
	{
		m_nNum -= nVal;
		m_nWeight = m_nNum;
	}

	public static int GetNewUID() 
	{
		return ++s_nUID;
	}

	public void SetNum( int nNum )
	{
		m_nNum = nNum;
		m_nWeight = m_nNum;
	}

	public void SetIndex( int nIndex )
	{
		m_nIndex = nIndex;
	}
	public void SetSale( int Sale )
	{
		m_nSale = Sale;
	}

}

/*
 * Holds one market listing of trade goods, with an index, price, count and reserve, filled only
 * when its goods ID is found through MgrGVFix. It also sorts goods definitions by CP or by name:
 * OrderBy picks one of the static comparers and sorts a copy of the list.
 */
using System;
using System.Collections.Generic;

public class S_INFO_TRADE_MARKET
{
	int m_nIndex = 0;
	int m_nTradeGoodsID = 0;
	string m_strName = string.Empty;
	int m_nPrice = 0;
	int m_nNum = 0;
	int m_nReserve = 0;


	//================================================
	// プロパティ
	//================================================
	public int INDEX { get { return m_nIndex; } }
	public int TRADE_GOODS_ID { get { return m_nTradeGoodsID; } }
	public string NAME { get { return m_strName; } }
	public int PRICE { get { return m_nPrice; } }
	public int NUM { get { return m_nNum; } }
	public int RESERVE { get { return m_nReserve; } }



	//================================================
	// メソッド
	//================================================
	public void Init( int nIndex, int nGoodsID, int nBuy, int nNum )
	{
		S_FIX_TRADE_GOODS rFixTradeGoods = MgrGVFix.FindDataTradeGoods( nGoodsID );
		// An unknown goods ID clears the entry and returns, and Clear leaves m_nIndex unchanged.
		if ( rFixTradeGoods == null ) {
			Clear();
			return;
		}

		m_nIndex			= nIndex;
		m_nPrice			= nBuy;
		m_nNum				= nNum;
		m_nReserve			= 0;
		m_nTradeGoodsID		= rFixTradeGoods.ID;
		m_strName			= rFixTradeGoods.NAME;
	}

	public void Clear()
	{
		m_nTradeGoodsID = 0;
		m_strName		= string.Empty;
		m_nPrice		= 0;
		m_nNum			= 0;
		m_nReserve		= 0;
	}

	public int GetTotalBuy()
	{
		// For example, 4 units at price 250 give 1000.
		return m_nNum * m_nPrice;
	}

	public void Decl( int nNum )
	{
		m_nNum -= nNum;
	}

	public static List<S_FIX_TRADE_GOODS> OrderBy( List<S_FIX_TRADE_GOODS> arList, GVWndAlbumTrade.E_SORT eSort )
	{
		// ソートしたので入れ替え
		var arOut = new List<S_FIX_TRADE_GOODS>(arList);


		// The copy leaves the caller's list untouched, and a sort value not handled here returns
		// the copy in its original order. List.Sort is not stable, so items with equal keys may
		// change order.
		switch ( eSort ) {
		case GVWndAlbumTrade.E_SORT.CP_ASC:
			arOut.Sort( CompareCpAsc );
			break;
		case GVWndAlbumTrade.E_SORT.CP_DES:
			arOut.Sort( CompareCpDsc );
			break;
		case GVWndAlbumTrade.E_SORT.NAME:
			arOut.Sort( CompareNameAsc );
			break;
		}

		return arOut;
	}

	public static Int32 CompareCpAsc( S_FIX_TRADE_GOODS rA, S_FIX_TRADE_GOODS rB )
	{
		int nA = rA.CP;
		int nB = rB.CP;


		return nA - nB;
	}

	public static Int32 CompareCpDsc( S_FIX_TRADE_GOODS rA, S_FIX_TRADE_GOODS rB )
	{
		int nA = rA.CP;
		int nB = rB.CP;


		return nB - nA;
	}

	public static Int32 CompareNameAsc( S_FIX_TRADE_GOODS rA, S_FIX_TRADE_GOODS rB )
	{
		// 文字列のソート順を返すので、StringComparerを使う
		var eComparer = StringComparer.Create( new System.Globalization.CultureInfo( "zh-CHT" ), true );
		// The comparer uses the zh-CHT culture with ignoreCase set to true, so names that differ
		// only in case compare as equal.
		string strA = rA.NAME;
		string strB = rB.NAME;


		return eComparer.Compare( strA, strB );
	}
}

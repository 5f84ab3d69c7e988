#region USING
using System;
using UnityEngine;
#endregion

/// <summary>
/// S_FIX_PLAYER_VIP
/// </summary>
public class S_FIX_PLAYER_VIP : S_FIX_BASE
{
	#region Member Variables
	/// <summary>特典(1番目)：種別</summary>
	protected int							m_nItem1_Type;
	/// <summary>特典(1番目)：種別ID</summary>
	protected int							m_nItem1_ID;
	/// <summary>特典(1番目)：種別数</summary>
	protected int							m_nItem1_Num;
	/// <summary>特典(2番目)：種別</summary>
	protected int							m_nItem2_Type;
	/// <summary>特典(2番目)：種別ID</summary>
	protected int							m_nItem2_ID;
	/// <summary>特典(2番目)：種別数</summary>
	protected int							m_nItem2_Num;
	/// <summary>中国 SP表示フラグ</summary>
	protected int							m_nFlag_CH_SP;
	/// <summary>中国 SP価格</summary>
	protected int							m_nPrice_CH_SP;
	/// <summary>中国 Web表示フラグ</summary>
	protected int							m_nFlag_CH_WEB;
	/// <summary>中国 Web価格</summary>
	protected int							m_nPrice_CH_WEB;
	/// <summary>台湾 Web表示フラグ</summary>
	protected int							m_nFlag_TW;
	/// <summary>台湾 Web価格</summary>
	protected int							m_nPrice_TW;
	/// <summary>韓国 SP表示フラグ</summary>
	protected int							m_nFlag_KR_SP;
	/// <summary>韓国 SP価格</summary>
	protected int							m_nPrice_KR_SP;
	/// <summary>韓国 Web表示フラグ</summary>
	protected int							m_nFlag_KR_WEB;
	/// <summary>韓国 Web価格</summary>
	protected int							m_nPrice_KR_WEB;

	
	
	#endregion

	#region Member Functions
	/// <summary>Constructor.</summary>
	public S_FIX_PLAYER_VIP(string _line, string _line_local)
	{
		// Only the data line is read, so VIP records never carry localized text.
		if(_line != null)
		{
			string[] _tokens = _line.Split(',');

			// There are 17 fixed columns: ID, two reward triples (type, ID, count), then five
			// display-flag and price pairs by region and platform.
			m_nID					= ParseINT(_tokens, 0);	//!< ID.
			m_nItem1_Type			= ParseINT(_tokens, 1);	//!< 特典(1番目)：種別.
			m_nItem1_ID				= ParseINT(_tokens, 2);	//!< 特典(1番目)：ID.
			m_nItem1_Num			= ParseINT(_tokens, 3);	//!< 特典(1番目)：数.
			m_nItem2_Type			= ParseINT(_tokens, 4);	//!< 特典(2番目)：種別.
			m_nItem2_ID				= ParseINT(_tokens, 5);	//!< 特典(2番目)：ID.
			m_nItem2_Num			= ParseINT(_tokens, 6);	//!< 特典(2番目)：数.
			// From here on each region's flag column is immediately followed by its price column.
			m_nFlag_CH_SP			= ParseINT(_tokens, 7);	//!< 中国 SP表示フラグ.
			m_nPrice_CH_SP			= ParseINT(_tokens, 8);	//!< 中国 SP価格.
			m_nFlag_CH_WEB			= ParseINT(_tokens, 9);	//!< 中国 Web表示フラグ.
			m_nPrice_CH_WEB			= ParseINT(_tokens, 10);	//!< 中国 Web価格.
			m_nFlag_TW				= ParseINT(_tokens, 11);	//!< 台湾 Web表示フラグ.
			m_nPrice_TW				= ParseINT(_tokens, 12);	//!< 台湾 Web価格.
			m_nFlag_KR_SP			= ParseINT(_tokens, 13);	//!< 韓国 SP表示フラグ.
			m_nPrice_KR_SP			= ParseINT(_tokens, 14);	//!< 韓国 SP価格.
			m_nFlag_KR_WEB			= ParseINT(_tokens, 15);	//!< 韓国 Web表示フラグ.
			m_nPrice_KR_WEB			= ParseINT(_tokens, 16);	//!< 韓国 Web価格.
			
		}
	}
	#endregion
	#region Properties 
	/// <summary>特典(1番目)：種別</summary>
	public int ITEM1_TYPE{ get{ return m_nItem1_Type;}}
	/// <summary>特典(1番目)：種別ID</summary>
	public int ITEM1_ID{ get{ return m_nItem1_ID;}}
	/// <summary>特典(1番目)：種別数</summary>
	public int ITEM1_NUM{ get{ return m_nItem1_Num;}}
	/// <summary>特典(2番目)：種別</summary>
	public int ITEM2_TYPE{ get{ return m_nItem2_Type;}}
	/// <summary>特典(2番目)：種別ID</summary>
	public int ITEM2_ID{ get{ return m_nItem2_ID;}}
	/// <summary>特典(2番目)：種別数</summary>
	public int ITEM2_NUM{ get{ return m_nItem2_Num;}}
	/// <summary>中国 SP表示フラグ</summary>
	public int FLAG_CH_SP{ get{ return m_nFlag_CH_SP;}}
	/// <summary>中国 SP価格</summary>
	public int PRICE_CH_SP{ get{ return m_nPrice_CH_SP;}}
	/// <summary>中国 Web表示フラグ</summary>
	public int FLAG_CH_WEB{ get{ return m_nFlag_CH_WEB;}}
	/// <summary>中国 Web価格</summary>
	public int PRICE_CH_WEB{ get{ return m_nPrice_CH_WEB;}}
	/// <summary>台湾 Web表示フラグ</summary>
	public int FLAG_TW{ get{ return m_nFlag_TW;}}
	/// <summary>台湾 Web価格</summary>
	public int PRICE_TW{ get{ return m_nPrice_TW;}}
	/// <summary>韓国 SP表示フラグ</summary>
	public int FLAG_KR_SP{ get{ return m_nFlag_KR_SP;}}
	/// <summary>韓国 SP価格</summary>
	public int PRICE_KR_SP{ get{ return m_nPrice_KR_SP;}}
	/// <summary>韓国 Web表示フラグ</summary>
	public int FLAG_KR_WEB{ get{ return m_nFlag_KR_WEB;}}
	/// <summary>韓国 Web価格</summary>
	public int PRICE_KR_WEB{ get{ return m_nPrice_KR_WEB;}}

	
	#endregion
}

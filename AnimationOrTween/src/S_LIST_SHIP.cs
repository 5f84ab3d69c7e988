/*
 * Splits the server ship data into three lists by STATE: the fleet, reserve ships and homebase
 * ships. It also keeps the rebuild limit sent with that data. Each list has its own add, count and
 * lookup methods, and GetShipByUIDFromAll searches the three lists in order. Init clears
 * everything, then refills it.
 */
using System.Collections.Generic;

/*===========================================================================*/
/*! 艦隊リストクラス
 *
*/

public class S_LIST_SHIP
{
	/*---------------------------------------------------------------------*/
	//! Private
	private	List<S_INFO_SHIP>	m_arShip;
	/// <summary>
	/// Ships whose source STATE is 1.
	/// </summary>
	private	List<S_INFO_SHIP>	m_arReserveShip;
	/// <summary>
	/// Ships whose source STATE is 4.
	/// </summary>
	private	List<S_INFO_SHIP>	m_arHomebaseShip;
	/// <summary>
	/// Copied from REBUILD_LIMIT at the end of Init and set to 0 by ClearShip; nothing else here
	/// changes it.
	/// </summary>
	private	int					m_nShipRebuildTimes;

	/*---------------------------------------------------------------------*/
	//! Public

	/*===========================================================================*/
	/*! コンストラクター
	 *	@param  nothing
	 *	@retval nothing
	*/
	
	public S_LIST_SHIP()
	{
		m_arShip				= new List<S_INFO_SHIP>();
		m_arReserveShip			= new List<S_INFO_SHIP>();
		m_arHomebaseShip		= new List<S_INFO_SHIP>();
		m_nShipRebuildTimes		= 0;
	}

	/*===========================================================================*/
	/*! プロパティ
	 *	@param  ClearTime
	 *	@retval nothing
	*/
	public List<S_INFO_SHIP> SHIP_ARRAY
	{
		get { return m_arShip; }
	}
	public List<S_INFO_SHIP> RESERVE_SHIP_ARRAY
	{
		get { return m_arReserveShip; }
	}
	public List<S_INFO_SHIP> HOMEBASE_SHIP_ARRAY
	{
		get { return m_arHomebaseShip; }
	}
	public int REBUILD_TIME_REMAIN
	{
		get { return m_nShipRebuildTimes; }
	}

	/*===========================================================================*/
	/*! 初期設定
	 *	@param  S_UT_SHIP
	 *	@retval nothing
	*/
	public void Init( S_UT_SHIP rUtShip )
	{
		ClearShip();
		
		// Every source index gets an info object built from index i, which is then routed by
		// STATE: 0 to the fleet, 1 to reserve and 4 to homebase. Any other state is logged and the
		// object is dropped.
		for( int i = 0;i < rUtShip.UID.Length;i++ )
		{
			S_INFO_SHIP rInfoShip = new S_INFO_SHIP();
			
			rInfoShip.Init( rUtShip, i );

			// 艦隊へ
			if( rUtShip.STATE[i] == 0 )
			{
				AddShip( rInfoShip );
			}
			// 予備艦へ
			else if( rUtShip.STATE[i] == 1 )
			{
				AddReserve( rInfoShip );
			}
			// 修復艦へ
			else if( rUtShip.STATE[i] == 4 )
			{
				AddHomebase( rInfoShip );
			}
			else
			{
				UnityEngine.Debug.LogError("Not regist ship. state="+rUtShip.STATE[i]);
			}
		}
		
		// クエスト用逆算初期化
		m_nShipRebuildTimes	= rUtShip.REBUILD_LIMIT;
	}

	/*===========================================================================*/
	/*! 艦隊の艦リストをクリアする
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void ClearShip()
	{
		m_arShip.Clear();
		m_arReserveShip.Clear();
		m_arHomebaseShip.Clear();
		// Resetting the rebuild count here means that, after Init, it holds exactly the
		// REBUILD_LIMIT just received.
		m_nShipRebuildTimes			= 0;
	}

	/*===========================================================================*/
	/*! 艦隊の艦リスト追加
	 *	@param  S_INFO_SHIP
	 *	@retval nothing
	*/
	public void AddShip( S_INFO_SHIP rShip )
	{
		m_arShip.Add( rShip );
	}

	/*===========================================================================*/
	/*! 艦の数を取得
	 *	@param  nothing
	 *	@retval int
	*/
	public int GetShipCount()
	{
		// Counts only fleet ships with a nonzero UID; the reserve and homebase counts return the
		// raw list size instead. Example: fleet UIDs {3,0,8} give 2.
		int nCount = 0;
		
		foreach( S_INFO_SHIP rInfoShip in m_arShip )
		{
			if( rInfoShip.UID != 0 )
			{
				nCount++;
			}
		}

		return nCount;
	}

	/*===========================================================================*/
	/*! 艦の末尾UIDを取得
	 *	@param  nothing
	 *	@retval int
	*/
	public S_INFO_UID GetLastUID()
	{
		// An empty fleet returns a UID built from 0; otherwise the last entry's UID is returned,
		// whatever its value.
		int nLastIndex = m_arShip.Count - 1;

		if( nLastIndex < 0 )
		{
			return new S_INFO_UID(0);
		}
		
		return m_arShip[nLastIndex].UID;
	}

	/*===========================================================================*/
	/*! 艦を取得
	 *	@param  int
	 *	@retval S_INFO_SHIP
	*/
	public S_INFO_SHIP GetShipByUID( S_INFO_UID rUID )
	{
		// Returns the first fleet ship with this UID, or null.
		return m_arShip.Find( k => k.UID == rUID );
	}
	/*===========================================================================*/
	/*! 艦を取得
	 *	@param  int
	 *	@retval S_INFO_SHIP
	*/
	public S_INFO_SHIP GetShipByIndex( int nIndex )
	{
		// An index at or past the end of the fleet list returns null.
		if( m_arShip.Count <= nIndex )
		{
			return null;
		}
		
		return m_arShip[nIndex];
	}

	/*===========================================================================*/
	/*! 予備艦リスト追加
	 *	@param  S_INFO_SHIP
	 *	@retval nothing
	*/
	public void AddReserve( S_INFO_SHIP rShip )
	{
		m_arReserveShip.Add( rShip );
	}

	/*===========================================================================*/
	/*! 予備艦の数を取得
	 *	@param  nothing
	 *	@retval int
	*/
	public int GetReserveShipCount()
	{
		return m_arReserveShip.Count;
	}

	/*===========================================================================*/
	/*! 予備艦を取得	*UID指定
	 *	@param  int
	 *	@retval S_INFO_SHIP
	*/
	public S_INFO_SHIP GetReserveShipByUID( S_INFO_UID rUID )
	{
		return m_arReserveShip.Find( k => k.UID == rUID );
	}
	/*===========================================================================*/
	/*! 予備艦を取得	*添字指定
	 *	@param  int
	 *	@retval S_INFO_SHIP
	*/
	public S_INFO_SHIP GetReserveShipByIndex( int nIndex )
	{
		// Same bounds rule as GetShipByIndex, applied to the reserve list.
		if( m_arReserveShip.Count <= nIndex )
		{
			return null;
		}
		
		return m_arReserveShip[nIndex];
	}

	/*===========================================================================*/
	/*! 帰投艦リスト追加
	 *	@param  S_INFO_SHIP
	 *	@retval nothing
	*/
	public void AddHomebase( S_INFO_SHIP rShip )
	{
		m_arHomebaseShip.Add( rShip );
	}

	/*===========================================================================*/
	/*! 帰投艦の数を取得
	 *	@param  nothing
	 *	@retval int
	*/
	public int GetHomebaseShipCount()
	{
		return m_arHomebaseShip.Count;
	}

	/*===========================================================================*/
	/*! 帰投艦を取得	*UID指定
	 *	@param  int
	 *	@retval S_INFO_SHIP
	*/
	public S_INFO_SHIP GetHomebaseShipByUID( S_INFO_UID rUID )
	{
		return m_arHomebaseShip.Find( k => k.UID == rUID );
	}
	/*===========================================================================*/
	/*! 帰投艦を取得	*添字指定
	 *	@param  int
	 *	@retval S_INFO_SHIP
	*/
	public S_INFO_SHIP GetHomebaseShipByIndex( int nIndex )
	{
		// Same bounds rule, applied to the homebase list.
		if( m_arHomebaseShip.Count <= nIndex )
		{
			return null;
		}
		
		return m_arHomebaseShip[nIndex];
	}

	/*===========================================================================*/
	/*! 艦IDから艦情報データを取得する
	 *	@param  int
	 *	@retval S_INFO_SHIP
	*/

	public S_INFO_SHIP GetShipByUIDFromAll( S_INFO_UID rUID )
	{
		// 艦あり
		S_INFO_SHIP rShip = GetShipByUID( rUID );
		// The lists are searched in order: fleet, reserve, then homebase. The first list that
		// holds the UID wins, and null means none does.
		if( rShip != null )
		{
			return rShip;
		}

		// 予備艦
		rShip = GetReserveShipByUID( rUID );
		if( rShip != null )
		{
			return rShip;
		}

		// 帰投艦
		rShip = GetHomebaseShipByUID( rUID );
		if( rShip != null )
		{
			return rShip;
		}

		return null;
	}
};


/*===========================================================================*/
/*! て　の終り
*/

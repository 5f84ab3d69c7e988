/*
 * Holds the ships under repair, built from a server S_UT_SHIP_REPAIR, together with the remodel
 * cost sent in the same data. Init clears the list, copies the cost and adds one entry for each
 * source index. Ships can then be fetched by UID or by index.
 */
using System;
using System.Collections.Generic;

/*===========================================================================*/
/*! 修復艦リストクラス
 *
*/

public class S_LIST_SHIP_REPAIR
{
	/*---------------------------------------------------------------------*/
	//! Private
	private List<S_INFO_SHIP_REPAIR>	m_arShipRepair;
	/// <summary>
	/// Set from REMODEL_COST by each Init; ClearShip does not reset it.
	/// </summary>
	private int							m_nRemodelCost;

	/*---------------------------------------------------------------------*/
	//! Public

	/*===========================================================================*/
	/*! コンストラクター
	 *	@param  nothing
	 *	@retval nothing
	*/
	
	public S_LIST_SHIP_REPAIR()
	{
		m_arShipRepair	= new List<S_INFO_SHIP_REPAIR>();
	}

	/*===========================================================================*/
	/*! プロパティ
	 *	@param  ClearTime
	 *	@retval nothing
	*/
	public List<S_INFO_SHIP_REPAIR> SHIP_ARRAY
	{
		get { return m_arShipRepair; }
	}
	public int REMODEL_COST
	{
		get { return m_nRemodelCost; }
	}

	/*===========================================================================*/
	/*! 初期設定
	 *	@param  S_UT_REPAIR
	 *	@retval nothing
	*/
	public void Init( S_UT_SHIP_REPAIR rUTRepair )
	{
		ClearShip();
		
		// 改修費用
		this.m_nRemodelCost	= rUTRepair.REMODEL_COST;

		// No slot is skipped here: every source index becomes an entry, whatever its UID.
		for( int i = 0;i < rUTRepair.UID.Length;i++ )
		{
			S_INFO_SHIP_REPAIR rShipRepair = new S_INFO_SHIP_REPAIR();
			
			rShipRepair.Init( rUTRepair, i );

			AddShip( rShipRepair );
		}
	}

	/*===========================================================================*/
	/*! 艦隊の艦リストをクリアする
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void ClearShip()
	{
		m_arShipRepair.Clear();
	}

	/*===========================================================================*/
	/*! 艦隊の艦リスト追加
	 *	@param  S_INFO_SHIP
	 *	@retval nothing
	*/
	public void AddShip( S_INFO_SHIP_REPAIR rShip )
	{
		m_arShipRepair.Add( rShip );
	}

	/*===========================================================================*/
	/*! 艦を取得
	 *	@param  int
	 *	@retval S_INFO_SHIP
	*/
	public S_INFO_SHIP_REPAIR GetShipByUID( S_INFO_UID rUID )
	{
		// Returns the first repair entry with this UID, or null.
		return m_arShipRepair.Find( k => k.UID == rUID );
	}
	/*===========================================================================*/
	/*! 艦を取得
	 *	@param  int
	 *	@retval S_INFO_SHIP
	*/
	public S_INFO_SHIP_REPAIR GetShipByIndex( int nIndex )
	{
		// An index at or past the end of the list returns null.
		if( m_arShipRepair.Count <= nIndex )
		{
			return null;
		}
		
		return m_arShipRepair[nIndex];
	}
};


/*===========================================================================*/
/*! て　の終り
*/

/*
 * Holds the owned ship blueprints, filled either from an S_UT_BLUEPRINT or from three parallel
 * arrays. Both Init overloads skip zero UIDs, record the raw slot count, and replace the list with
 * its sorted order from S_INFO_SHIP_BLUEPRINT.OrderBy. Lookups by UID return the entry or its
 * FIX_ID. Clear and Add are protected, so outside code can only refill the list through Init.
 */
using System;
using System.Collections.Generic;

/*===========================================================================*/
/*! ドッグ設計図リストクラス
 *
*/

public class S_LIST_SHIP_BLUEPRINT
{
	/*---------------------------------------------------------------------*/
	//! Private
	private List< S_INFO_SHIP_BLUEPRINT >	m_arBluePrints;
	/// <summary>
	/// The raw slot count from the last Init, zero UIDs included, or the value given to SetNum. It
	/// is not kept in step with the list's Count.
	/// </summary>
	private int								m_nNum;

	/*---------------------------------------------------------------------*/
	//! Public

	/*===========================================================================*/
	/*! コンストラクター
	 *	@param  nothing
	 *	@retval nothing
	*/
	
	public S_LIST_SHIP_BLUEPRINT()
	{
		m_arBluePrints = new List<S_INFO_SHIP_BLUEPRINT>();
	}

	/*===========================================================================*/
	/*! プロパティ
	 *	@param  ClearTime
	 *	@retval nothing
	*/
	public List< S_INFO_SHIP_BLUEPRINT > SHIP_BLUEPRINTS_ARRAY
	{
		get { return m_arBluePrints; }
	}

	/*===========================================================================*/
	/*! 行動済艦配列更新 S_UT_POINTから
	 *	@param  S_UT_POINT
	 *	@retval nothing
	*/
	public void Init( S_UT_BLUEPRINT rUtBluePrints )
	{
		// Clear runs first, so Init replaces the contents instead of adding to them. At the end,
		// the field is reassigned to what OrderBy returns, so a list reference taken earlier
		// through SHIP_BLUEPRINTS_ARRAY may not be the one held now.
		Clear();
		
		// 情報を取得
		for( int i=0; i < rUtBluePrints.UID.Length; i++ )
		{
			// Zero UIDs are skipped, but m_nNum takes the full array length. Example: UIDs {5,0,7}
			// give two entries and a GetNum of 3.
			if( rUtBluePrints.UID[i] == 0 )
			{
				continue;
			}
			
			Add( new S_INFO_SHIP_BLUEPRINT( rUtBluePrints, i ) );
		}
		
		// 数量を保持
		m_nNum = rUtBluePrints.UID.Length;;

		// ポイント類型ごとに並び替える
		m_arBluePrints	= S_INFO_SHIP_BLUEPRINT.OrderBy( m_arBluePrints );
	}
	/// <summary>
	/// Same flow as the other Init. arPrintID and arLockFlag are read at every nonzero UID index,
	/// so they must be at least as long as arUID.
	/// </summary>
	public void Init( ulong[] arUID, UInt16[] arPrintID, byte[] arLockFlag )
	{
		Clear();
		
		// 情報を取得
		for( int i=0; i < arUID.Length; i++ )
		{
			if( arUID[i] == 0 )
			{
				continue;
			}
			
			Add( new S_INFO_SHIP_BLUEPRINT( arUID[i], arPrintID[i], arLockFlag[i] ) );
		}
		
		// 数量を保持
		m_nNum = arUID.Length;;

		// ポイント類型ごとに並び替える
		m_arBluePrints	= S_INFO_SHIP_BLUEPRINT.OrderBy( m_arBluePrints );
	}

	/*===========================================================================*/
	/*! 設計図情報検索
	 *	@param  S_INFO_UID
	 *	@retval S_INFO_SHIP_BLUEPRINT
	*/
	public S_INFO_SHIP_BLUEPRINT Find( S_INFO_UID nUID )
	{
		// Compares whole UID objects, while the ulong overload compares UID.ID with the raw value.
		// Both return the first match or null.
		return m_arBluePrints.Find( k => k.UID == nUID );
	}
	/*===========================================================================*/
	/*! 設計図情報検索
	 *	@param  ulong
	 *	@retval S_INFO_SHIP_BLUEPRINT
	*/
	public S_INFO_SHIP_BLUEPRINT Find( ulong nUID )
	{
		return m_arBluePrints.Find( k => k.UID.ID == nUID );
	}

	/*===========================================================================*/
	/*! 設計図固定情報検索
	 *	@param  S_INFO_UID
	 *	@retval int
	*/
	public int GetFixID( S_INFO_UID nUID )
	{
		// Returns 0 when no blueprint has this UID.
		S_INFO_SHIP_BLUEPRINT rInfo	= Find( nUID );
		if( rInfo != null )
		{
			return rInfo.FIX_ID;
		}
		
		return 0;
	}
	/*===========================================================================*/
	/*! 設計図固定情報検索
	 *	@param  ulong
	 *	@retval int
	*/
	public int GetFixID( ulong nUID )
	{
		// The raw value is wrapped in an S_INFO_UID, so the lookup goes through the UID-object
		// Find.
		S_INFO_SHIP_BLUEPRINT rInfo	= Find( new S_INFO_UID( nUID ) );
		if( rInfo != null )
		{
			return rInfo.FIX_ID;
		}
		
		return 0;
	}


	/*===========================================================================*/
	/*! 個数取得
	 *	@param  nothing
	 *	@retval int
	*/
	public int GetNum()
	{
		return m_nNum;
	}

	/*===========================================================================*/
	/*! 個数設定
	 *	@param  int
	 *	@retval nothing
	*/
	public void SetNum( int nNum )
	{
		m_nNum = nNum;
	}

	/*===========================================================================*/
	/*! 設計図リストクリア
	 *	@param  nothing
	 *	@retval nothing
	*/
	protected void Clear()
	{
		// Resets the slot count along with the list; Init sets the count again after filling.
		m_nNum	= 0;
		
		m_arBluePrints.Clear();
	}

	/*===========================================================================*/
	/*! 設計図リスト追加
	 *	@param  S_INFO_SHIP_BLUEPRINT
	 *	@retval nothing
	*/
	protected void Add( S_INFO_SHIP_BLUEPRINT rPrint )
	{
		m_arBluePrints.Add( rPrint );
	}
};


/*===========================================================================*/
/*! て　の終り
*/

using System.Collections.Generic;

/*===========================================================================*/
/*! ドッグ艦パーツリストクラス
 *
*/

public class S_LIST_SHIP_PARTS
{
	/*---------------------------------------------------------------------*/
	//! Private
	private List< S_INFO_SHIP_PART >		m_arParts;
	/// <summary>
	/// Add bumps this for every part, and Init then overwrites it with the raw slot count.
	/// </summary>
	private int								m_nNum;

	/*---------------------------------------------------------------------*/
	//! Public

	/*===========================================================================*/
	/*! コンストラクター
	 *	@param  nothing
	 *	@retval nothing
	*/
	
	public S_LIST_SHIP_PARTS()
	{
		m_arParts = new List<S_INFO_SHIP_PART>();
	}

	/*===========================================================================*/
	/*! プロパティ
	 *	@param  ClearTime
	 *	@retval nothing
	*/
	public List< S_INFO_SHIP_PART > SHIP_PARTS_ARRAY
	{
		get { return m_arParts; }
	}

	/*===========================================================================*/
	/*! 
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void Init( S_UT_SHIP_PARTS rUtShipParts )
	{
		Clear();
		
		// 情報を取得
		for( int i=0; i < rUtShipParts.UID.Length; i++ )
		{
			if( rUtShipParts.UID[i] == 0 )
			{
				continue;
			}

			// Each Add here also raises m_nNum, but the assignment below replaces that tally.
			Add( new S_INFO_SHIP_PART( rUtShipParts, i ) );
		}
		
		// 数量を保持
		m_nNum = rUtShipParts.UID.Length;;

		// ポイント類型ごとに並び替える
		m_arParts	= S_INFO_SHIP_PART.OrderBy( m_arParts );
	}

	/*===========================================================================*/
	/*! 艦パーツリストクリア
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void Clear()
	{
		// Clear leaves m_nNum as it is, so later Add calls count up from the old value until Init
		// or SetNum sets it.
		m_arParts.Clear();
	}

	/*===========================================================================*/
	/*! 艦パーツリスト追加
	 *	@param  S_INFO_SHIP_PART
	 *	@retval nothing
	*/
	public void Add( S_INFO_SHIP_PART rPart )
	{
		m_arParts.Add( rPart );
		
		// 数量を保持
		m_nNum++;
	}

	/*===========================================================================*/
	/*! 艦パーツ情報検索
	 *	@param  S_INFO_UID
	 *	@retval S_INFO_SHIP_PART
	*/
	public S_INFO_SHIP_PART Find( S_INFO_UID nUID )
	{
		return m_arParts.Find( k => k.UID == nUID );
	}
	/*===========================================================================*/
	/*! 艦パーツ情報検索
	 *	@param  ulong
	 *	@retval S_INFO_SHIP_PART
	*/
	public S_INFO_SHIP_PART Find( ulong nUID )
	{
		return m_arParts.Find( k => k.UID.ID == nUID );
	}

	/*===========================================================================*/
	/*! 艦パーツ固定情報検索
	 *	@param  S_INFO_UID
	 *	@retval int
	*/
	public int GetFixID( S_INFO_UID nUID )
	{
		S_INFO_SHIP_PART rInfo	= Find( nUID );
		if( rInfo != null )
		{
			return rInfo.FIX_ID;
		}
		
		return 0;
	}
	/*===========================================================================*/
	/*! 艦パーツ固定情報検索
	 *	@param  ulong
	 *	@retval int
	*/
	public int GetFixID( ulong nUID )
	{
		S_INFO_SHIP_PART rInfo	= Find( new S_INFO_UID( nUID ) );
		if( rInfo != null )
		{
			return rInfo.FIX_ID;
		}
		
		return 0;
	}

	/*===========================================================================*/
	/*! 艦パーツ状態検索
	 *	@param  S_INFO_UID
	 *	@retval int
	*/
	public int GetState( S_INFO_UID nUID )
	{
		S_INFO_SHIP_PART rInfo	= Find( nUID );
		if( rInfo != null )
		{
			return rInfo.STATE;
		}
		
		// Returns 0 when the part is missing, which cannot be told apart from a real state of 0.
		return 0;
	}
	/*===========================================================================*/
	/*! 艦パーツ状態検索
	 *	@param  ulong
	 *	@retval int
	*/
	public int GetState( ulong nUID )
	{
		S_INFO_SHIP_PART rInfo	= Find( new S_INFO_UID( nUID ) );
		if( rInfo != null )
		{
			return rInfo.STATE;
		}
		
		return 0;
	}

	/*===========================================================================*/
	/*! 艦パーツ上昇値検索
	 *	@param  ulong
	 *	@retval int
	*/
	public int GetUpgradeBonus( ulong nUID )
	{
		S_INFO_SHIP_PART rInfo	= Find( new S_INFO_UID( nUID ) );
		if( rInfo != null )
		{
			return rInfo.UPGRADE_BONUS;
		}
		
		return 0;
	}

	/*===========================================================================*/
	/*! 艦パーツ強化回数検索
	 *	@param  ulong
	 *	@retval int
	*/
	public int GetUpgradeCount( ulong nUID )
	{
		S_INFO_SHIP_PART rInfo	= Find( new S_INFO_UID( nUID ) );
		if( rInfo != null )
		{
			return rInfo.UPGRADE_COUNT;
		}
		
		return 0;
	}

	/*===========================================================================*/
	/*! 要素数
	 *	@param  nothing
	 *	@retval int
	*/
	public int Count()
	{
		return m_arParts.Count;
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
};


/*===========================================================================*/
/*! て　の終り
*/

/*
 * Wraps a registered S_UT_RENTAL, whose PLAYER_ID array sets the entry count and whose other
 * arrays hold per-player values at the same index. Each getter scans PLAYER_ID for the requested
 * ID and reads the parallel array at that index, or returns a default. IsValid runs a chain of
 * checks on one index, including the login ID and the player block list.
 */
using System;

/*===========================================================================*/
/*! レンタルクラス
 *
*/

public class S_LIST_RENTAL
{
	/*---------------------------------------------------------------------*/
	//! Private
	private S_UT_RENTAL m_rRental;

	/*---------------------------------------------------------------------*/
	//! Public

	/*===========================================================================*/
	/*! コンストラクター
	 *	@param  nothing
	 *	@retval nothing
	*/
	
	public S_LIST_RENTAL()
	{
	}

	/*===========================================================================*/
	/*! プロパティ
	 *	@param  nothing
	 *	@retval nothing
	*/
	public int COUNT
	{
		// COUNT is 0 until Register is called and again after Clear, so every lookup loop then
		// runs zero times and returns its fallback.
		get { return ( ( m_rRental != null ) ? m_rRental.PLAYER_ID.Length : 0 ); }
	}

	/*===========================================================================*/
	/*! プロパティ
	 *	@param  nothing
	 *	@retval nothing
	*/
	public S_UT_RENTAL LIST
	{
		get { return m_rRental; }
	}

	/*===========================================================================*/
	/*! 取得
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void Register( S_UT_RENTAL rRental )
	{
		// Stores the reference, not a copy, so later changes to rRental are seen here.
		m_rRental = rRental;
	}

	/*===========================================================================*/
	/*! クリア
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void Clear()
	{
		m_rRental = null;
	}

	/*===========================================================================*/
	/*! インデクサ取得
	 *	@param	UInt64
	 *	@retval Int32
	*/
	public int GetIndex( UInt64 nTargetID )
	{
		int	num = COUNT;
		
		for( int i=0; i<num; i++ )
		{
			// The UInt64 argument is cast to Int64 to match the stored PLAYER_ID type. The first
			// matching index wins, and -1 means not found.
			if( (Int64)nTargetID == m_rRental.PLAYER_ID[i] )
			{
				return i;
			}
		}

		return -1;
	}

	/*===========================================================================*/
	/*! 名取得
	 *	@param	UInt64
	 *	@retval string
	*/
	public string GetName( UInt64 nTargetID )
	{
		int	num = COUNT;
		
		for( int i=0; i<num; i++ )
		{
			if( (Int64)nTargetID == m_rRental.PLAYER_ID[i] )
			{
				// Name, level, ship name and ship ID all use the same search. Each parallel array
				// must be at least as long as PLAYER_ID, and a missing ID returns string.Empty or
				// 0.
				return m_rRental.PLAYER_NAME[i];
			}
		}

		return string.Empty;
	}

	/*===========================================================================*/
	/*! レベル取得
	 *	@param	UInt64
	 *	@retval Int32
	*/
	public Int32 GetLevel( UInt64 nTargetID )
	{
		int	num = COUNT;
		
		for( int i=0; i<num; i++ )
		{
			if( (Int64)nTargetID == m_rRental.PLAYER_ID[i] )
			{
				return m_rRental.PLAYER_LV[i];
			}
		}

		return 0;
	}

	/*===========================================================================*/
	/*! 艦名取得
	 *	@param	UInt64
	 *	@retval string
	*/
	public string GetShipName( UInt64 nTargetID )
	{
		int	num = COUNT;
		
		for( int i=0; i<num; i++ )
		{
			if( (Int64)nTargetID == m_rRental.PLAYER_ID[i] )
			{
				return m_rRental.SHIP_NAME[i];
			}
		}

		return string.Empty;
	}

	/*===========================================================================*/
	/*! 艦ID取得
	 *	@param	UInt64
	 *	@retval byte
	*/
	public byte GetShipID( UInt64 nTargetID )
	{
		int	num = COUNT;
		
		for( int i=0; i<num; i++ )
		{
			if( (Int64)nTargetID == m_rRental.PLAYER_ID[i] )
			{
				return m_rRental.SHIP_ID[i];
			}
		}

		return 0;
	}

	/*===========================================================================*/
	/*! レンタル可能をチェック判定
	 *	@param	Int32
	 *	@retval Boolean
	*/
	public Boolean IsValid( Int32 nIndex )
	{
		//-------------------------------------
		// 配列の範囲チェック
		if( ( nIndex < 0 ) || ( m_rRental.PLAYER_ID.Length <= nIndex ) )
		{
			// The checks run in order and the first failure returns false: index range, empty slot
			// (PLAYER_ID 0), the logged-in player's own entry, AP_ID 0, and finally the block
			// list.
			return false;
		}

		//-------------------------------------
		// プレイヤーID無しチェック
		if( m_rRental.PLAYER_ID[nIndex] == 0 )
		{
			return false;
		}

		//-------------------------------------
		// 自分チェック
		if( m_rRental.PLAYER_ID[nIndex] == (Int64)MgrGVConnection.Inst.LOGIN_ID )
		{
			return false;
		}

		//-------------------------------------
		// 捜索中チェック
		if( m_rRental.AP_ID[nIndex] == 0 )
		{
			return false;
		}

		// Blocked players are rejected last, after the checks that only read the arrays.
		if( MgrGVPlayer.BLOCK_LIST.IsBlock( m_rRental.PLAYER_ID[nIndex] ) )
		{
			return false;
		}

		return true;
	}
};


/*===========================================================================*/
/*! て　の終り
*/

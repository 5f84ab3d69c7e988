/*
 * Holds the player's ruin entries, built from a server S_UT_RUIN, and answers questions about them
 * by joining with fixed data from MgrGVFix. The join goes through POINT_BASE_ID: a point and a
 * ruin base match when those IDs agree. The queries find the ruin being searched at a point, a
 * ruin's dig progress, and the ruin bases that can be explored at a point.
 */
using System;
using System.Collections.Generic;

/*===========================================================================*/
/*! リーインリストクラス
 *
*/

public class S_LIST_RUIN
{
	/*---------------------------------------------------------------------*/
	//! Private
	private List<S_INFO_RUIN>	m_arRuin;

	/*---------------------------------------------------------------------*/
	//! Public

	/*===========================================================================*/
	/*! コンストラクター
	 *	@param  nothing
	 *	@retval nothing
	*/
	
	public S_LIST_RUIN()
	{
		m_arRuin = new List<S_INFO_RUIN>();
	}

	/*===========================================================================*/
	/*! 初期化
	 *	@param  S_UT_UIN
	 *	@retval nothing
	*/
	public void Init( S_UT_RUIN rUtRuin )
	{
		Clear();

		// Slots with ID 0 are skipped. PROGRESS and STATE are read at the same index, and STATE is
		// cast to E_DIG_RUIN_SEARCH.
		for(int i = 0;i < rUtRuin.ID.Length; i++)
		{
			if( rUtRuin.ID[i] == 0 )
			{
				continue;
			}

			S_INFO_RUIN rInfoRuin = new S_INFO_RUIN();

			rInfoRuin.SetDataFromFix( rUtRuin.ID[i], rUtRuin.PROGRESS[i],(E_DIG_RUIN_SEARCH)rUtRuin.STATE[i] );
			
			Add( rInfoRuin );
		}
	}
	
	/*===========================================================================*/
	/*! リストをクリアする
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void Clear()
	{
		m_arRuin.Clear();
	}

	/*===========================================================================*/
	/*! リスト追加
	 *	@param  S_INFO_RUIN
	 *	@retval nothing
	*/
	public void Add( S_INFO_RUIN rRuin )
	{
		m_arRuin.Add( rRuin );
	}

	/*===========================================================================*/
	/*! 遺跡捜索中を返す
	 *	@param  int
	 *	@retval S_INFO_RUIN
	*/
	public S_INFO_RUIN GetProgressRuin( int _nPointID )
	{
		// An unknown point returns null before the list is scanned.
		S_FIX_POINT		rFixPoint	= MgrGVFix.FindDataPoint( _nPointID );
		if( rFixPoint == null )
		{
			return	null;
		}
		
		for(int i = 0;i < m_arRuin.Count; i++)
		{
			if( (m_arRuin[i].STATE != E_DIG_RUIN_SEARCH.DISCOVERED) &&
                ( m_arRuin[i].STATE != E_DIG_RUIN_SEARCH.SEARCH ) )
            {
                // Only ruins in the DISCOVERED or SEARCH state count as being searched; the first
                // one on the same point base is returned.
                continue;
            }

            S_FIX_RUIN_BASE	rFixRuinBase	= MgrGVFix.FindDataRuinBase( m_arRuin[i].ID );

			if( rFixRuinBase.POINT_BASE_ID == rFixPoint.POINT_BASE_ID )
			{
                return m_arRuin[i];
			}
		}

		return	null;
	}

	/*===========================================================================*/
	/*! 遺跡捜索中の遺跡の調査進捗率を返す
	 *	@param  int
	 *	@retval byte
	*/
	public byte GetProgressDig( int _nRuinID )
	{
		S_FIX_RUIN	rFixRuin	= MgrGVFix.FindDataRuin( _nRuinID );
		if( rFixRuin == null )
		{
			return	0;
		}
		
		int	nLevel	= MgrGVFix.GetArrayRuin().GetLevel( rFixRuin );
		
		for(int i = 0;i < m_arRuin.Count; i++)
		{
			if(m_arRuin[i].ID != rFixRuin.RUIN_BASE_ID)
			{
				continue;
			}
			
			// The level comes from the numeric state value minus 3, and a ruin matches when nLevel
			// equals that level plus one, that is, when STATE equals nLevel + 2. Example: with
			// nLevel 2, a ruin whose STATE value is 4 matches and its PROGRESS is returned.
			int	level	= (int)m_arRuin[i].STATE - 3;
			if( nLevel == ( level + 1 ) )
			{
				return m_arRuin[i].PROGRESS;
			}
		}

		// No matching ruin gives 100, while missing fixed ruin data returns 0 earlier.
		return	100;
	}

	/*===========================================================================*/
	/*! 捜索可能遺跡リストを返す
	 *	@param  int
	 *	@retval List<S_FIX_RUIN_BASE>
	*/
	public List<S_FIX_RUIN_BASE> GetEnableExploreList( int nPointID, Boolean bChkProgress = false )
	{
		List<S_FIX_RUIN_BASE>	subList	= new List<S_FIX_RUIN_BASE>();
		
		//-------------------------------------
		// 調査隊が編成されていないポイントを選択しているとき
		if( nPointID == 0 )
		{
			// Point 0, an unknown point, and a point with POINT_BASE_ID 0 all return an empty
			// list, never null.
			return	subList;
		}
		
		S_FIX_POINT	rFixPoint	= MgrGVFix.FindDataPoint( nPointID );
		if( rFixPoint == null )
		{
			return	subList;
		}

		if( rFixPoint.POINT_BASE_ID == 0 )
		{
			return	subList;
		}
		
		//-------------------------------------
		// サーバーから受信した情報を精査する
		
		// 遺跡番号により探索可能かを調べる
		if( bChkProgress == true )
		{
			// With bChkProgress set, only ruins at COMPLETE or beyond are listed; the enum
			// order is what makes this comparison work.
			for( int i=0; i<m_arRuin.Count; i++ )
			{
				if( m_arRuin[i].STATE < E_DIG_RUIN_SEARCH.COMPLETE )
				{
					continue;
				}

				S_FIX_RUIN_BASE	rFixRuinBase	= MgrGVFix.FindDataRuinBase( m_arRuin[i].ID );
				if( rFixRuinBase == null )
				{
					continue;
				}

				if( rFixRuinBase.POINT_BASE_ID == rFixPoint.POINT_BASE_ID )
				{
					subList.Add( rFixRuinBase );
				}
			}
		}
		else
		{
			// Without bChkProgress, every ruin on the point base is listed whatever its state.
			// Both branches skip ruins that have no fixed base data.
			for( int i=0; i<m_arRuin.Count; i++ )
			{
				S_FIX_RUIN_BASE	rFixRuinBase	= MgrGVFix.FindDataRuinBase( m_arRuin[i].ID );
				if( rFixRuinBase == null )
				{
					continue;
				}

				if( rFixRuinBase.POINT_BASE_ID == rFixPoint.POINT_BASE_ID )
				{
					subList.Add( rFixRuinBase );
				}
			}
		}

		return	subList;
	}

	/*===========================================================================*/
	/*! 遺跡データを返す
	 *	@param  int
	 *	@retval S_INFO_RUIN
	*/
	public S_INFO_RUIN GetInfoRuin( int _nRuinID )
	{
		foreach(S_INFO_RUIN rInfoRuin in m_arRuin)
		{
			if(	rInfoRuin.ID	== _nRuinID )
			{
				// Returns the first ruin with this ID, or null.
				return	rInfoRuin;
			}
		}

		return	null;
	}
};


/*===========================================================================*/
/*! て　の終り
*/

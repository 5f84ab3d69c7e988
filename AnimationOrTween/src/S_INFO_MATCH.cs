/*
 * Holds a match opponent together with the player's match counters: battle points, rating, fever
 * status and win/loss totals from a basic packet, plus ship and card objects built per slot from a
 * match-target packet. Unlike the ladder class, each list always has four entries, with null in
 * empty slots, so slot numbers index the lists directly. UpdateBtlPoint advances battle-point
 * recovery and the fever timer from elapsed wall-clock time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class S_INFO_MATCH
{
	protected int m_nPoint;
	protected int m_nPointToRecover;
	protected int m_nRating;
	protected int m_nFerverKind;
	protected int m_nFerverToEnd;
	protected int m_nBtlCount;
	protected int m_nBtlWin;
	protected int m_nBtlLose;
	protected DateTime m_dtBPUpdate = DateTime.Now;
	
	protected S_UT_MATCH_TARGET m_rUtMatch;
	protected List<S_INFO_SHIP> m_arShip;
	protected List<S_INFO_CARD> m_arAP;
	protected List<S_INFO_CARD> m_arBP;
	protected List<S_INFO_CARD> m_arCP;
	
	public S_INFO_MATCH()
	{
	}

	public S_UT_MATCH_TARGET UT_MATCH			{ get { return m_rUtMatch;					} }
	public int      		 BTL_POINT			{ get { return m_nPoint;					} }
	public int               BTL_POINT_TO_RECOVER	{ get { return m_nPointToRecover;   } }
	public int               RATING				{ get { return m_nRating;					} }
	public int               FERVER_KIND		{ get { return m_nFerverKind;				} }
	public int               FERVER_TO_END		{ get { return m_nFerverToEnd;			} }
	public int               BTL_COUNT			{ get { return m_nBtlCount;					} }
	public int               BTL_WIN				{ get { return m_nBtlWin;					} }
	public int               BTL_LOSE			{ get { return m_nBtlLose;					} }

	/// <summary>
	/// Without arWaveResist, every active ship gets a wave-resist value of 2. With it, the array is
	/// read at the slot index.
	/// </summary>
	public void Init( S_UT_MATCH_TARGET rUtMatch, S_UT_MATCH_BASIC rUtBasic, byte[] arWaveResist = null )
	{
		 m_arShip = new List<S_INFO_SHIP>();
		 m_arAP   = new List<S_INFO_CARD>();
		 m_arBP   = new List<S_INFO_CARD>();
		 m_arCP   = new List<S_INFO_CARD>();
		
		m_rUtMatch = rUtMatch;
		
		InitBasic(rUtBasic);
		
		for( int i = 0; i < 4; ++i )
		{
			// The null placeholder keeps each list aligned with slot numbers 0 to 3.
			if( IsActiveShip(i) == false )
			{
				m_arShip.Add( null );
				m_arAP.Add( null );
				m_arBP.Add( null );
				m_arCP.Add( null );
				continue;
			}
			
			S_INFO_SHIP rShip = new S_INFO_SHIP();
			if( arWaveResist != null )
				rShip.Init( m_rUtMatch, i, 0, arWaveResist[i] );
			else
				rShip.Init( m_rUtMatch, i, 0, 2 );
			m_arShip.Add( rShip );

			S_INFO_CARD rAcc = new S_INFO_CARD();
			rAcc.Init( m_rUtMatch, E_OFFICER_POW_KIND.AP, i, 0 );
			m_arAP.Add( rAcc );

			S_INFO_CARD rWgt = new S_INFO_CARD();
			rWgt.Init( m_rUtMatch, E_OFFICER_POW_KIND.BP, i, 0 );
			m_arBP.Add( rWgt );

			S_INFO_CARD rRat = new S_INFO_CARD();
			rRat.Init( m_rUtMatch, E_OFFICER_POW_KIND.CP, i, 0 );
			m_arCP.Add( rRat );
		}
	}
	
	public void InitBasic( S_UT_MATCH_BASIC rUtBasic )
	{
		m_nPoint              = rUtBasic.BTL_PT;
		m_nPointToRecover     = rUtBasic.BTL_PT_RECOVER;
		m_nRating             = rUtBasic.RATING;
		m_nFerverKind         = rUtBasic.FERVER_KIND;
		m_nFerverToEnd        = rUtBasic.FERVER_END;
		m_nBtlCount           = rUtBasic.BTL_COUNT;
		m_nBtlWin             = rUtBasic.BTL_WIN;
		m_nBtlLose            = rUtBasic.BTL_LOSE;
		m_dtBPUpdate	      = DateTime.Now;
	}
	
	public void SetBtlPoint( int nBP ) { m_nPoint = nBP; }
	
	public bool IsActive()
	{
		return (m_rUtMatch != null);
	}
	
	public bool IsActiveShip( int nIndex )
	{
		if( IsActive() == false ) return false;
		
		switch( nIndex )
		{
			case 0:	return (m_rUtMatch.SHIP1_KIND[0] != 0);
			case 1:	return (m_rUtMatch.SHIP2_KIND[0] != 0);
			case 2:	return (m_rUtMatch.SHIP3_KIND[0] != 0);
			case 3:	return (m_rUtMatch.SHIP4_KIND[0] != 0);
		}
		
		return false;
	}
	
	public S_INFO_SHIP GetShip( int nIndex )
	{
		if( IsActive() == false || IsActiveShip(nIndex) == false ) return null;
		
		return m_arShip[nIndex];
	}

	public S_INFO_CARD GetBtlCap( int nIndex )
	{
		if( IsActive() == false || IsActiveShip(nIndex) == false ) return null;
		
		// A battle card whose ID is 0 is treated as absent and also gives null.
		if( m_arBP[nIndex].ID == 0 ) return null;
		
		return m_arBP[nIndex];
	}

	public S_INFO_CARD GetAdvCap( int nIndex )
	{
		if( IsActive() == false || IsActiveShip(nIndex) == false ) return null;
		
		return m_arAP[nIndex];
	}

	public S_INFO_CARD GetTradeCap( int nIndex )
	{
		if( IsActive() == false || IsActiveShip(nIndex) == false ) return null;
		
		return m_arCP[nIndex];
	}
	
	public string GetName()
	{
		if( IsActive() == false ) return string.Empty;
		
		return m_rUtMatch.PLAYER_NAME[0];
	}
	
	/// <summary>
	/// With no opponent loaded, the nation ID falls back to 1.
	/// </summary>
	public int GetNationID()
	{
		if( IsActive() == false ) return 1;
		
		return m_rUtMatch.PLAYER_NATION[0];
	}
	
	public void Clear()
	{
		m_rUtMatch = null;
	}

	/// <summary>
	/// Applies elapsed whole seconds to both timers. The timestamp moves on every call made at
	/// least a second after the last, even at full points. Battle points recover at 1800 seconds
	/// each: with 2000 seconds left and 300 elapsed, 1700 / 1800 rounds up to 1 missing point,
	/// giving 5. The fever counter counts up, and once it passes 600, the fever kind and the
	/// counter both return to 0.
	/// </summary>
	public void UpdateBtlPoint()
	{
		TimeSpan tSpan = DateTime.Now - m_dtBPUpdate;
		if( tSpan.TotalSeconds < 1 ) return;
		
		if( m_nPoint < 6 )
		{
			m_nPointToRecover = Math.Max( 0, m_nPointToRecover - (int)tSpan.TotalSeconds );
		
			int nRemain = Mathf.CeilToInt( (float)m_nPointToRecover / 1800.0f );
			m_nPoint = (byte)Mathf.Clamp( 6 - nRemain, 0, 6 );
		}
		
		if( m_nFerverKind > 0 )
		{
			m_nFerverToEnd += (int)tSpan.TotalSeconds;
			
			if( m_nFerverToEnd > 600 ) 
			{
				m_nFerverToEnd = 0;
				m_nFerverKind = 0;
			}
		}
		
		m_dtBPUpdate = DateTime.Now;
	}
}

/*
 * Holds ladder PvP state: battle points, win/loss counts and ratings copied from a basic-info
 * packet, a ranking table from a ranking packet, and ship and card objects built per slot from a
 * match-target packet. Init must run before the ship and card getters, because it builds the lists
 * they index. InitBasic and the ranking Init can be called again on their own to refresh figures.
 * Clear drops the match target, after which every getter returns null or a default. UpdateBtlPoint
 * regenerates battle points from wall-clock time between server updates.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class S_INFO_LADDER_PVP
{
	protected int m_nPoint;
	protected int m_nPointToRecover;
	protected int m_nBtlCount;
	protected int m_nBtlWin;
	protected int m_nBtlLose;
	protected int m_nBtlDraw;
	protected byte m_nHintFlag;
	protected int m_nPlayerRating;
	protected int m_nTargetRating;
	protected int m_nPlayerRank;
	protected int m_nTargetRank;
	protected int m_nChangeCnt;
	/// <summary>
	/// Time of the last battle-point recalculation. UpdateBtlPoint measures elapsed seconds from
	/// here, and InitBasic resets it when server figures arrive.
	/// </summary>
	protected DateTime m_dtBPUpdate = DateTime.Now;
	
	protected int m_nPlayerRanking;
	protected int m_nTargetRanking;
	protected bool m_bRewardFlag = false;
	
	protected string[] m_arName;
	protected int[]    m_arRating;
	protected int[]    m_arRanking;
	
	protected S_UT_MATCH_TARGET m_rUtPVP;
	protected List<S_INFO_SHIP> m_arShip;
	protected List<S_INFO_CARD> m_arAP;
	protected List<S_INFO_CARD> m_arBP;
	protected List<S_INFO_CARD> m_arCP;
	
	E_BATTLE_PVP_RANK	m_eRankFlag;
	int 				m_nDiffRating;
	
	public S_INFO_LADDER_PVP()
	{
	}

	public S_UT_MATCH_TARGET UT_PVP					{ get { return m_rUtPVP;			} }
	public int      		 BTL_POINT				{ get { return m_nPoint;			} }
	public int               BTL_POINT_TO_RECOVER	{ get { return m_nPointToRecover;   } }
	public int               BTL_COUNT				{ get { return m_nBtlCount;			} }
	public int               BTL_WIN				{ get { return m_nBtlWin;			} }
	public int               BTL_LOSE				{ get { return m_nBtlLose;			} }
	public int               BTL_DRAW				{ get { return m_nBtlDraw;			} }
	public int               HINT_FLAG				{ get { return m_nHintFlag;			} }
	public int               PLAYER_RATING			{ get { return m_nPlayerRating;		} }
	public int               TARGET_RATING			{ get { return m_nTargetRating;		} }
	public int               PLAYER_RANK			{ get { return m_nPlayerRank;		} }
	public int               TARGET_RANK			{ get { return m_nTargetRank;		} }
	public int               CHANGE_CNT				{ get { return m_nChangeCnt;		} }
	
	public int SELF_RANKING { get { return m_nPlayerRanking; } }
	public int TARGET_RANKING { get { return m_nTargetRanking; } }
	public bool REWARD_FLAG { get { return m_bRewardFlag; } }
	public string[] NAME { get { return m_arName; } }
	public int[] RATING { get { return m_arRating; } }
	public int[] RANKING { get { return m_arRanking; } }

	public E_BATTLE_PVP_RANK RANK_FLAG		{ get {return m_eRankFlag; } }
	public int DIFF_RATING					{ get {return m_nDiffRating; } }
	
	/// <summary>
	/// The lists are rebuilt on each call and hold entries only for active slots, so they are
	/// compacted: with slots 0 and 2 active, each list has two entries. The match target must be
	/// stored before the loop because IsActiveShip reads it. arWaveResist is indexed by slot
	/// number, so it needs an entry at each active slot's index.
	/// </summary>
	public void Init( S_UT_PVP_BASIC_INFO rUtBasic, S_UT_MATCH_TARGET rUtMatch , byte[] arWaveResist )
	{
		m_arShip = new List<S_INFO_SHIP>();
		m_arAP   = new List<S_INFO_CARD>();
		m_arBP   = new List<S_INFO_CARD>();
		m_arCP   = new List<S_INFO_CARD>();

		m_rUtPVP = rUtMatch;
		
		InitBasic(rUtBasic);
		
		for( int i = 0; i < 4; ++i )
		{
			if( IsActiveShip(i) == false ) continue;
			
			S_INFO_SHIP rShip = new S_INFO_SHIP();
			rShip.Init( m_rUtPVP, i, 0, arWaveResist[i] );
			m_arShip.Add( rShip );

			S_INFO_CARD rAcc = new S_INFO_CARD();
			rAcc.Init( m_rUtPVP, E_OFFICER_POW_KIND.AP, i, 0 );
			m_arAP.Add( rAcc );

			S_INFO_CARD rWgt = new S_INFO_CARD();
			rWgt.Init( m_rUtPVP, E_OFFICER_POW_KIND.BP, i, 0 );
			m_arBP.Add( rWgt );

			S_INFO_CARD rRat = new S_INFO_CARD();
			rRat.Init( m_rUtPVP, E_OFFICER_POW_KIND.CP, i, 0 );
			m_arCP.Add( rRat );
		}
	}
	
	/// <summary>
	/// Copies the server counters and resets the recovery timestamp, so time before this call is
	/// not counted again by UpdateBtlPoint. The player's own ranking is not set here; it comes from
	/// the ranking Init.
	/// </summary>
	public void InitBasic( S_UT_PVP_BASIC_INFO rUtBasic )
	{
		m_nPlayerRating = rUtBasic.PLAYER_RATING;
		m_nTargetRating = rUtBasic.TARGET_RATING;
		
		m_nPlayerRank = rUtBasic.PLAYER_RANK;
		m_nTargetRank = rUtBasic.TARGET_RANK;
		
		m_nChangeCnt    = rUtBasic.CHANGE_CNT;
		m_nTargetRanking = rUtBasic.TARGET_RANKING;

		m_nPoint              = rUtBasic.BTL_PT;
		m_nPointToRecover     = rUtBasic.BTL_PT_RECOVER;
		m_nBtlCount           = rUtBasic.BTL_COUNT;
		m_nBtlWin             = rUtBasic.BTL_WIN;
		m_nBtlLose            = rUtBasic.BTL_LOSE;
		m_nBtlDraw            = rUtBasic.BTL_DRAW;
		m_nHintFlag           = rUtBasic.HINT_FLAG;
		m_dtBPUpdate	      = DateTime.Now;
	}
	
	public void Init( S_UT_PVP_RANKING rUtRanking )
	{
		m_arName   = rUtRanking.NAME;
		m_arRating	= rUtRanking.RATING;
		m_arRanking = rUtRanking.RANKING;
		m_nPlayerRanking = rUtRanking.SELF_RANK;
	}
	
	public void SetRankFlag( E_BATTLE_PVP_RANK eRankFlag	) { m_eRankFlag = eRankFlag; }
	public void SetDiffRating( int nDiffRating 			) { m_nDiffRating = nDiffRating; }
	public void SetRewardFlag( bool _flag 					) { m_bRewardFlag = _flag;		 } 

	public void SetBtlPoint( int nBP ) { m_nPoint = nBP; }
	
	public bool IsActive()
	{
		return (m_rUtPVP != null);
	}
	
	/// <summary>
	/// A slot is active when the first element of its ship-kind array is non-zero. Indexes outside
	/// 0 to 3 give false, and so does an object with no match target.
	/// </summary>
	public bool IsActiveShip( int nIndex )
	{
		if( IsActive() == false ) return false;
		
		switch( nIndex )
		{
			case 0:	return (m_rUtPVP.SHIP1_KIND[0] != 0);
			case 1:	return (m_rUtPVP.SHIP2_KIND[0] != 0);
			case 2:	return (m_rUtPVP.SHIP3_KIND[0] != 0);
			case 3:	return (m_rUtPVP.SHIP4_KIND[0] != 0);
		}
		
		return false;
	}
	
	/// <summary>
	/// Maps a slot number to its position in the compacted lists by counting the active slots below
	/// it. Example: with slots 0 and 2 active and slot 1 empty, slot 2 counts only slot 0, giving
	/// position 1.
	/// </summary>
	private int GetListIndex( int nIndex )
	{
		int nListIndex = 0;
		for( int i = 0; i < nIndex; ++i )
		{
			if( IsActiveShip(i) ) ++nListIndex;
		}
		return nListIndex;
	}
	
	/// <summary>
	/// The active check must come first: for an empty slot, GetListIndex would point at the next
	/// active slot's entry.
	/// </summary>
	public S_INFO_SHIP GetShip( int nIndex )
	{
		if( IsActive() == false || IsActiveShip(nIndex) == false ) return null;
		
		return m_arShip[GetListIndex(nIndex)];
	}

	public S_INFO_CARD GetBtlCap( int nIndex )
	{
		if( IsActive() == false || IsActiveShip(nIndex) == false ) return null;
		
		return m_arBP[GetListIndex(nIndex)];
	}

	public S_INFO_CARD GetAdvCap( int nIndex )
	{
		if( IsActive() == false || IsActiveShip(nIndex) == false ) return null;
		
		return m_arAP[GetListIndex(nIndex)];
	}

	public S_INFO_CARD GetTradeCap( int nIndex )
	{
		if( IsActive() == false || IsActiveShip(nIndex) == false ) return null;
		
		return m_arCP[GetListIndex(nIndex)];
	}
	
	public string GetName()
	{
		if( IsActive() == false ) return string.Empty;
		
		return m_rUtPVP.PLAYER_NAME[0];
	}
	
	public int GetNationID()
	{
		if( IsActive() == false ) return 1;
		
		return m_rUtPVP.PLAYER_NATION[0];
	}
	
	public void Clear()
	{
		m_rUtPVP = null;
	}

	/// <summary>
	/// Regenerates battle points toward a cap of 6, one point per 1800 seconds of remaining
	/// recovery time. Calls less than a second apart return without moving the timestamp, so short
	/// gaps add up. Example: 4000 seconds left and 100 elapsed leave 3900; 3900 / 1800 rounds up to
	/// 3 missing points, giving 3. At 6 or more points nothing changes.
	/// </summary>
	public void UpdateBtlPoint()
	{
		if( m_nPoint < 6 )
		{
			TimeSpan tSpan = DateTime.Now - m_dtBPUpdate;
			if( tSpan.TotalSeconds < 1 ) return;
			
			m_nPointToRecover = Math.Max( 0, m_nPointToRecover - (int)tSpan.TotalSeconds );
		
			int nRemain = Mathf.CeilToInt( m_nPointToRecover / 1800.0f );
			m_nPoint = (byte)Mathf.Clamp( 6 - nRemain, 0, 6 );
			
			m_dtBPUpdate = DateTime.Now;
		}
	}
	
	/// <summary>
	/// Ranks 1 to 9 map to localized grade names; any other value gives an empty string.
	/// </summary>
	public string GetRankTitle( int nRank )
	{
		switch( nRank )
		{
			case 1 : return MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_01);
			case 2 : return MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_02);
			case 3 : return MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_03);
			case 4 : return MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_04);
			case 5 : return MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_05);
			case 6 : return MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_06);
			case 7 : return MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_07);
			case 8 : return MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_08);
			case 9 : return MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_09);
		}
		
		return string.Empty;
	}
}

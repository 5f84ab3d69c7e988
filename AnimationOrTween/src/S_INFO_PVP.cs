/*
 * Holds the client's PvP state: battle points and win, loss and draw counts, both sides' rating
 * and rank, a ranking table, and the current opponent's match record. Init or InitCompetitionBtl
 * stores the opponent record and builds ship and captain objects only for those of the four slots
 * whose ship kind is nonzero, so those lists are compacted, and GetListIndex maps a slot number to
 * a list position. Each per-ship getter checks IsActive first, which holds only after an Init with
 * a non-null match record and before Clear. UpdateBtlPoint recomputes battle points from the time
 * elapsed since the last stored value.
 */
using System.Collections.Generic;

public class S_INFO_PVP
{
	private		int		m_nPoint			= 0;
	private		int		m_nPointToRecover	= 0;
	private		int		m_nBtlCount			= 0;
	private		int		m_nBtlWin			= 0;
	private		int		m_nBtlLose			= 0;
	private		int		m_nBtlDraw			= 0;
	private		int		m_nPlayerRating		= 0;
	private		int		m_nTargetRating		= 0;
	private		int		m_nPlayerRank		= 0;
	private		int		m_nTargetRank		= 0;
	private		int		m_nChangeCnt		= 0;
	private		int		m_nPlayerRanking		= 0;
	private		int		m_nTargetRanking		= 0;
	private		bool	m_bRewardFlag			= false;
	private		int		m_nLastWeekRank			= 0;
	private		string[]		m_arName			= null;
	private		int[]			m_arRating			= null;
	private		int[]			m_arRanking			= null;
	
	private		int[]			m_arPlayerID			= null;

	private		S_UT_MATCH_TARGET				m_rUtPVP		= null;
	/// <summary>
	/// Per-ship objects for active slots only, in slot order, so a list index differs from the slot
	/// number whenever a lower slot is empty; the three captain lists follow the same layout.
	/// </summary>
	private		List<S_INFO_SHIP>	m_arShip		= null;
	private		List<S_INFO_CARD>	m_arAP			= null;
	private		List<S_INFO_CARD>	m_arBP			= null;
	private		List<S_INFO_CARD>	m_arCP			= null;
	private		E_BATTLE_PVP_RANK	m_eRankFlag;

	private		int						m_nDiffRating	=	0;

	private		int						m_nChangeDailyLimit = 0;
	/// <summary>
	/// Time the battle-point values were last stored or recomputed; UpdateBtlPoint measures elapsed
	/// seconds from here.
	/// </summary>
	private		System.DateTime			m_dtBPUpdate	= System.DateTime.Now;

										public S_UT_MATCH_TARGET			UT_PVP		{ get { return m_rUtPVP; } }
	public int						BTL_POINT			{ get { return m_nPoint; } }
	public int						BTL_POINT_TO_RECOVER{ get { return m_nPointToRecover; } }
	public int						BTL_COUNT			{ get { return m_nBtlCount; } }
	public int						BTL_WIN				{ get { return m_nBtlWin; } }
	public int						BTL_LOSE			{ get { return m_nBtlLose; } }
	public int						BTL_DRAW			{ get { return m_nBtlDraw; } }
	public int						PLAYER_RATING		{ get { return m_nPlayerRating; } }
	public int						TARGET_RATING		{ get { return m_nTargetRating; } }
	public int						PLAYER_RANK			{ get { return m_nPlayerRank; } }
	public int						TARGET_RANK			{ get { return m_nTargetRank; } }
	public int						CHANGE_CNT			{ get { return m_nChangeCnt; } }
	public int						SELF_RANKING		{ get { return m_nPlayerRanking; } }
	public int						TARGET_RANKING		{ get { return m_nTargetRanking; } }
	public bool						REWARD_FLAG			{ get { return m_bRewardFlag; } }
	public int						LAST_WEEK_RANK		{ get { return m_nLastWeekRank; } }
	public string[]					NAME				{ get { return m_arName; } }
	public int[]					RATING				{ get { return m_arRating; } }
	public int[]					RANKING				{ get { return m_arRanking; } }
	
	public int[]					PLAYER_ID			{ get{ return m_arPlayerID; } }

	public E_BATTLE_PVP_RANK		RANK_FLAG			{ get { return m_eRankFlag; } }
	public int						DIFF_RATING			{ get { return m_nDiffRating; } }
	public int						CHANGE_DAILY_LIMIT	{ get { return m_nChangeDailyLimit; } }

	/// <summary>
	/// arWaveResist is read by slot number, so it needs an element for every active slot up to
	/// index 3. m_rUtPVP is set before the loop because IsActiveShip reads it, and the lists are
	/// replaced with new ones rather than cleared.
	/// </summary>
	public void Init( S_UT_PVP_BASIC_INFO rUtBasic, S_UT_MATCH_TARGET rUtMatch, byte[] arWaveResist )
	{
		m_arShip	= new List<S_INFO_SHIP>();
		m_arAP		= new List<S_INFO_CARD>();
		m_arBP		= new List<S_INFO_CARD>();
		m_arCP		= new List<S_INFO_CARD>();
		m_rUtPVP	= rUtMatch;
		InitBasic( rUtBasic );

		// 戦闘情報データの作成
		for ( int i = 0; i < 4; ++i )
		{
			if ( !IsActiveShip( i ) )	continue;

			S_INFO_SHIP		rShip = new S_INFO_SHIP();
			rShip.Init( m_rUtPVP, i, 0, arWaveResist[ i ] );
			m_arShip.Add( rShip );
			
			S_INFO_CARD		rAP = new S_INFO_CARD();
			rAP.Init( m_rUtPVP, E_OFFICER_POW_KIND.AP, i, 0 );
			m_arAP.Add( rAP );
			
			S_INFO_CARD		rBP = new S_INFO_CARD();
			rBP.Init( m_rUtPVP, E_OFFICER_POW_KIND.BP, i, 0 );
			m_arBP.Add( rBP );
			
			S_INFO_CARD		rCP = new S_INFO_CARD();
			rCP.Init( m_rUtPVP, E_OFFICER_POW_KIND.CP, i, 0 );
			m_arCP.Add( rCP );
		}
	}

	// 基本情報格納
	public void InitBasic( S_UT_PVP_BASIC_INFO rUtBasic )
	{
		m_nPlayerRating	= rUtBasic.PLAYER_RATING;
		m_nTargetRating	= rUtBasic.TARGET_RATING;
		m_nPlayerRank	= rUtBasic.PLAYER_RANK;
		m_nTargetRank	= rUtBasic.TARGET_RANK;
		m_nChangeCnt	= rUtBasic.CHANGE_CNT;
		m_nTargetRanking= rUtBasic.TARGET_RANKING;
		m_nPoint			= rUtBasic.BTL_PT;
		m_nPointToRecover	= rUtBasic.BTL_PT_RECOVER;
		m_nBtlCount			= rUtBasic.BTL_COUNT;
		m_nBtlWin			= rUtBasic.BTL_WIN;
		m_nBtlLose			= rUtBasic.BTL_LOSE;
		m_nBtlDraw			= rUtBasic.BTL_DRAW;
		// Resetting the timestamp makes UpdateBtlPoint count elapsed time from when this server
		// snapshot was stored, not from an earlier one.
		m_dtBPUpdate		= System.DateTime.Now;
		m_nChangeDailyLimit	= rUtBasic.CHANGE_DAILY_LIMIT;
	}

	// ランキング情報格納
	public void Init( S_UT_PVP_RANKING rUtRanking )
	{
		// The ranking arrays are stored as the same array objects the ranking record holds, and
		// their lengths are not compared with each other.
		m_arName			= rUtRanking.NAME;
		m_arRating			= rUtRanking.RATING;
		m_arRanking			= rUtRanking.RANKING;
		m_nPlayerRanking	= rUtRanking.SELF_RANK;
		m_arPlayerID		= rUtRanking.PLAYER_ID;
	}

	// 一部BTL情報格納
	public void InitBtlPoint( int nPoint, int nPointToRecover )
	{
		m_nPoint				= nPoint;
		m_nPointToRecover		= nPointToRecover;
		m_dtBPUpdate			= System.DateTime.Now;
	}

	// 再戦闘時に情報を上書き
	public void InitCompetitionBtl( S_UT_MATCH_TARGET rUtMatch, byte[] arWaveResist )
	{
		// Builds the same per-ship data as Init, but basic info, ranking and battle points keep
		// their current values; only the opponent record and per-ship objects are replaced.
		m_arShip	= new List<S_INFO_SHIP>();
		m_arAP		= new List<S_INFO_CARD>();
		m_arBP		= new List<S_INFO_CARD>();
		m_arCP		= new List<S_INFO_CARD>();
		m_rUtPVP	= rUtMatch;

		// 戦闘情報データの作成
		for ( int i = 0; i < 4; ++i )
		{
			if ( !IsActiveShip( i ) )	continue;

			S_INFO_SHIP		rShip = new S_INFO_SHIP();
			rShip.Init( m_rUtPVP, i, 0, arWaveResist[ i ] );
			m_arShip.Add( rShip );
			
			S_INFO_CARD		rAP = new S_INFO_CARD();
			rAP.Init( m_rUtPVP, E_OFFICER_POW_KIND.AP, i, 0 );
			m_arAP.Add( rAP );
			
			S_INFO_CARD		rBP = new S_INFO_CARD();
			rBP.Init( m_rUtPVP, E_OFFICER_POW_KIND.BP, i, 0 );
			m_arBP.Add( rBP );
			
			S_INFO_CARD		rCP = new S_INFO_CARD();
			rCP.Init( m_rUtPVP, E_OFFICER_POW_KIND.CP, i, 0 );
			m_arCP.Add( rCP );
		}
	}

	// フラグ設定
	public void SetRankFlag( E_BATTLE_PVP_RANK eRankFlag )				{ m_eRankFlag = eRankFlag; }
	public void SetDiffRating( int nDiffRating )						{ m_nDiffRating = nDiffRating; }

	public void	SetRewardFlag( bool _flag )								{ m_bRewardFlag		 = _flag; }
	public void SetLastWeekRank( int nLastWeekRank )					{ m_nLastWeekRank	 = nLastWeekRank; }

	/// <summary>
	/// Only the point count changes here; the recovery time and timestamp keep their values for the
	/// next UpdateBtlPoint.
	/// </summary>
	public void SetBtlPoint( int nBP )									{ m_nPoint			 = nBP; }

	public bool			IsActive()		{ return ( m_rUtPVP != null ); }
	public bool			IsActiveShip( int nIndex )
	{
		if ( !IsActive() )		return false;
		// A slot is active when the first element of its ship-kind array is nonzero; any index
		// outside 0 to 3 is inactive.
		switch ( nIndex )
		{
			case 0:			return ( m_rUtPVP.SHIP1_KIND[ 0 ] != 0 );
			case 1:			return ( m_rUtPVP.SHIP2_KIND[ 0 ] != 0 );
			case 2:			return ( m_rUtPVP.SHIP3_KIND[ 0 ] != 0 );
			case 3:			return ( m_rUtPVP.SHIP4_KIND[ 0 ] != 0 );
		}
		return false;
	}
	private int			GetListIndex( int nIndex )
	{
		// Counts the active slots below nIndex: with slots 0 and 2 active and slot 1 empty, slot 2
		// maps to list index 1.
		int	nListIndex = 0;
		for ( int i = 0; i < nIndex; ++i )
		{
			if ( IsActiveShip( i ) )	++nListIndex;
		}
		return nListIndex;
	}
	public S_INFO_SHIP	GetShip( int nIndex )
	{
		if ( !IsActive() )				return null;
		if ( !IsActiveShip( nIndex ) )	return null;
		return m_arShip[ GetListIndex( nIndex ) ];
	}
	public S_INFO_CARD	GetBtlCap( int nIndex )
	{
		if ( !IsActive() )				return null;
		if ( !IsActiveShip( nIndex ) )	return null;
		// Unlike the AP and CP getters, a battle captain with ID 0 is reported as null instead of
		// being returned.
		if ( m_arBP[ GetListIndex( nIndex ) ].ID == 0 )	return null;
		return m_arBP[ GetListIndex( nIndex ) ];
	}
	public S_INFO_CARD	GetAdvCap( int nIndex )
	{
		if ( !IsActive() )				return null;
		if ( !IsActiveShip( nIndex ) )	return null;
		return m_arAP[ GetListIndex( nIndex ) ];
	}
	public S_INFO_CARD	GetTradeCap( int nIndex )
	{
		if ( !IsActive() )				return null;
		if ( !IsActiveShip( nIndex ) )	return null;
		return m_arCP[ GetListIndex( nIndex ) ];
	}

	public string	GetName()
	{
		if ( !IsActive() )				return string.Empty;
		return m_rUtPVP.PLAYER_NAME[ 0 ];
	}
	public int	GetNationID()
	{
		// With no opponent loaded, the nation falls back to 1.
		if ( !IsActive() )				return 1;
		return m_rUtPVP.PLAYER_NATION[ 0 ];
	}

	// クリア
	public void	Clear()
	{
		// Only the opponent record is dropped; lists and counters stay, but IsActive now returns
		// false, so every per-ship getter returns null and GetName returns an empty string.
		m_rUtPVP	= null;
    }

    public void		UpdateBtlPoint()
	{
		// Recovery runs only while points are below the cap of 6; at 6 or more nothing changes,
		// not even the timestamp.
		if( m_nPoint < 6 )
		{
			System.TimeSpan	TimeDif	= System.DateTime.Now - m_dtBPUpdate;
			// Under one whole second since the last update returns without moving the timestamp,
			// so partial seconds keep adding up until a full second has passed.
			if( (int)TimeDif.TotalSeconds < 1 )									return;
			
			m_nPointToRecover			= System.Math.Max( 0, m_nPointToRecover - (int)TimeDif.TotalSeconds );
            // Points come from the remaining recovery time alone, each started 1800 seconds
            // counting as one missing point: 4000 seconds left with 1000 elapsed leaves 3000,
            // CeilToInt(1.67) is 2, so points become 4; at 0 seconds left they become 6.
            int	nAddPoint				= UnityEngine.Mathf.CeilToInt( m_nPointToRecover / 1800f );
			m_nPoint					= ( byte )UnityEngine.Mathf.Clamp( 6 - nAddPoint, 0, 6 );
			m_dtBPUpdate				= System.DateTime.Now;
		}
	}

	public string GetRankTitle( int nRank )
	{
		// Ranks 1 through 9 map to their grade-name system messages; any other value gives an
		// empty string.
		switch( nRank )
		{
		case 1:	return MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_01 );
		case 2:	return MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_02 );
		case 3:	return MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_03 );
		case 4:	return MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_04 );
		case 5:	return MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_05 );
		case 6:	return MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_06 );
		case 7:	return MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_07 );
		case 8:	return MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_08 );
		case 9:	return MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE_NAME_09 );
		}
		return string.Empty;
	}
}

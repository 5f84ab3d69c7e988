/*
 * Holds the event list and the ranking data shown for events, and answers questions about the
 * currently selected event. Init fills or merges the S_INFO_EVENT entries, InitState updates one
 * loaded entry, and InitCurrent picks the current event by ID and caches its type. Most Is*
 * predicates and most setters work from that cached ID and type. InitDaily, InitGuildRank and
 * InitFriendRank each rebuild their own ranking data from an S_UT_* table. The daily getters and
 * SetDailyRewardFlag read what InitDaily stored, so InitDaily has to run before them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//データ管理用構造体-----------------------
public class S_LIST_EVENT {
	//パラメータ
	private int m_nCurrentID;
	/// <summary>
	/// Set only by InitCurrent; Init and DeleteByType do not refresh it, so call InitCurrent again
	/// after they change the list to keep the predicates in step.
	/// </summary>
	private E_EVENT_TYPE m_eCurrentEventType;
	private List<S_INFO_EVENT> m_arEvent;

	//イベントランキング用パラメータ
	public S_LIST_EVENT()
	{
		m_arEvent = new List<S_INFO_EVENT>();
	}

	public int CURRENT_ID
	{
		get{ return m_nCurrentID; }
	}
	
	public E_EVENT_TYPE CURRENT_TYPE
	{
		get{ return m_eCurrentEventType; }
	}
	
	public List<S_INFO_EVENT> LIST
	{
		get{ return m_arEvent; }
	}
	public List<string> NAME_TODAY
	{
		get{ return m_arRankingTodayName; }
	}
	public List<string> NAME_PREV
	{
		get{ return m_arRankingPreviousName; }
	}
	public List<int> POINT_TODAY
	{
		get{ return m_arRankingTodayPoint; }
	}
	public List<int> POINT_PREV
	{
		get{ return m_arRankingPreviousPoint; }
	}

	public byte[] REWARD_FLAG
	{
		get{ return m_arRewardFlag; }
	}
	
    public byte[] RANK_DAYS
	{
		get{ return m_arPlayerRankDays; }
	}

    public byte[] LEAGUE_DAYS {
        get { return m_arPlayerLeagueDays; }
    }
	public byte[] RANK_UP_TABLE
	{
		get{ return m_arRankUpTable; }
	}

	public byte[] RANK_DOWN_TABLE
	{
		get{ return m_arRankDownTable; }
	}
	public int RANK_TODAY
	{
		get{ return m_nPlayerRankToday; }
	}
	public int RANK_PREV
	{
		get{ return m_nPlayerRankPrev; }
	}
	public int LEAGUE_TODAY
	{
		get{ return m_nPlayerLeagueToday; }
	}

	private string m_strTopPlayerName = string.Empty; //首位のプレイヤーの名前
	private int m_nTopPlayerPoint = 0; //首位のプレイヤーのポイント
	private List<string> m_arRankingTodayName;
	private List<string> m_arRankingPreviousName;
	private List<int> m_arRankingTodayPoint;
	private List<int> m_arRankingPreviousPoint;

	/// <summary>
	/// Per-day reward flags as returned by the daily table; SetDailyRewardFlag writes into it at
	/// day number minus one.
	/// </summary>
	private byte[] m_arRewardFlag;
	
	private byte[] m_arPlayerRankDays;
    /// <summary>
    /// Per-day league numbers; GetLeaguePrev returns the last nonzero entry.
    /// </summary>
    private byte[] m_arPlayerLeagueDays;

	/// <summary>
	/// Indexed by league number minus one, e.g. league 2 reads index 1; the down table below uses
	/// the same indexing.
	/// </summary>
	private byte[] m_arRankUpTable;

	private byte[] m_arRankDownTable;
	/// <summary>
	/// 1-based position in today's ranking lists, used directly as an index by GetDailyPointToday.
	/// </summary>
	private int m_nPlayerRankToday = 0;
	private int m_nPlayerRankPrev = 0;
	/// <summary>
	/// 1-based league number; 0 makes the today rank-table getters return 0.
	/// </summary>
	private int m_nPlayerLeagueToday = 0;

	//イベントギルランキング
	private List<string>	m_arGuildRankingName;			//名前
	private List<ulong>		m_arGuildRankingPoint;			//ポイント
	private List<int>		m_arGuildRanking;				//順位
	private int				m_nMyGuildRank = 0;				//自ギルド順位
	private ulong			m_nMyGuildPoint = 0;			//自ギルドポイント
	private int				m_nGuildRankRewardTaken = 0;	//報酬取得(0:まだ貰ってない 1:貰った)

	private List<string> m_arFriendRankingName; //イベントフレンドランキング名前
	private List<ulong> m_arFriendRankingPoint; //イベントフレンドランキングポイント
	private List<int> m_arFriendRanking; //イベントフレンドランキング順位
	private int m_nSelfFriendRank = 0; //自分順位
	private ulong m_nSelfFriendPoint = 0; //自分ポイント

	/// <summary>
	/// イベントギルド順位:名前
	/// </summary>
	public List<string> GUILDRANK_NAME
	{
		get{ return m_arGuildRankingName; }
	}
	/// <summary>
	/// イベントギルド順位:ポイント
	/// </summary>
	public List<ulong> GUILDRANK_POINT
	{
		get{ return m_arGuildRankingPoint; }
	}
	/// <summary>
	/// イベントギルド順位
	/// </summary>
	public List<int> GUILDRANK_RANK
	{
		get{ return m_arGuildRanking; }
	}
	/// <summary>
	/// 自ギルド順位
	/// </summary>
	public int GUILDRANK_MYRANK
	{
		get{ return m_nMyGuildRank; }
	}
	/// <summary>
	/// 自ギルドポイント
	/// </summary>
	public ulong GUILDRANK_MYPOINT
	{
		get{ return m_nMyGuildPoint; }
	}
	/// <summary>
	/// 報酬取得
	/// </summary>
	public int GUILDRANK_REWARD_TAKEN
	{
		get{ return m_nGuildRankRewardTaken; }
		// The only ranking value with a setter; InitGuildRank overwrites it from the table on each
		// call.
		set{ m_nGuildRankRewardTaken = value; }
	}

	/// <summary>
	/// イベントフレンド順位:名前
	/// </summary>
	public List<string> FRIENDRANK_NAME
	{
		get{ return m_arFriendRankingName; }
	}
	/// <summary>
	/// イベントフレンド順位:ポイント
	/// </summary>
	public List<ulong> FRIENDRANK_POINT
	{
		get{ return m_arFriendRankingPoint; }
	}
	/// <summary>
	/// イベントフレンド順位
	/// </summary>
	public List<int> FRIENDRANK_RANK
	{
		get{ return m_arFriendRanking; }
	}
	/// <summary>
	/// 自分順位
	/// </summary>
	public int FRIENDRANK_SELFRANK
	{
		get{ return m_nSelfFriendRank; }
	}
	/// <summary>
	/// 自分ポイント
	/// </summary>
	public ulong FRIENDRANK_SELFPOINT
	{
		get{ return m_nSelfFriendPoint; }
	}

	public string TOP_PLAYER_NAME
	{
		get{ return m_strTopPlayerName; }
	}

	public int TOP_PLAYER_POINT
	{
		get{ return m_nTopPlayerPoint; }
	}

	/// <summary>
	/// With bInit true the list is rebuilt in table order; with bInit false each table row replaces
	/// the entry with the same EVENT_ID, or is appended when none matches, and entries missing from
	/// the table are kept.
	/// </summary>
	public void Init( S_UT_EVENT_LIST rUtEventList , bool bInit = true )
	{
		if( bInit )
		{
			m_arEvent.Clear();
		}
			
		for( int i=0; i<rUtEventList.ID.Length; i++ )
		{
			// Every table index becomes an entry; no rows are filtered out.
			S_INFO_EVENT tEventInfo = new S_INFO_EVENT( rUtEventList , i );
			
			//全リストじゃなかったら親が持ってるリストと比較して更新
			if( bInit == false && m_arEvent.Count > 0 )
			{
				// A partial update on an empty list is appended by the else branch below.
				for( var kk=0; kk<m_arEvent.Count; kk++ )
				{
					var item = m_arEvent[kk];
					if( item.EVENT_ID == tEventInfo.EVENT_ID )
					{
						m_arEvent[kk] = tEventInfo;
						// After an append at the last index the count grows, so the loop reaches
						// the new entry, which matches its own ID, replaces itself and stops here;
						// each row is therefore appended at most once.
						break;
					}
					else if( kk >= ( m_arEvent.Count -1 ) )
					{
						//存在しないので、追加
						m_arEvent.Add( tEventInfo );
					}
				}
			}
			else
			{
				m_arEvent.Add( tEventInfo );
			}
		}
	}
	/// <summary>
	/// Updates only an entry that Init already loaded; a state row for an unknown event is logged
	/// and dropped, so Init must run first.
	/// </summary>
	public void InitState( S_UT_EVENT_STATE rUtEventState )
	{
		var info = m_arEvent.Find( k => { return (k.EVENT_ID == rUtEventState.EVENT_ID); } );
		if( info == null )
		{
			Debug.LogError( "該当のイベントデータがない : EVENT_ID=" + rUtEventState.EVENT_ID );
			return;
		}
		
		info.SetState( rUtEventState );
	}

	//日替わりイベントランキング---
	public void InitDaily( S_UT_EVENT_DAILY rUtEventDaily )
	{
		// Each call builds fresh lists, so earlier daily data is discarded rather than merged.
		m_arRankingTodayName = new List<string>();
		m_arRankingPreviousName = new List<string>();
		m_arRankingTodayPoint = new List<int>();
		m_arRankingPreviousPoint = new List<int>();
		
		// The byte arrays are stored as the table returns them; the getters and SetDailyRewardFlag
		// read and write them directly.
		m_arPlayerRankDays = rUtEventDaily.DAILY_RANKING;
		
		m_arRewardFlag = rUtEventDaily.REWARD_FLAG;
		
		m_arPlayerLeagueDays = rUtEventDaily.PREV_LEAGUE;
		
		m_arRankUpTable = rUtEventDaily.RANK_UP_TABLE;
		
		m_arRankDownTable = rUtEventDaily.RANK_DOWN_TABLE;
		
		// The loop count comes from the point array, so the name array needs at least as many
		// entries; the previous-day loop has the same rule.
		for( int i = 0 ; i < rUtEventDaily.TODAY_POINT.Length ; i++ )
		{
			m_arRankingTodayName.Add( rUtEventDaily.TODAY_NAME[i] );
			m_arRankingTodayPoint.Add( rUtEventDaily.TODAY_POINT[i] );
		}
		
		for( int i = 0 ; i < rUtEventDaily.PREV_POINT.Length ; i++ )
		{
			m_arRankingPreviousName.Add( rUtEventDaily.PREV_NAME[i] );
			m_arRankingPreviousPoint.Add( rUtEventDaily.PREV_POINT[i] );
		}

		// These ranks are 1-based positions into the lists above, as GetDailyPointToday assumes.
		m_nPlayerRankToday = rUtEventDaily.SELF_RANK_TODAY;
		m_nPlayerRankPrev = rUtEventDaily.SELF_RANK_PREV;
		m_nPlayerLeagueToday = rUtEventDaily.TODAY_LEAGUE;
	}		
	
	//ギルドランキング-------------------
	public void InitGuildRank( S_UT_EVENT_GUILD rUtEventGuild )
	{
		// Self values are reset first, so a table with no row at the own rank leaves the own point
		// at 0.
		m_arGuildRankingName = new List<string>();
		m_arGuildRankingPoint = new List<ulong>();
		m_arGuildRanking = new List<int>();
		m_nMyGuildPoint = 0;
		m_nMyGuildRank = 0;
		
		//ギルド順位一時取得
		for( int i = 0 ; i < rUtEventGuild.GUILD_NAME.Length ; i++ )
		{
			// The own point comes from the row whose rank equals SELF_RANKING; if several rows
			// share that rank, the last one wins.
			m_arGuildRankingName.Add( rUtEventGuild.GUILD_NAME[i] );
			m_arGuildRankingPoint.Add( (ulong)rUtEventGuild.POINT[i] );
			m_arGuildRanking.Add( (int)rUtEventGuild.RANKING[i] );
			
			//同じならば
			if( rUtEventGuild.RANKING[i] == rUtEventGuild.SELF_RANKING ){
				//自ギルドポイント取得
				m_nMyGuildPoint = (ulong)rUtEventGuild.POINT[i];
			}				
		}
		
		//自ギルド順位
		m_nMyGuildRank 			= rUtEventGuild.SELF_RANKING;
		//自ギルド報酬取得
		m_nGuildRankRewardTaken = rUtEventGuild.REWARD_GET_FLAG;
	}
	
	//フレンドランキング-------------------
	public void InitFriendRank( S_UT_EVENT_FRIEND rUtEventFriend )
	{
		// Same scheme as InitGuildRank: the lists are rebuilt, and the self point comes from the
		// last row whose rank equals SELF_RANK, or stays 0 when none matches.
		m_arFriendRankingName = new List<string>();
		m_arFriendRankingPoint = new List<ulong>();
		m_arFriendRanking = new List<int>();
		m_nSelfFriendRank = 0;
		m_nSelfFriendPoint = 0;
		
		//フレンド順位一時取得
		for( int i = 0 ; i < rUtEventFriend.NAME.Length ; i++ )
		{
			m_arFriendRankingName.Add( rUtEventFriend.NAME[i] );
			m_arFriendRankingPoint.Add( (ulong)rUtEventFriend.POINT[i] );
			m_arFriendRanking.Add( (int)rUtEventFriend.RANKING[i] );
			
			//同じならば
			if( rUtEventFriend.RANKING[i] == rUtEventFriend.SELF_RANK ){
				//自フレンドポイント取得
				m_nSelfFriendPoint = (ulong)rUtEventFriend.POINT[i];
			}				
		}
		
		//自フレンド順位
		m_nSelfFriendRank 			= rUtEventFriend.SELF_RANK;
	}

	//-----------------------------------
	//特定ゲッター----------------
	//-----------------------------------
	// 現在のイベントを更新
	public void InitCurrent( int nEventID = 0 )
	{
		// The ID is stored even when no entry has it, so IsActive can be true while the type is
		// INVALID; an ID of 0 or below always gives INVALID.
		m_nCurrentID = nEventID;
		if( nEventID > 0 )
		{
			var tEventInfo = m_arEvent.Find( ev => { return (ev.EVENT_ID == nEventID); } );
			m_eCurrentEventType = ( tEventInfo != null ) ? tEventInfo.TYPE : E_EVENT_TYPE.INVALID;
		}
		else
		{
			m_eCurrentEventType = E_EVENT_TYPE.INVALID;
		}
	}
	
	// 引数のタイプだったら、消す
	public void DeleteByType( E_EVENT_TYPE eType )
	{
		if( m_arEvent == null )
			return;
		
		// Walks backwards so RemoveAt does not shift entries that are still to be visited.
		for( int i=m_arEvent.Count-1; i>=0; i-- )
		{
			var item = m_arEvent[i];
			if( item.TYPE == eType )
			{
				m_arEvent.RemoveAt( i );
			}
		}
	}
	
	public void SetTopPlayerInfo(string strName, int nPoint)
	{
		m_strTopPlayerName = strName;
		m_nTopPlayerPoint = nPoint;
	}
	
	//アクティブなイベントかどうか
	public bool IsActive()
	{
		// Checks only the ID, not the type or whether the ID exists in the list.
		return ( m_nCurrentID != 0 );
	}
	
	//戦闘イベント判別
	public bool IsBattleEvent()
	{
		if( m_nCurrentID == 0 )
			return false;
		
		// The type comes from the value cached by InitCurrent, not from a lookup in the list; the
		// other type predicates work the same way.
		switch( m_eCurrentEventType )
		{
		case E_EVENT_TYPE.BTL:
		case E_EVENT_TYPE.BTL_DIG:
			return true;
		default:
			return false;
		}
	}
	
	//トレードイベント判別
	public bool IsTradeEvent()
	{
		if( m_nCurrentID == 0 )
			return false;
		
		// Broader than IsTradeEventEffect: BTL_INVEST counts here but not there.
		return ( m_eCurrentEventType == E_EVENT_TYPE.INVEST || m_eCurrentEventType == E_EVENT_TYPE.BTL_INVEST );
	}
	
	//タッグイベント判別
	public bool IsMatchEvent()
	{
		if( m_nCurrentID == 0 )
			return false;
		
		switch( m_eCurrentEventType )
		{
		case E_EVENT_TYPE.MATCH:
			return true;
		default:
			return false;
		}
	}

	public bool IsDigEvent()
	{
		if( m_nCurrentID == 0 )
			return false;
		
		switch( m_eCurrentEventType )
		{
		case E_EVENT_TYPE.DIG:
			return true;
		default:
			return false;
		}
	}

	public bool IsCateEvent()
	{
		if( m_nCurrentID == 0 )
			return false;
		
		switch( m_eCurrentEventType )
		{
		case E_EVENT_TYPE.GLOBAL_CATE:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Ignores the current event and scans the whole list; true when any MATCH entry's period
	/// contains the server time, with both BEGIN and END inclusive.
	/// </summary>
	public bool IsMatchEventSeason()
	{
		for( int i = 0 ; i < m_arEvent.Count ; i++ )
		{
			//タッグイベント以外だったら当然スルー
			if( m_arEvent[i].TYPE != E_EVENT_TYPE.MATCH ){
				continue;
			}
			
			//イベントがまだ始まってないかったり、もう終わってる場合
			if( m_arEvent[i].BEGIN > MgrGVPlayer.SYSTEM.SERVER_TIME ){
				continue;
			}
			
			if( m_arEvent[i].END < MgrGVPlayer.SYSTEM.SERVER_TIME ){
				continue;
			}
			
			return true;
		}
		
		return false;
	}
	
	//戦闘演出に影響するイベント判別
	public bool IsBattleEventEffect()
	{
		if( m_nCurrentID == 0 )
			return false;
		
		// Includes BTL_INVEST and MATCH, which IsBattleEvent rejects.
		switch( m_eCurrentEventType )
		{
		case E_EVENT_TYPE.BTL:
		case E_EVENT_TYPE.BTL_DIG:
		case E_EVENT_TYPE.BTL_INVEST:
		case E_EVENT_TYPE.MATCH:
			return true;
		default:
			return false;
		}
	}
	
	//トレードイベント判別(トレードにのみ影響するもの)
	public bool IsTradeEventEffect()
	{
		if( m_nCurrentID == 0 )
			return false;
		
		return ( m_eCurrentEventType == E_EVENT_TYPE.INVEST );
	}

	public bool IsCateEventEffect()
	{
		if( m_nCurrentID == 0 )
			return false;
		
		return ( m_eCurrentEventType == E_EVENT_TYPE.GLOBAL_CATE );
	}

	/// <summary>
	/// Looks up the given ID, not the current one; an unknown ID gives false.
	/// </summary>
	public bool IsEnableMove( int nEventID )
	{
		var info = m_arEvent.Find( k => { return (k.EVENT_ID == nEventID); } );
		if( info == null )
		{
			return false;
		}
		
		return info.IsEnableMove();
	}

	/// <summary>
	/// Returns a new S_INFO_EVENT that is not in the list when the list is empty, but null when the
	/// list has entries and none matches the current ID, so callers still need a null check.
	/// </summary>
	public S_INFO_EVENT GetCurrentEvent()
	{
		if( m_arEvent == null ) {
			Debug.Log( "LIST is null" );
			return new S_INFO_EVENT();
		}

		if( m_arEvent.Count == 0 ) {
			Debug.Log( "LIST_COUNT : 0" );
			return new S_INFO_EVENT();
		}

		return m_arEvent.Find( k => { return (k.EVENT_ID == m_nCurrentID); } );
	}

	/// <summary>
	/// Same empty-list placeholder as GetCurrentEvent; otherwise the first entry in list order,
	/// which after a full Init is the table's first row.
	/// </summary>
	public S_INFO_EVENT GetFirstIndexEvent()
	{
		if( m_arEvent == null ) {
			Debug.Log( "LIST is null" );
			return new S_INFO_EVENT();
		}

		if( m_arEvent.Count == 0 ) {
			Debug.Log( "LIST_COUNT : 0" );
			return new S_INFO_EVENT();
		}

		return m_arEvent[0];
	}

	//イベントボタンに影響の出る処理
	public List<S_INFO_EVENT> GetEventListBeforeEnd()
	{
		// Builds a new list in list order; changing it does not change the event list.
		var list = new List<S_INFO_EVENT>();
		foreach( var item in m_arEvent )
		{
			if( item.IsBeforeEnd() ) {
				list.Add( item );
			}
		}
		return list;
	}

	/// <summary>
	/// Returns an empty string when no entry matches the current ID.
	/// </summary>
	public string GetEventName()
	{
		S_INFO_EVENT event_info = m_arEvent.Find( k => { return (k.EVENT_ID == m_nCurrentID); } );
		if( event_info == null ) {
			return string.Empty;
		}

		return event_info.NAME;
	}
	
	/// <summary>
	/// Returns 0 when no entry matches the current ID.
	/// </summary>
	public int GetIdentify()
	{
		S_INFO_EVENT event_info = m_arEvent.Find( k => { return (k.EVENT_ID == m_nCurrentID); } );
		if( event_info != null ) {
			return event_info.IDENTIFY;
		}
		return 0;
	}

	//イベントポイント
	public int GetDailyPointToday()
	{
		// Rank is 1-based: rank 3 reads index 2. A rank of 0 or less, or one past the list length,
		// gives 0.
		if( m_nPlayerRankToday <= 0 || m_nPlayerRankToday > m_arRankingTodayPoint.Count )
			return 0;
		return m_arRankingTodayPoint[m_nPlayerRankToday - 1];
	}

	public void SetDailyRewardFlag( int nDay )
	{
		// Days 1 to 10 map to indexes 0 to 9 and other days are ignored; the flag array must have
		// an entry for the given day.
		if( nDay < 1 || nDay > 10 ){
			return;
		}
		
		m_arRewardFlag[nDay - 1] = 3;
	}

	public int GetRankUpNumToday()
	{
		// The league is 1-based into the table; only 0 is guarded, so the league must not exceed
		// the table length.
		if( m_nPlayerLeagueToday == 0 )
			return 0;
		
		return m_arRankUpTable[m_nPlayerLeagueToday - 1];
	}
	
	public int GetRankDownNumToday()
	{
		if( m_nPlayerLeagueToday == 0 )
			return 0;
		
		return m_arRankDownTable[m_nPlayerLeagueToday - 1];
	}

	public int GetRankUpNumPrev()
	{
		// Uses the last nonzero entry of the per-day league array.
		int nLeague = GetLeaguePrev();
		if( nLeague <= 0 || nLeague > m_arRankUpTable.Length ){
			return 0;
		}
		return m_arRankUpTable[nLeague - 1];
	}

	public int GetRankDownNumPrev()
	{
		int nLeague = GetLeaguePrev();
		if( nLeague <= 0 || nLeague > m_arRankUpTable.Length ){
			return 0;
		}
		return m_arRankDownTable[nLeague - 1];
	}

	public int GetLeaguePrev()
	{
		// Scans from the end for the last nonzero league: for days {2, 3, 0, 0} it returns 3, and
		// all zeros give 0.
		for( int i = m_arPlayerLeagueDays.Length - 1 ; i >= 0 ; i-- )
		{
			if( m_arPlayerLeagueDays[i] != 0 )
			{
				return (int)m_arPlayerLeagueDays[i];
			}
		}
		
		return 0;
	}

	//-----------------------------------
	//特定セッター----------------
	//-----------------------------------
	public void SetIdentify( int nIdentify )
	{
		// Writes only to a listed entry; does nothing when no entry matches the current ID.
		S_INFO_EVENT event_info = m_arEvent.Find( k => { return (k.EVENT_ID == m_nCurrentID); } );
		if( event_info != null ) {
			event_info.IDENTIFY = nIdentify;
		}
	}

	// 連敗数
	public void SetConsecutiveLose( int nCount )
	{
		// Returns when no event is active; when the list is empty GetCurrentEvent hands back an
		// unlisted placeholder, so the write is not kept. The same holds for the setters below.
		if( IsActive() == false )
			return;

		// The byte cast keeps only the low 8 bits, e.g. 300 becomes 44; SetVCounter casts the same
		// way.
		S_INFO_EVENT event_info = GetCurrentEvent();
		if( event_info != null )
			event_info.CONSECUTIVE_LOSE = (byte)nCount;
	}

	//入場回数
	public void SetEnterCounter( int nEnterCounter )
	{
		if( IsActive() == false )
			return;
		
		S_INFO_EVENT event_info = GetCurrentEvent();
		if( event_info != null )
			event_info.ENTER_COUNTER = nEnterCounter;
	}

	//撃破ポイント
	public void SetPointDefeat( int nPointKill )
	{
		if( IsActive() == false )
			return;
		
		S_INFO_EVENT event_info = GetCurrentEvent();
		if( event_info != null )
			event_info.SetPointDefeat( nPointKill );
	}

	public void SetVCounter( int nCount )
	{
		if( IsActive() == false )
			return;

		S_INFO_EVENT event_info = GetCurrentEvent();
		if( event_info != null )
			event_info.V_COUNTER = (byte)nCount;
	} 
	
	public void SetLimitedItemNum( ushort nLimitedItem )
	{
		if( IsActive() == false )
			return;
		
		S_INFO_EVENT event_info = GetCurrentEvent();
		if( event_info != null )
			event_info.LIMITED_ITEM_NUM = nLimitedItem;
	}

	/// <summary>
	/// 自分のギルドのイベントポイント
	/// </summary>
	public ulong GetMyGuildPoint()
	{
		// A rank of 0 or less means no own-guild rank was set, so the stored point is not
		// returned.
		if( m_nMyGuildRank <= 0 )
			return 0;
		
		return m_nMyGuildPoint;
	}

	/// <summary>
	/// イベント時の強化値が有効かチェック
	/// </summary>
	public bool IsEnableEnhanceEffect()
	{
		if( m_nCurrentID == 0 )
			return false;
		
		// Looks up the current entry; any nonzero ENHANCE_FLAG enables the effect.
		S_INFO_EVENT event_info = m_arEvent.Find( k => { return (k.EVENT_ID == m_nCurrentID); } );
		if( event_info == null )
		{
			return false;
		}
			
		if( event_info.ENHANCE_FLAG == 0 )
			return false;
		return true;
	}

	public bool IsDesignatedKillerOfficer(int nOfficerID)
	{
		// Checks only events for which IsBeforeEnd holds, and returns true on the first one whose
		// killer-card table lists the officer.
		foreach (var item in this.m_arEvent) {
			if (item.IsBeforeEnd() == false)
				continue;

			// The table is fetched again for each event; a null table skips that event but the
			// search goes on.
			var arrayEventKillerCard = MgrGVFix.GetArrayEventKillerCard();
			if (arrayEventKillerCard == null)
				continue;

			if (arrayEventKillerCard.IsKillerCard(item.EVENT_ID, nOfficerID))
				return true;
		}
		
		return false;
	}
}

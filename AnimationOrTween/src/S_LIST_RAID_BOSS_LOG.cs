/*
 * Builds a list of raid boss log entries from a server S_UT_RAID_BOSS_LOG, skipping empty slots.
 * Entries can be looked up by boss UID or by list position. Two queries check whether any log has
 * a reward to collect: one returns a yes/no answer, the other counts such logs.
 */
using System;
using System.Collections.Generic;

/*===========================================================================*/
/*! レイドボスログリストクラス
 *
*/

public class S_LIST_RAID_BOSS_LOG
{
	/*---------------------------------------------------------------------*/
	//! Private
	private	List<S_INFO_RAID_BOSS_LOG>	m_arLog;

	/*---------------------------------------------------------------------*/
	//! Public

	/*===========================================================================*/
	/*! コンストラクター
	 *	@param  nothing
	 *	@retval nothing
	*/
	
	public S_LIST_RAID_BOSS_LOG()
	{
		m_arLog = new List<S_INFO_RAID_BOSS_LOG>();
	}

	/*===========================================================================*/
	/*! プロパティ
	 *	@param  ClearTime
	 *	@retval nothing
	*/
	public List<S_INFO_RAID_BOSS_LOG> LOG
	{
		get
		{
			return	m_arLog;
		}
	}

	/*===========================================================================*/
	/*! 初期設定
	 *	@param  S_UT_RAID_BOSS_LOG
	 *	@retval nothing
	*/
	public void Init( S_UT_RAID_BOSS_LOG rUTRaidLog )
	{
		// A null source leaves the current log unchanged instead of clearing it.
		if( rUTRaidLog == null )
		{
			return;
		}
		
		m_arLog.Clear();

		for( int i = 0;i < rUTRaidLog.RAID_BOSS_ID.Length;i++)
		{
			// Slots with boss ID 0 are skipped, so list positions can differ from source indices,
			// although each entry is still built from its source index i. Example: IDs {7,0,9}
			// give two entries, and the second is built from index 2.
			if( rUTRaidLog.RAID_BOSS_ID[i] == 0 )
			{
				continue;
			}
			
			S_INFO_RAID_BOSS_LOG infoRaidLog = new S_INFO_RAID_BOSS_LOG();
			infoRaidLog.Init( rUTRaidLog, i );
			
			m_arLog.Add( infoRaidLog );
		}
	}
	
	/*===========================================================================*/
	/*! ログを取得する
	 *	@param  S_INFO_UID
	 *	@retval S_INFO_RAID_BOSS_LOG
	*/
	public S_INFO_RAID_BOSS_LOG GetLog( S_INFO_UID rUID )
	{
		// Returns the first log whose boss ID matches, or null.
		return m_arLog.Find( k => k.RAID_BOSS_ID == rUID );
	}

	/*===========================================================================*/
	/*! ログを取得する
	 *	@param  Int32
	 *	@retval S_INFO_RAID_BOSS_LOG
	*/
	public S_INFO_RAID_BOSS_LOG GetLogByIndex( Int32 nIndex )
	{
		// Negative indices and indices at or past the end return null instead of throwing.
		if( ( nIndex < 0 ) || ( m_arLog.Count <= nIndex ) )
		{
			return	null;
		}
		
		return m_arLog[nIndex];
	}
	
	/*===========================================================================*/
	/*! 報酬受け取り可能であるか
	 *	@param  void
	 *	@retval Boolean
	*/

	public Boolean IsEnableRecvReward()
	{
		foreach( S_INFO_RAID_BOSS_LOG rLog in m_arLog )
		{
			// A log qualifies when its STATE is 2 or 3 and its REWARD_FLAG is 0. This method stops
			// at the first such log; GetEnableRecvRewardNum applies the same test to count them
			// all.
			if( ( rLog.STATE == 2 ) || ( rLog.STATE == 3 ) )
			{
				if( rLog.REWARD_FLAG == 0 )
				{
					return true;
				}
			}
		}
		
		return false;
	}

	public Int32 GetEnableRecvRewardNum()
	{
		Int32	nCount	= 0;
		
		foreach( S_INFO_RAID_BOSS_LOG rLog in m_arLog )
		{
			if( ( rLog.STATE == 2 ) || ( rLog.STATE == 3 ) )
			{
				if( rLog.REWARD_FLAG == 0 )
				{
					nCount++;
				}
			}
		}
		
		return nCount;
	}
};


/*===========================================================================*/
/*! て　の終り
*/

/*
 * Holds the player's logbook as a list of entries built from a server log packet and searches it.
 * Init replaces all entries, and each search walks the list in stored order and returns the first
 * match.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class S_INFO_LOG_BOOK
{
	protected byte             m_nTargetKind;
	protected List<S_INFO_LOG> m_arInfoLog;
	
	protected DateTime	m_rDate = DateTime.Today;
	public DateTime		DATE { get { return m_rDate;} }
	public byte         TARGET_KIND			{ get { return m_nTargetKind; } }
	public List<S_INFO_LOG> INFO_LOG		{ get { return m_arInfoLog; } }
	
	public S_INFO_LOG_BOOK()
	{
		m_arInfoLog = new List<S_INFO_LOG>();	
	}

	/// <summary>
	/// Builds one entry per element of SEAMAP_START_ID with 1-based indexes, so every other packet
	/// array must be at least as long. Also copies the packet's default treasure-box count into
	/// MgrGVSailing.
	/// </summary>
	public void Init( S_UT_LOG rUtLog )
	{
		Clear();
		
		for( int i = 0; i < rUtLog.SEAMAP_START_ID.Length; ++i )
		{
			S_INFO_LOG rInfo = new S_INFO_LOG( (i+1), rUtLog.SEAMAP_START_ID[i] , rUtLog.SEAMAP_END_ID[i] , 
											   rUtLog.BEGIN_X[i] , rUtLog.BEGIN_Y[i] , rUtLog.END_X[i] , rUtLog.END_Y[i] ,
											   rUtLog.REPORT_KIND[i] , rUtLog.REPORT_ID[i] , rUtLog.REPORT_NUM[i] , rUtLog.REPORT_BATTLE[i] , rUtLog.REPORT_READ[i] ,
											   rUtLog.REPORT_DAY[i] , rUtLog.REPORT_FOOD[i] , (int)rUtLog.SKILL_ID[i] , (int)rUtLog.SKILL_ORDER[i]   );  
			m_arInfoLog.Add( rInfo );
		}
		
		MgrGVSailing.TREASURE_BOX_DEFAULT_NUM = rUtLog.TREASURE_BOX_DEFAULT_NUM;
	}
	
	public S_INFO_LOG FindLog( int nIndex )
	{
		return m_arInfoLog.Find( ( S_INFO_LOG k ) => { return k.INDEX == nIndex; } );
	}
	
	public void Clear()
	{
		// Clear stamps the current time, while a new object starts with today's date at midnight.
		m_rDate = DateTime.Now;
		m_nTargetKind = 0;
		m_arInfoLog.Clear();
	}
	
	public bool IsUnread()
	{
		foreach( S_INFO_LOG rLog in m_arInfoLog ) {
			if( rLog.IsValid() && rLog.IsUnread() ) return true;
		}
		
		return false;
	}
	
	public S_INFO_LOG GetFirstUnread()
	{
		foreach( S_INFO_LOG rLog in m_arInfoLog ) {
			if( rLog.IsValid() && rLog.IsUnread() ) return rLog;
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns the first valid battle entry, read or not.
	/// </summary>
	public S_INFO_LOG GetBattleLog()
	{
		foreach( S_INFO_LOG rLog in m_arInfoLog ) {
			if( rLog.IsValid() && rLog.IsBattle() ) return rLog;
		}
		
		return null;
	}
}

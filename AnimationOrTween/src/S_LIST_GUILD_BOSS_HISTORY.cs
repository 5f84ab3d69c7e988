/*
 * Keeps a guild boss history as a list of S_INFO_GUILD_BOSS_HISTORY entries built from parallel
 * arrays. Init replaces the contents with one entry per day index, and Add, Clear and Count let
 * callers build or read the list directly.
 */
using UnityEngine;
using System.Collections.Generic;

//データ管理用構造体-----------------------
public class S_LIST_GUILD_BOSS_HISTORY
{
	public S_LIST_GUILD_BOSS_HISTORY()
	{
		m_arGuildBossHistory = new List<S_INFO_GUILD_BOSS_HISTORY>();
	}
	
	//パラメータ
	private List<S_INFO_GUILD_BOSS_HISTORY> m_arGuildBossHistory;
	public List<S_INFO_GUILD_BOSS_HISTORY> GUILD_BOSS_HISTORY
	{
		get{ return m_arGuildBossHistory; }
	}

	/// <summary>
	/// リストからデータを作成
	/// </summary>
	public void Init(byte[] nDay, ushort[] nRound, string[] strTime, byte[] bResult, int[] nPoint)
	{
		// Only nDay is checked; a null nDay logs an error and keeps the old history, because Clear
		// runs after this check.
		if( nDay == null )
		{
			Debug.LogError( "Input Data is null." );
			return;
		}
		
		Clear();
		
		// The other arrays are read at the same index, so each must be at least as long as nDay.
		for( int i=0 ; i < nDay.Length; i++ )
		{
			S_INFO_GUILD_BOSS_HISTORY item = new S_INFO_GUILD_BOSS_HISTORY( (byte)nDay[i],
			                                               (ushort)nRound[i],
			                                               strTime[i],
			                                               (byte)bResult[i],
			                                               (int)nPoint[i] );
			Add( item );
		}
	}

	/// <summary>
	/// 要素をクリア
	/// </summary>
	public void Clear()
	{
		m_arGuildBossHistory.Clear();
	}

	/// <summary>
	/// 履歴を追加
	/// </summary>
	/// <param name="rItem"></param>
	public void Add( S_INFO_GUILD_BOSS_HISTORY rItem )
	{
		m_arGuildBossHistory.Add( rItem );
	}

	/// <summary>
	/// 履歴数をカウント
	/// </summary>
	/// <returns></returns>
	public int Count()
	{
		if( m_arGuildBossHistory != null )
		{
			return m_arGuildBossHistory.Count;
		}
		return 0;
	}
}

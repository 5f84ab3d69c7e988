/*
 * Keeps the player's friend entries built from an S_UT_FRIEND table whose arrays run in parallel
 * by row index. Init clears the list and rebuilds it, skipping player ID 0, while Update merges
 * rows into the current list without clearing it. A changed status replaces the entry, status 0
 * removes it, and an unknown ID with a nonzero status is appended. The count and status queries
 * read the list these two methods fill.
 */
using UnityEngine;
using System.Collections.Generic;

//データ管理用構造体-----------------------
public class S_LIST_FRIEND
{
	public S_LIST_FRIEND()
	{
		m_arFriend = new List<S_INFO_FRIEND>();
	}
	
	//パラメータ
	private List<S_INFO_FRIEND> m_arFriend;
	public List<S_INFO_FRIEND> FRIEND_ARRAY
	{
		get{ return m_arFriend; }
	}

	/// <summary>
	/// リストからデータを作成
	/// </summary>
	/// <param name="rUTFriend"></param>
	public void Init( S_UT_FRIEND rUTFriend )
	{
		if( rUTFriend == null )
		{
			Debug.LogError( "Input Data is null." );
			return;
		}

		Clear();

		// PLAYER_ID.Length drives the loop, so LEVEL, STATUS, NAME and ONLINE_STATUS must be at
		// least as long or indexing throws.
		for( int i=0 ; i < rUTFriend.PLAYER_ID.Length; i++ )
		{
			if( rUTFriend.PLAYER_ID[i] == 0 )
				continue;

			// The online flag is true for any ONLINE_STATUS above 0.
			S_INFO_FRIEND item = new S_INFO_FRIEND( (int)rUTFriend.PLAYER_ID[i],
			                                       (int)rUTFriend.LEVEL[i],
			                                       (E_FRIEND_STATUS)rUTFriend.STATUS[i],
			                                       rUTFriend.NAME[i],
			                                       ( rUTFriend.ONLINE_STATUS[i] > 0 ),
												   -1 );
			Add( item );
		}
	}

	/// <summary>
	/// 要素をクリア
	/// </summary>
	public void Clear()
	{
		m_arFriend.Clear();
	}

	/// <summary>
	/// フレンドを追加
	/// </summary>
	/// <param name="rItem"></param>
	public void Add( S_INFO_FRIEND rItem )
	{
		m_arFriend.Add( rItem );
	}

	/// <summary>
	/// フレンドの数をカウント
	/// </summary>
	/// <returns></returns>
	public int Count()
	{
		if( m_arFriend != null )
		{
			return m_arFriend.Count;
		}
		return 0;
	}
	
	/// <summary>
	/// フレンドリストからフレンドだけカウント
	/// </summary>
	/// <returns>フレンド人数</returns>
	public int GetFriendCount()
	{
		int nCount = 0;
		if( m_arFriend != null ){
			foreach( var it in m_arFriend ){
				// Unlike Count, only entries whose status is FRIEND are counted, so other statuses
				// in the list are left out.
				if( it.STATUS == E_FRIEND_STATUS.FRIEND ){
					nCount++;
				}
			}
		}
		return nCount;
	}

	/// <summary>
	/// ステータスを検索
	/// </summary>
	/// <param name="_targetid"></param>
	/// <returns></returns>
	public int GetFriendStatus(ulong _targetid)
	{
		int nResult = 0;

		if( m_arFriend != null )
		{
			foreach( var it in m_arFriend )
			{
				// Every entry is checked without stopping, so when IDs repeat the last match wins;
				// the result is 0 when none matches.
				if( it.PLAYER_ID == (int)_targetid )
				{
					nResult = (int)it.STATUS;
				}
			}
		}
		return nResult;
	}

	/// <summary>
	/// 警告用メッセージ
	/// </summary>
	/// <param name="eResult"></param>
	/// <returns></returns>
	public string GetErrorMsg( E_PROTO_RESULT eResult )
	{
		switch( eResult )
		{
		case E_PROTO_RESULT.INVALID_DATA:		return MgrGVFix.GetMes( E_SYS_MES.General_MSG_FRIEND_11 );
		case E_PROTO_RESULT.TARGET_FRIEND_LIMIT:return MgrGVFix.GetMes( E_SYS_MES.General_MSG_FRIEND_10 );
		case E_PROTO_RESULT.FRIEND_LIMIT:		return MgrGVFix.GetMes( E_SYS_MES.General_MSG_FRIEND_13 );
		case E_PROTO_RESULT.FRIEND_REQ_MYSELF:	return MgrGVFix.GetMes( E_SYS_MES.General_MSG_LITTLE_FRIEND_01 );
		default:								return MgrGVFix.GetMes( E_SYS_MES.General_MSG_ERROR_000 );
		}
	}

	/// <summary>
	/// リストを更新
	/// </summary>
	/// <param name="rUTFriend"></param>
	public void Update( S_UT_FRIEND rUTFriend )
	{
		if( rUTFriend == null )
		{
			Debug.Log( "Input Data is null." );
			return;
		}

		for( int i=0 ; i < rUTFriend.PLAYER_ID.Length; i++ )
		{
			bool bExists = false;

			if( m_arFriend != null )
			{
				foreach( var it in m_arFriend )
				{
					// An entry with the same ID and the same status is left as it is, so its
					// level, name and online flag are not refreshed.
					if( it.PLAYER_ID == (int)rUTFriend.PLAYER_ID[i] )
					{
						bExists = true;

						// ステータスが異なれば上書き
						if( (int)it.STATUS != rUTFriend.STATUS[i] )
						{
							// Removing during foreach is allowed only because of the break right
							// after it; going on iterating would throw.
							m_arFriend.Remove( it );
							// A new status of 0 only removes the entry; any other status adds it
							// again at the end of the list, which changes its order.
							if( rUTFriend.STATUS[i] != 0 )
							{
								S_INFO_FRIEND item = new S_INFO_FRIEND( (int)rUTFriend.PLAYER_ID[i],
																		(int)rUTFriend.LEVEL[i],
																		(E_FRIEND_STATUS)rUTFriend.STATUS[i],
																		rUTFriend.NAME[i],
																		( rUTFriend.ONLINE_STATUS[i] > 0 ),
																		- 1 );
								Add( item );
							}
							break;
						}
					}
				}
			}

			// Unlike Init, Update does not skip player ID 0; bExists stops a second add for rows
			// already handled above.
			if( ( rUTFriend.STATUS[i] != 0 ) && ( bExists == false ) )
			{
				S_INFO_FRIEND item = new S_INFO_FRIEND( (int)rUTFriend.PLAYER_ID[i],
														(int)rUTFriend.LEVEL[i],
														(E_FRIEND_STATUS)rUTFriend.STATUS[i],
														rUTFriend.NAME[i],
														( rUTFriend.ONLINE_STATUS[i] > 0 ),
														-1 );
				Add( item );
			}
		}
	}
}

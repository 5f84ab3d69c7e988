/*
 * Maps an event and release ID to a localized message. The main line gives the ID, event and
 * release ID, and the local line supplies the message text. GetMsg scans the stored rows for a
 * matching pair.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//-------------------------------------
//	エリア開放
//-------------------------------------
public class S_FIX_EVENT_MAP_OPEN : S_FIX_BASE
{
	protected	ushort	m_nEventID;		//	[1]	 	イベントID
	protected	byte	m_nReleaseID;
	protected	string	m_strMessage	= string.Empty;

	/// <summary>
	/// The main line is parsed first because the local key check compares against m_nID. Without a
	/// local line the message stays empty.
	/// </summary>
	public S_FIX_EVENT_MAP_OPEN(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] split = _line.Split("," [0]);
			m_nID		= ParseINT(split, 0);
			m_nEventID	= ParseUSHORT(split, 1);
			m_nReleaseID = ParseBYTE(split, 2);
		}
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] split = _line_local.Split("," [0]);
			// key check
			CheckLocalizeIndex(m_nID, (int.Parse(split[0])));
			m_strMessage			= split[1];
		}
	}

    // CSV順にアクセスする
    public ushort EVENT_ID	{ get { return m_nEventID; } }
	/// <summary>
	/// The stored byte is widened to ushort here.
	/// </summary>
	public ushort RELEASE_ID	{ get { return m_nReleaseID; } }
	public string MSG			{ get { return m_strMessage; } }
};

public class S_FIX_ARRAY_EVENT_MAP_OPEN : S_FIX_ARRAY_BASE
{
	// コンストラクタ
	public S_FIX_ARRAY_EVENT_MAP_OPEN()
	{
	}

	// IDで検索をかける
	public S_FIX_EVENT_MAP_OPEN FindByID( int _id )
	{
		if ( m_htData.ContainsKey( _id ) ) return m_htData[_id] as S_FIX_EVENT_MAP_OPEN;

		return null;
	}


	// 仮想関数化されている。データを解析し、各構造体に保存
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		S_FIX_EVENT_MAP_OPEN model = new S_FIX_EVENT_MAP_OPEN( _line, _line_local );

		return model;
	}

	/// <summary>
	/// Returns the message of the first row that matches both IDs, or an empty string when none
	/// matches. That empty string is the same value a matching row without local text returns.
	/// </summary>
	public string		GetMsg(int nEventID, byte nReleaseID)
	{
		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_EVENT_MAP_OPEN model = (pair.Value as S_FIX_EVENT_MAP_OPEN);

			//	EVENT ID
			if (model.EVENT_ID != nEventID)
			{
				continue;
			}
			
			//	RELEASE ID
			if (model.RELEASE_ID != nReleaseID)
			{
				continue;
			}

			return model.MSG;
		}
		
		return string.Empty;
	}
}

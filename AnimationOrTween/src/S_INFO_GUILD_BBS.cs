/*
 * Holds one guild bulletin-board entry for display. SetBBSData copies one row out of the column
 * arrays of an S_UT_GUILD_BBS record. MakeText then replaces the body of system entries with a
 * message built from E_SYS_MES and the player name or stored parameter. GetDate reformats the
 * stored date string for display.
 */
using UnityEngine;
using System;

public class S_INFO_GUILD_BBS
{
	ulong		m_nBbsID		= 0;	// 掲示板ID
	int			m_nPlayerID		= 0;	// プレイヤーID
	string		m_strPlayerName	= string.Empty;	// プレイヤー名
	string		m_strDate		= string.Empty;	// 投稿日付
	int			m_nType			= 0;	// 種別
	int			m_nSubmitParam	= 0;	// 種別がシステムの場合のパラメータ
	string		m_strText		= string.Empty;	// 本文

	#region property
	public ulong			BBS_ID			{ get { return m_nBbsID; } }	// 掲示板ID
	public int				PLAYER_ID		{ get { return m_nPlayerID; } }	// プレイヤーID
	public string			PLAYER_NAME		{ get { return m_strPlayerName; } }	// プレイヤー名
	public string			DATE			{ get { return m_strDate; } }	// 投稿日付
	public int				TYPE			{ get { return m_nType; } }	// 種別
	public int				PARAM			{ get { return m_nSubmitParam; } }	// 種別がシステムの場合のパラメータ
	public string			TEXT			{ get { return m_strText; } }	// 本文
	#endregion

	/// <summary>
	/// The index must lie between 0 and BBS_ID.Length minus one; otherwise the call returns and
	/// every field keeps its earlier value. Only BBS_ID is bounds-checked, so each other column
	/// array must be at least as long, or the matching read throws.
	/// </summary>
	public void    SetBBSData( S_UT_GUILD_BBS _rData, int _nIndex )
	{
		if ( _nIndex < 0 || _nIndex >= _rData.BBS_ID.Length )
		{ return; }

		m_nBbsID		= _rData.BBS_ID[ _nIndex ];
		m_nPlayerID		= _rData.PLAYER_ID[ _nIndex ];
		m_strPlayerName	= _rData.PLAYER_NAME[ _nIndex ];
		m_strDate		= _rData.DATE[ _nIndex ];
		m_nType			= _rData.TYPE[ _nIndex ];
		m_nSubmitParam	= _rData.PARAM[ _nIndex ];
		m_strText		= _rData.TEXT[ _nIndex ];
		// Runs last because it reads the type, name and parameter just copied, and may overwrite
		// the body text copied on the line above.
		MakeText();
	}

	public string GetDate()
	{
		try
		{
			// DateTime.Parse follows the current culture; a null, empty or unparsable string
			// throws and is caught below, so the method returns an empty string instead of
			// failing.
			DateTime dt = DateTime.Parse( m_strDate );
			return dt.ToString( "MM/dd HH:mm" );
		}
		catch
		{ }
		return string.Empty;
	}

	// 一部テキストの変換作成
	protected void MakeText()
	{
		// User posts keep the body as sent; each listed system type discards it and builds new
		// text; an unlisted type logs an error and keeps the raw body.
		switch( (E_GUILD_BBS_TYPE)m_nType )
		{
		case E_GUILD_BBS_TYPE.USER:
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_BUILD:
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_CREATE_LOG, m_strPlayerName, string.Empty );
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_JOIN:
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_JOIN_LOG, m_strPlayerName );
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_LEAVE:
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_WITHDRAW_LOG, m_strPlayerName );
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_LVUP:
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_DONATION_GUILD_LV_UP, m_strPlayerName, m_nSubmitParam );
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_CHANGE_LEADER:
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ABDICATE_LOG, m_strPlayerName );
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_CHANGE_NAME:
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_RENAME_LOG );
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_CHANGE_POLICY:
			// The stored parameter is read as an E_GUILD_POLICY value and turned into the word
			// inserted into the message.
			string word = MgrGVPlayer.GUILD.GetPolicyMsg( ( E_GUILD_POLICY )m_nSubmitParam );
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_CHANGE_POLICY_LOG, word );
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_CHANGE_PROFILE:
			string key = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_CHANGE_INFORMATION_LOG );
			m_strText = key;
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_KICK:
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_STRIKE_LOG, m_strPlayerName );
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_AUTO_CHANGE_LEADER:		// 跡継ぎから自動譲渡
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_AUTO_ABDICATE_LOG, m_strPlayerName );
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_SUB_LEADER_ASSIGN:		// 副リーダー任命
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_APOINT_LOG, m_strPlayerName );
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_SUB_LEADER_REMOVE:			// 副リーダー解任
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_REMOVAL_LOG, m_strPlayerName );
			break;
		case E_GUILD_BBS_TYPE.SYSTEM_SUB_LEADER_RESIGN:			// 副リーダー辞任
			m_strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_RESIGN_LOG, m_strPlayerName );
			break;

		default:
			Debug.LogError( "Add case " + ( E_GUILD_BBS_TYPE )m_nType );
			break;
		}
	}
}

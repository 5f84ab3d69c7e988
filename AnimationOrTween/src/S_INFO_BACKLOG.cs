/*
 * Pairs a speaker name with its message text; both are set only by the constructor and exposed
 * read-only.
 */
using UnityEngine;

/// <summary>
/// 紀錄名稱跟訊息的資料結構
/// </summary>
public class S_INFO_BACKLOG
{
	private string	m_strName	= string.Empty;
	private string	m_strMes	= string.Empty;

	public S_INFO_BACKLOG(string strName, string strMes)
	{
		m_strName	= strName;
		m_strMes	= strMes;
	}

	public string NAME	{ get { return m_strName; } }
	public string MES	{ get { return m_strMes; } }
}

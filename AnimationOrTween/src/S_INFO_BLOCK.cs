using UnityEngine;

/// <summary>
/// ブロック情報
/// </summary>
public class S_INFO_BLOCK
{
	/// <summary>
	/// Plain value holder; the parameterless constructor leaves level 1 and an empty name.
	/// </summary>
	protected int				m_rBlockID;
	protected E_BLOCK_STATUS	m_eStatus;
	protected int				m_nLv = 1;
	protected string			m_strName = string.Empty;
	protected bool				m_bIsOnline;



	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_INFO_BLOCK()
	{

	}

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_INFO_BLOCK( int nID, E_BLOCK_STATUS eStatus, int nLv, string strName, bool bOnline )
	{
		m_rBlockID	= nID;
		m_eStatus	= eStatus;
		m_nLv		= nLv;
		m_strName	= strName;
		m_bIsOnline = bOnline;
	}
	
	
	/// <summary>	プレイヤーのID /// </summary>
	public int			PLAYER_ID	{ get{ return m_rBlockID;	} }
	/// <summary> 状態 /// </summary>
	public E_BLOCK_STATUS	STATUS		{ get{ return m_eStatus;	} }
	/// <summary> プレイヤーのレベル /// </summary>
	public int			LV			{ get{ return m_nLv;		} }
	/// <summary> プレイヤーの名前 /// </summary>
	public string		NAME		{ get{ return m_strName;	} }
	/// <summary> オンラインか /// </summary>
	public bool			IS_ONLINE	{ get{ return m_bIsOnline;	} }
}

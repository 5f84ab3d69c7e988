/*
 * Stores a name for a base list item built from an index; the item starts disabled through
 * SetEnable(false).
 */
using UnityEngine;

public class GVSPItemRaidBossHelp : SelParamItemBase
{
	protected string	m_strName = string.Empty;

	////////////////////////////////////////////////
	/// <summary>コンストラクタ</summary>
	public GVSPItemRaidBossHelp( int _nIndex, string _strName ) : base( _nIndex )
	{
		m_strName = _strName;
		SetEnable( false );
	}

	public string NAME
	{
		get{ return m_strName; }
	}
}

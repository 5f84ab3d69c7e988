using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A read-only holder: the list is stored by reference and can never be replaced.
/// </summary>
public class GVSPListOrgShip : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemOrgShip> m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListOrgShip( int _show, int _max, List<GVSPItemOrgShip> _list ) : base( _show, _max )
	{
		m_arParam = _list;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemOrgShip> PARAM
	{
		get { return m_arParam; }
	}
}

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A read-only holder: the list is stored by reference and can never be replaced.
/// </summary>
public class GVSPListKeyMap : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemKeyMap> m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListKeyMap( int _show, int _max, List<GVSPItemKeyMap> _list ) : base( _show, _max )
	{
		m_arParam = _list;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemKeyMap> PARAM
	{
		get { return m_arParam; }
	}
}

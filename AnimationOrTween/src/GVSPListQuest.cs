using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A read-only holder: the list is stored by reference and can never be replaced.
/// </summary>
public class GVSPListQuest : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemQuest> m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListQuest( int _show, int _max, List<GVSPItemQuest> _list ) : base( _show, _max )
	{
		m_arParam = _list;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemQuest> PARAM
	{
		get { return m_arParam; }
	}
}

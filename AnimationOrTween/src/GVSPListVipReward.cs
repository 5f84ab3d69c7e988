using UnityEngine;
using System.Collections.Generic;



/// <summary>
/// A read-only holder: the list is stored by reference and can never be replaced.
/// </summary>
public class GVSPListVipReward : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemVipReward> m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListVipReward( int _show, int _max, List<GVSPItemVipReward> _list ) : base( _show, _max )
	{
		m_arParam = _list;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemVipReward> PARAM
	{
		get { return m_arParam; }
	}
}

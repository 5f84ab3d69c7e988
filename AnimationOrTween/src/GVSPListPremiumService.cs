/*
 * Holds the premium service items for a selectable list; the shown and maximum counts go to
 * SelParamListBase.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSPListPremiumService : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemPremiumService>		m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListPremiumService( int _show, int _max, List<GVSPItemPremiumService> _list ) : base( _show, _max )
	{
		m_arParam = _list;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemPremiumService> PARAM
	{
		get { return m_arParam; }
	}
}

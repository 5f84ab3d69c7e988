/*
 * Holds premium service detail items for a selectable list; the shown and maximum counts are
 * handed to SelParamListBase.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSPListPremiumServiceDetail : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemPremiumServiceDetail>		m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListPremiumServiceDetail( int _show, int _max, List<GVSPItemPremiumServiceDetail> _list ) : base( _show, _max )
	{
		m_arParam = _list;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemPremiumServiceDetail> PARAM
	{
		get { return m_arParam; }
	}
}

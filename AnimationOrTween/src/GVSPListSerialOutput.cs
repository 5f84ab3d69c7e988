/*
 * Holds serial output list items for a selectable list; the shown and maximum counts are passed to
 * SelParamListBase.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSPListSerialOutput : SelParamListBase
{
	/// <summary>
	/// パラメータ
	/// </summary>
	protected List<GVSPItemSerialOutputList> m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListSerialOutput( int _show, int _max, List<GVSPItemSerialOutputList> _list ) : base( _show, _max )
	{
		m_arParam = _list;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemSerialOutputList> PARAM
	{
		get { return m_arParam; }
	}
}

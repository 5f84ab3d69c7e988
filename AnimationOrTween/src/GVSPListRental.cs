/*
 * Holds rental items for a selectable list; the counts go to SelParamListBase.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSPListRental : SelParamListBase
{

	/// <summary> パラメータ </summary>
	protected List<GVSPItemRental> m_arParam;

	public GVSPListRental( int nShow, int nMax, List<GVSPItemRental> arInfo ) : base( nShow, nMax )
	{
		m_arParam = arInfo;
	}

	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemRental> PARAM
	{
		get { return m_arParam; }
	}
}

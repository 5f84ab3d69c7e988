/*
 * Holds the match items for a selectable list; the counts go to SelParamListBase, and PARAM is
 * read-only.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSPListMatch : SelParamListBase
{
	protected List<GVSPItemMatch> m_arParam;
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListMatch( int nShow, int nMax, List<GVSPItemMatch> arInfo ) : base( nShow, nMax )
	{
		m_arParam = arInfo;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemMatch> PARAM
	{
		get { return m_arParam; }
	}
}

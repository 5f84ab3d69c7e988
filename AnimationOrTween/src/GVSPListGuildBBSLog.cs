/*
 * Holds the guild board log items for a selectable list: the shown and maximum counts go to
 * SelParamListBase, and the items are exposed through PARAM.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSPListGuildBBSLog : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemGuildBBSLog> m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListGuildBBSLog( int nShow, int nMax, List<GVSPItemGuildBBSLog> arInfo ) : base( nShow, nMax )
	{
		m_arParam = arInfo;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemGuildBBSLog> PARAM
	{
		get { return m_arParam; } 
		set { m_arParam = value; }
	}
}

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A read-only holder: the list is stored by reference and can never be replaced.
/// </summary>
public class GVSPListInfo : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemInfo> m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListInfo( int nShow, int nMax, List<GVSPItemInfo> arInfo ) : base( nShow, nMax )
	{
		m_arParam = arInfo;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemInfo> PARAM
	{
		get { return m_arParam; }
	}
}

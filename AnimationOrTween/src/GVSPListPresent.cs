using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A read-only holder: the list is stored by reference and can never be replaced.
/// </summary>
public class GVSPListPresent : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemPresent> m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListPresent( int nShow, int nMax, List<GVSPItemPresent> arInfo ) : base( nShow, nMax )
	{
		m_arParam = arInfo;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemPresent> PARAM
	{
		get { return m_arParam; }
	}
}

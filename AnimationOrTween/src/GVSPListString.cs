using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// A read-only holder: the list is stored by reference and can never be replaced.
/// </summary>
public class GVSPListString : SelParamListBase
{
	/// <summary> パラメータ </summary>
	protected List<GVSPItemString> m_arParam;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListString( int nShow, int nMax, List<GVSPItemString> arInfo ) : base( nShow, nMax )
	{
		m_arParam = arInfo;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemString> PARAM
	{
		get { return m_arParam; }
	}
}

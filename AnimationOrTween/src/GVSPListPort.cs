using UnityEngine;
using System.Collections.Generic;


/// <summary>
///  [GV]パラメータ [GV-Port]　リスト
/// </summary>
public class GVSPListPort : SelParamListBase
{
	/// <summary>
	/// The only list holder here with a bare setter on PARAM, so callers can replace the list.
	/// </summary>
	protected List<GVSPItemPort> m_arParam;
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListPort( int nShow, int nMax, List<GVSPItemPort> arInfo ) : base( nShow, nMax )
	{
		m_arParam = arInfo;
	}
	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemPort> PARAM
	{
		get { return m_arParam; }
		set{ m_arParam = value; }
	}
}

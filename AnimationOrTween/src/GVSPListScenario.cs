using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// [GV]パラメータ [GV-シナリオ]　リスト
/// </summary>
public class GVSPListScenario : SelParamListBase
{
	/// <summary> パラメータ </summary>
	private List<GVSPItemScenario> m_arData;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListScenario( int nShow, int nMax, List<GVSPItemScenario> arData ) : base( nShow, nMax )
	{
		// The list is stored by reference, and PARAM's setter can replace it later.
		m_arData = arData;
	}

	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemScenario> PARAM
	{
		get { return m_arData; }
		set { m_arData = value; }
	}
}

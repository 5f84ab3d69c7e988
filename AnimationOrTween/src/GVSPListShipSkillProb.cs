using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// [GV]パラメータ [ソウルコア進化進捗]　リスト
/// </summary>
public class GVSPListShipSkillProb : SelParamListBase
{
	/// <summary> パラメータ </summary>
	private List<GVSPItemShipSkillProb> m_arData;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListShipSkillProb( int nShow, int nMax, List<GVSPItemShipSkillProb> arData ) : base( nShow, nMax )
	{
		m_arData = arData;
	}

	/// <summary>
	/// 一オブジェクトの情報取得用
	/// </summary>
	public List<GVSPItemShipSkillProb> PARAM
	{
		get { return m_arData; }
	}
}

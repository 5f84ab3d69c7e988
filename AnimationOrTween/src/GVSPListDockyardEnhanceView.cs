/*
 * Pairs the list base's show and max counts with the rows that GVSelListDockyardEnhanceView turns
 * into windows. PARAM has no setter, so a different row list needs a new instance.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 表示データ
/// </summary>
public class GVSPListDockyardEnhanceView : SelParamListBase
{
	/** 引数 */
	List<GVSPItemDockyardEnhanceView> m_arData;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPListDockyardEnhanceView(int nShow, int nMax, List<GVSPItemDockyardEnhanceView> arData) 
		: base(nShow, nMax)
	{
		m_arData = arData;
	}

	/** 表示データ　取得 */
	public List<GVSPItemDockyardEnhanceView> PARAM {
		get { 
			return m_arData; 
		}
	}
};

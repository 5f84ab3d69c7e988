/*
 * Holds the item list that GVSelGridDockyardEnhanceCategory reads when it builds its cells, beside
 * the column and row counts given to the base grid parameter. The grid's Refresh swaps the list in
 * through the PARAM setter.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSPGridDockyardEnhanceCategory : SelParamGridBase
{
	/** 引数 */
	List<GVSPItemDockyardEnhanceCategory> m_arData;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPGridDockyardEnhanceCategory(int nCol, int nColMax, int nRow, int nRowMax, 
	                               List<GVSPItemDockyardEnhanceCategory> arData)
		: base(nCol, nColMax, nRow, nRowMax)
	{
		m_arData = arData;
	}
	
	/// <summary>
	/// 表示データ取得・設定
	/// </summary>
	public List<GVSPItemDockyardEnhanceCategory> PARAM 
	{
		get { 
			return m_arData; 
		}
		set { 
			m_arData = value; 
		}
	}
};

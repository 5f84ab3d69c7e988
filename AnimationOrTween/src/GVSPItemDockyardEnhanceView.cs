/*
 * Holds the title and explanation text for one row of the enhancement view list.
 * GVSelListDockyardEnhanceView passes it to a GVSelItemDockyardEnhanceView, which lays the two
 * strings side by side. Both fields start as empty strings and are set only by the constructor.
 */
using UnityEngine;

public class GVSPItemDockyardEnhanceView : SelParamItemBase
{
	/** 大分類名 */
	private string m_strTitle = string.Empty;
	
	/** 説明文 */
	private string m_strExplain = string.Empty;
	
	//================================================================================
	// 親個別事項
	//================================================================================
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemDockyardEnhanceView(int nIndex, string strTitle, string strExplain) 
		: base(nIndex)
	{
		m_strTitle = strTitle;
		m_strExplain = strExplain;
	}
	
	/// <summary>
	/// 大分類名 取得
	/// </summary>
	public string TITLE 
	{
		get 
		{ 
			return m_strTitle; 
		}
	}
	
	/// <summary>
	/// 説明文 取得
	/// </summary>
	public string EXPLAIN 
	{
		get 
		{ 
			return m_strExplain; 
		}
	}
};

/*
 * Carries one enhancement category row: its current value, its next value, and whether it is
 * already enhanced. GVSelItemDockyardEnhanceCategory reads these to choose label text and colors.
 * The window mode starts as ENHANCE and changes only through SetWndMode. A caller that wants the
 * reset layout must call SetWndMode before the row is drawn, because MakeContents and Check both
 * read WND_MODE.
 */
using UnityEngine;

public class GVSPItemDockyardEnhanceCategory : SelParamItemBase
{
	//================================================================================
	// メンバ変数
	//================================================================================
	/** 値 現在 */
	private int m_nNow;

	/** 値 次回 */
	private int m_nNext;

	/** 改造済み */
	private bool m_bEnhanced;

	private GVWndDockyardSelectShipEnhance.E_WND_MODE m_eWndMode;

	//================================================================================
	// 親個別事項
	//================================================================================
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemDockyardEnhanceCategory(int nIndex, int nNow, int nNext, bool bEnhanced) 
		: base(nIndex)
	{
		m_nNow = nNow;
		m_nNext = nNext;
		m_bEnhanced = bEnhanced;

		// Defaults to ENHANCE. In RESET mode the row ignores Check and always draws the arrow and
		// the next value.
		m_eWndMode = GVWndDockyardSelectShipEnhance.E_WND_MODE.ENHANCE;
	}

	/// <summary>
	/// 値 現在 取得
	/// </summary>
	public int NOW 
	{
		get 
		{ 
			return m_nNow; 
		}
	}

	/// <summary>
	/// 値 次回 取得
	/// </summary>
	public int NEXT 
	{
		get 
		{ 
			return m_nNext; 
		}
	}

	/// <summary>
	/// 改造済み 取得
	/// </summary>
	public bool IS_ENHANCED 
	{
		get 
		{ 
			return m_bEnhanced; 
		}
	}

	public GVWndDockyardSelectShipEnhance.E_WND_MODE WND_MODE
	{
		get 
		{ 
			return m_eWndMode; 
		}
	}

	public void SetWndMode(GVWndDockyardSelectShipEnhance.E_WND_MODE eWndMode)
	{
		m_eWndMode = eWndMode;
	}
}

/*
 * Carries the selected ship UID, the enhance mode and the window mode from
 * GVWndDockyardShipEnhance into the ship selection and parameter selection windows it opens. The
 * values are fixed at construction and exposed only through getters.
 */
using UnityEngine;

public class GVWPDockyardSelectShipEnhance
{
	private S_INFO_UID m_rUID;
	
	/** モード */
	private E_SHIP_ENHANCE_MODE m_eMode;

	/** 機能モード */
	private GVWndDockyardSelectShipEnhance.E_WND_MODE m_eWndMode;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVWPDockyardSelectShipEnhance(S_INFO_UID rUID, E_SHIP_ENHANCE_MODE eMode, GVWndDockyardSelectShipEnhance.E_WND_MODE eWndMode) 
	{
		m_rUID = rUID;
		m_eMode = eMode;
		m_eWndMode = eWndMode;
	}

	/// <summary>
	/// UID 取得
	/// </summary>
	public S_INFO_UID UID
	{
		get 
		{
			return m_rUID;
		}
	}
	
	/** モード　取得 */
	public E_SHIP_ENHANCE_MODE MODE {
		get { 
			return m_eMode;
		}
	}

	/** 機能モード　取得 */
	public GVWndDockyardSelectShipEnhance.E_WND_MODE WND_MODE {
		get { 
			return m_eWndMode;
		}
	}
};

/*
 * Parameter that GVWndDockyardShipEnhance reads in OnCreate. MODE is copied into the window.
 * WND_MODE chooses the starting state and is read again whenever a child opens or a back command
 * returns to ship selection.
 */
using UnityEngine;

public class GVWPDockyardShipEnhance
{
	/** モード */
	private E_SHIP_ENHANCE_MODE m_eMode;

	/** 機能モード */
	private GVWndDockyardSelectShipEnhance.E_WND_MODE m_eWndMode;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVWPDockyardShipEnhance(E_SHIP_ENHANCE_MODE eMode, GVWndDockyardSelectShipEnhance.E_WND_MODE eWndMode) 
	{
		m_eMode = eMode;
		m_eWndMode = eWndMode;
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

/*
 * Holds a fixed bonus ID, an end time and a menu flag for one key map bonus cell. The list index
 * goes to the base, separately from the fixed ID.
 */
using UnityEngine;

/// <summary>
/// キーマップボーナス情報リスト
/// </summary>
public class GVSPItemKeyMapBonus : SelParamItemBase {
	private int m_nFixID = 0;
	private bool m_bMenu = false;
	private System.DateTime m_dtEndDate = System.DateTime.MinValue;

	//関数
	public GVSPItemKeyMapBonus( int _nIndex, int _nID, System.DateTime _dtEndDate, bool _bMenu )
	: base( _nIndex ){
		m_nFixID = _nID;
		m_dtEndDate = _dtEndDate;
		m_bMenu = _bMenu;
	}

	public int FIX_ID{
		get{ return m_nFixID; }
	}

	public System.DateTime END_DATE{
		get{ return m_dtEndDate; }
	}

	public bool IS_MENU{
		get{ return m_bMenu; }
	}
}

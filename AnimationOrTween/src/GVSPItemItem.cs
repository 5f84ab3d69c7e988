/*
 * Describes one item cell. The count and flag come from the caller, and the constructor looks up
 * the item's fixed data to decide whether the item is convertible.
 */
using UnityEngine;

/// <summary>
/// アイテム情報アイテム
/// </summary>
public class GVSPItemItem : SelParamItemBase {
	//変数
	private ushort m_nNum = 0;			//個数
	private bool m_bConvert = false;	//変換可能アイテムか
	private int m_nFlag = 1;

	//関数
	public GVSPItemItem( S_INFO_ITEM _rData, int nFlag )
	: base( (int)_rData.ID ){
		m_nFlag = nFlag;
		m_nNum = _rData.NUM;

		// If no fixed entry is found, the constructor returns early and m_bConvert stays false.
		S_FIX_ITEM rFixItem = MgrGVFix.FindDataItem( _rData.ID );
		if ( rFixItem == null ) {
			return;
		}

		// Any non-zero NEED_NUM marks the item convertible: for example, NEED_NUM 3 gives true and
		// NEED_NUM 0 gives false.
		m_bConvert = ( rFixItem.NEED_NUM == 0 ) ? false : true;
	}

	/// <summary>
	/// Builds a placeholder with base ID 0 and count 0 that carries only the flag.
	/// </summary>
	public GVSPItemItem( int nFlag )
	: base( 0 ){
		m_nFlag = nFlag;
	}

	public int FLAG{
		get{ return m_nFlag; }
	}

	public ushort NUM{
		get{ return m_nNum; }
	}

	public bool IsEMPTY{
		get{ return ( nz == 0 ); }
	}

	public bool IS_CONVERT{
		get{ return m_bConvert; }
	}
}

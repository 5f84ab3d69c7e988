/*
 * Looks up the officer collection name for one list entry from its ID. An ID of 0, or a missing
 * fixed record, leaves NAME empty.
 */
using UnityEngine;

/// <summary>
/// 提督コレクションリストアイテム
/// </summary>
public class GVSPItemOfficerCollection : SelParamItemBase
{
	private string m_strName = string.Empty;			// 名前

	//関数
	public GVSPItemOfficerCollection( int nID )
	: base( nID ){
		//ID切り捨て
		if( nID == 0 ){ return; }

		S_FIX_OFFICER_COLLECTION rFix = MgrGVFix.FindDataOfficerCollection( nID );
		if ( rFix == null ) {
			return;
		}

		m_strName = rFix.NAME;
	}

	//	名前取得
	public string NAME{
		get{ return m_strName; }
	}
}

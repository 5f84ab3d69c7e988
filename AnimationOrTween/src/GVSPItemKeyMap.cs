/*
 * Resolves a sea-area name for one dig-information entry from its key map ID. Both constructors
 * follow the same chain. An ID of 0 stops at once; otherwise the key map fixed data is found, its
 * SEAMAP_ID is used to find the sea data, and that sea's NAME is stored. If any lookup finds
 * nothing, NAME stays empty.
 */
using UnityEngine;

/// <summary>
/// キーマップ(発掘情報リスト)
/// </summary>
public class GVSPItemKeyMap : SelParamItemBase {
	//変数
	E_QUEST_STEP m_eProc;		//海域進行度
	private string m_strName = string.Empty;		//海域名
	private string m_strKind = string.Empty;		//種類

	//関数
	public GVSPItemKeyMap( S_INFO_KEYMAP rInfo )
	: base( rInfo.ID ){
		//ID切り捨て
		if( rInfo.ID == 0 ){ return; }
		
		S_FIX_KEYMAP rFixKeymap = MgrGVFix.FindDataKeyMap( rInfo.ID );
		if ( rFixKeymap == null ) {
			return;
		}
		//海域取得
		S_FIX_SEA rFixSea = MgrGVFix.FindDataSea( rFixKeymap.SEAMAP_ID );
		if ( rFixSea == null ) {
			return;
		}

		//海域名取得
		m_strName = rFixSea.NAME;
		
	}
	/// <summary>
	/// Runs the same lookup chain as the S_INFO_KEYMAP constructor, but takes the ID directly.
	/// </summary>
	public GVSPItemKeyMap( int nID )
	: base( nID ){
		//ID切り捨て
		if( nID == 0 ){ return; }
		
		S_FIX_KEYMAP rFixKeymap = MgrGVFix.FindDataKeyMap( nID );
		if ( rFixKeymap == null ) {
			return;
		}
		//海域取得
		S_FIX_SEA rFixSea = MgrGVFix.FindDataSea( rFixKeymap.SEAMAP_ID );
		if ( rFixSea == null ) {
			return;
		}

		//海域名取得
		m_strName = rFixSea.NAME;
		
	}

	//	海域名取得
	public string NAME{
		get{ return m_strName; }
	}

	//	種類取得
	public string KIND{
		get{ return m_strKind; }
	}

	//	海域進行度取得
	public E_QUEST_STEP STEP{
		get{ return m_eProc; }
	}
}

/*
 * Wraps one facility's fixed data for a build-list cell. The constructor stores the reference it
 * is given, and FACILITY returns that same object, so any change to it shows through.
 */
using UnityEngine;

/// <summary>
/// ホム拠点設備：設備建設のセルアイテム
/// </summary>
public class GVSPItemHomebaseFacilityBuild : SelParamItemBase
{
	//変数
	private S_FIX_HOMEBASE_FACILITY m_rFixData = null;

	//関数
	public GVSPItemHomebaseFacilityBuild( int _nIndex, S_FIX_HOMEBASE_FACILITY rFixData ) :
			base( _nIndex ){
		m_rFixData = rFixData;
	}

	public S_FIX_HOMEBASE_FACILITY FACILITY{
		get{ return m_rFixData; }
	}
}

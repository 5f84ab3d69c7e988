/*
 * Holds a nation ID and the current and maximum values of an intimacy bar for one list cell. All
 * three are zero until SetInfo stores them exactly as passed, with no range check between the
 * current and maximum values.
 */
using UnityEngine;

/// <summary>
/// 親密度情報アイテム
/// </summary>
public class GVSPItemIntimacy : SelParamItemBase {
	//変数
	protected int m_nNationID = 0;
	protected int m_nIntimacyBarCur = 0;
	protected int m_nIntimacyBarMax = 0;

	//関数
	public GVSPItemIntimacy( int nID )
	: base( nID ){
	}

	public int NATION_ID{
		get{ return m_nNationID; }
	}

	public int BAR_CUR{
		get{ return m_nIntimacyBarCur; }
	}

	public int BAR_MAX{
		get{ return m_nIntimacyBarMax; }
	}

	/// <summary>
	/// 情報保存
	/// </summary>
	public void SetInfo( int nNationID, int nIntimacyBarCur, int nIntimacyBarMax ){
		m_nNationID = nNationID;
		m_nIntimacyBarCur = nIntimacyBarCur;
		m_nIntimacyBarMax = nIntimacyBarMax;
	}
}

/*
 * List entry holding one guild board post; the index is fixed at construction, and the post data
 * is attached later by SetBBSLogInfo.
 */
using UnityEngine;


/*
	ギルド関連アイテム
*/
public class GVSPItemGuildBBSLog : SelParamItemBase
{
	private S_INFO_GUILD_BBS m_rBBSData;			// ギルド掲示板情報

	// コンストラクタ
	public GVSPItemGuildBBSLog( int _nIndex ) : base( _nIndex )
	{
	}

	
	// ギルド掲示板情報
	public S_INFO_GUILD_BBS BBS_DATA
	{
		get{ return m_rBBSData; }
	}


	// ギルド掲示板情報のセット
	public void SetBBSLogInfo( S_INFO_GUILD_BBS _rData )
	{
		m_rBBSData = _rData;
	}
}

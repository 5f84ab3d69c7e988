/*
 * List entry for a bundle reward: the index, fixed ID and kind are set once at construction, while
 * the guild rank reward count stays 0 until SetGuildRankCnt is called.
 */
using UnityEngine;


/*
	バンドルリワードアイテム
*/
public class GVSPItemBundleReward : SelParamItemBase
{
	private int 					m_nFixID;					// 固定ID
	private int						m_nGuildRankCnt;			// ランクリワード数
	private E_REWARD_BUNDLE_KIND	m_eKind;					// バンドルリワード種別

	// コンストラクタ
	public GVSPItemBundleReward( int _nIndex, int _nID, E_REWARD_BUNDLE_KIND _eKind ) : base( _nIndex )
	{
		m_nFixID		= _nID;
		m_eKind			= _eKind;
	}
	
	// 固定ID
	public int FIX_ID
	{
		get{ return m_nFixID; }
	}
	// ランクリワード数
	public int GUILD_RANK_CNT
	{
		get{ return m_nGuildRankCnt; }
	}
	// バンドルリワード種別
	public E_REWARD_BUNDLE_KIND BUNDLE_KIND
	{
		get{ return m_eKind; }
	}

	// ランクリワード数セット
	public void SetGuildRankCnt( int _nCnt )
	{
		m_nGuildRankCnt = _nCnt;
	}
}

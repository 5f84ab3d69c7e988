/*
 * List entry wrapping one guild boss history record, using the record's DAY, cast to int, as its
 * index; the empty form uses 0.
 */
using UnityEngine;


/*
	ギルドボスバトルアイテム
*/
public class GVSPItemGuildBossHistory : SelParamItemBase
{
	protected S_INFO_GUILD_BOSS_HISTORY m_rGuildBossHistory;

	// コンストラクタ
	public GVSPItemGuildBossHistory()									// 空データ 
	:base(0)
	{
	}

	public GVSPItemGuildBossHistory( S_INFO_GUILD_BOSS_HISTORY rGuildBossHistory )
	:base((int)rGuildBossHistory.DAY)
	{
		m_rGuildBossHistory = rGuildBossHistory;
	}

	public S_INFO_GUILD_BOSS_HISTORY GUILD_BOSS_HOSTORY { get{ return m_rGuildBossHistory; } }
}

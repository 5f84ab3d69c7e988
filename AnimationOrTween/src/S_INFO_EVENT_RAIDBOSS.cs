/*
 * Stores the raid boss currently being challenged, taken from the first entry of each array in an
 * S_UT_RAID_BOSS_ACTIVE: its UID, fixed data ID, level, current and maximum HP, and end time.
 */
using UnityEngine;

public class S_INFO_EVENT_RAIDBOSS
{
	//-----------------------------------------------------
	// メンバー変数
	//-----------------------------------------------------
	private S_INFO_UID		m_nBossUID;				// 現在挑戦しているボス　I_WORLD_BOSS_BATTLE_BINARYのイベント時のidは0
	private int				m_nFixID;				// 出現ボスのデータid
	private int				m_nBossLV;				// ボスのLV
    private int             m_nBossHP               = 0;        //ボスのHP
    private int             m_nBossHPMax            = 0;        //ボスの最大HP
    /// <summary>
    /// Kept as the raw server string; nothing here parses it.
    /// </summary>
    private string          m_strEndTime            = string.Empty;     //ボス終了日時


	//-----------------------------------------------------
	// プロパティ
	//-----------------------------------------------------
	public S_INFO_UID BOSS_UID
	{
        get { return m_nBossUID; }
	}
	public int	FIX_ID
	{
		get { return m_nFixID; }
	}
	public int BOSS_LV
	{
		get { return m_nBossLV; }
	}
    public int BOSS_HP
    {
        get { return m_nBossHP; }
    }
    public int BOSS_HP_MAX
    {
        get { return m_nBossHPMax; }
    }
    public string BOSS_END_TIME
    {
        get { return m_strEndTime; }
    }

	//-----------------------------------------------------
	// その他
	//-----------------------------------------------------
	public void Init( S_UT_RAID_BOSS_ACTIVE rUtRaidBoss )
	{
        // An empty RAID_BOSS_ID leaves every field as it was, so BOSS_UID stays null if no boss
        // was ever loaded. The other arrays need at least one element.
        if ( 0 != rUtRaidBoss.RAID_BOSS_ID.Length )
        {
            m_nBossUID = new S_INFO_UID( rUtRaidBoss.RAID_BOSS_ID[0] );
            m_nFixID    = rUtRaidBoss.FIX_ID[0];
            m_nBossLV   = rUtRaidBoss.BOSS_LV[0];
            m_nBossHP   = rUtRaidBoss.BOSS_HP[0];
            m_nBossHPMax = rUtRaidBoss.BOSS_HP_MAX[0];
            m_strEndTime = rUtRaidBoss.END_DATE[0];
        }
	}
}

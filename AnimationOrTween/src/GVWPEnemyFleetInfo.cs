/// <summary>
/// Gathers what is needed to show an enemy fleet: a ship index, a GVWndEnemyFleetInfo.E_DISP
/// display mode and one of three sources (a fixed NPC deck, a match target or a guild boss record).
/// Each constructor fills only its own subset and leaves the rest at 0, false or default, so DISP
/// and the source actually passed decide which getters are meaningful. No constructor takes a boss
/// level or HP; those arrive later through SetRaidBossInfo or SetGuildBossInfo.
/// </summary>
public class GVWPEnemyFleetInfo {

  public GVWPEnemyFleetInfo( int nShipInedx, GVWndEnemyFleetInfo.E_DISP eMode, S_FIX_NPC_DECK rFixNPCDeck ){
    m_nShipIndex    = nShipInedx;
    m_eMode         = eMode;
    m_rFixNPCDeck   = rFixNPCDeck;
  }

  /// <summary>
  /// Fullest overload: it takes both an NPC deck and a match target, plus a target index, a
  /// boss-match flag and a percentage value, and it is the only one that sets BOSS_MATCH.
  /// </summary>
  public GVWPEnemyFleetInfo( int nShipInedx
                            , GVWndEnemyFleetInfo.E_DISP eMode
                            , S_FIX_NPC_DECK rFixNPCDeck
                            , S_UT_MATCH_TARGET rMatchTarget
                            , int nTargetIndex
                            , bool bBossMatch
                            , int nPercentagePow ){
    m_nShipIndex    = nShipInedx;
    m_eMode         = eMode;
    m_rFixNPCDeck   = rFixNPCDeck;
    m_rMatchTarget  = rMatchTarget;
    m_nTargetIndex  = nTargetIndex;
    m_bBossMatch    = bBossMatch;
    m_nPercentagePow = nPercentagePow;
  }

  public GVWPEnemyFleetInfo( int nShipInedx
                            , GVWndEnemyFleetInfo.E_DISP eMode
                            , S_UT_MATCH_TARGET rMatchTarget
                            , int nTargetIndex
                            , int nPercentagePow){
    m_nShipIndex    = nShipInedx;
    m_eMode         = eMode;
    m_rMatchTarget  = rMatchTarget;
    m_nTargetIndex  = nTargetIndex;
    m_nPercentagePow = nPercentagePow;
  }

  /// <summary>
  /// Guild boss overload: it takes no ship index, deck or match target, so SHIP_INDEX stays 0.
  /// </summary>
  public GVWPEnemyFleetInfo( GVWndEnemyFleetInfo.E_DISP eMode, S_FIX_GUILD_BOSS_BOSS rFixGuildBossBoss ){
    m_eMode               = eMode;
    m_rFixGuildBossBoss   = rFixGuildBossBoss;
  }
  

  //=============================================================================
  //  プロパティ
  //=============================================================================
  public int SHIP_INDEX                         { get{ return m_nShipIndex; } } 
  public int	TARGET_INDEX						{ get{ return m_nTargetIndex; }	}
  public int	PERCENTAGE_POW					    { get{ return m_nPercentagePow; } }
  public bool	BOSS_MATCH							    { get{ return m_bBossMatch; }	}
  public int	RAIDBOSS_HP							    { get{ return m_nRaidBossHP; } }
  public int	RAIDBOSS_LV							    { get{ return m_nRaidBossLV; } }
  public int	RAIDBOSS_HP_MAX						{ get{ return m_nRaidBossHPMax; } }

  public GVWndEnemyFleetInfo.E_DISP  DISP       { get{ return m_eMode; } }
  public S_FIX_NPC_DECK FIX_NPC_DECK            { get{ return m_rFixNPCDeck; } }
  public S_UT_MATCH_TARGET UT_MATCH_TARGET      { get{ return m_rMatchTarget; } }
  public S_FIX_GUILD_BOSS_BOSS FIX_GUILD_BOSS_BOSS{ get{ return m_rFixGuildBossBoss; } }

	//============================================================================
	//	外部関数
	//============================================================================
	public void SetRaidBossInfo( int nLV, int nHP, int nHPMax ){
		// The parameter order is level, HP, max HP. For example, SetRaidBossInfo(40, 1200, 5000)
		// gives RAIDBOSS_LV 40, RAIDBOSS_HP 1200 and RAIDBOSS_HP_MAX 5000.
		m_nRaidBossHP			= nHP;
		m_nRaidBossLV			= nLV;
		m_nRaidBossHPMax	= nHPMax;
	}

	/// <summary>
	/// Writes the same three fields as SetRaidBossInfo, so whichever of the two runs last decides
	/// what the RAIDBOSS_ getters return.
	/// </summary>
	public void SetGuildBossInfo( int nLV, int nHP, int nHPMax ){
		m_nRaidBossHP			= nHP;
		m_nRaidBossLV			= nLV;
		m_nRaidBossHPMax	= nHPMax;
	}
  
  //=============================================================================
  //  ローカル変数群
  //=============================================================================
  private int m_nShipIndex;
  private int	m_nTargetIndex;
  private int m_nPercentagePow;
  private int	m_nRaidBossHP;
  private int	m_nRaidBossLV;
  private int	m_nRaidBossHPMax;
  private bool m_bBossMatch;

  private GVWndEnemyFleetInfo.E_DISP  m_eMode; 
  private S_FIX_NPC_DECK m_rFixNPCDeck;
  private S_UT_MATCH_TARGET  m_rMatchTarget;
  private S_FIX_GUILD_BOSS_BOSS m_rFixGuildBossBoss;
}

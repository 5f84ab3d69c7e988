/// <summary>
/// Packs the target of a battle confirmation, and the constructor overload used picks the E_MODE:
/// an index, target and logbook kind give VOYAGE, a target alone or a target with a kind gives
/// DEPT, four ints give EVENT_RAIDBOSS, and three ints give GUILD_BOSS. Fields an overload does not
/// take stay at their defaults, so readers should check MODE before trusting INDEX, BOSS_LV or
/// KIND.
/// </summary>
public class GVWPBtlConfirm {

  public enum E_MODE {
    VOYAGE,     // 航海
    DEPT,       // 出撃
    EVENT_RAIDBOSS,     // イベント レイドボス
    GUILD_BOSS,         // ギルド レイドボス
  };

  private E_MODE                m_eMODE;
  private int                   m_nIndex;
  private int                   m_nTargetID;
  private int                   m_nBossLv;
  private int                   m_nBossHP;
  private int                   m_nBossHPMax;
  private E_LOGBOOK_KIND        m_eLogbookKind;

  public GVWPBtlConfirm( int _nIdx, int _nTgtID, E_LOGBOOK_KIND _eKind ){
    m_eMODE         = E_MODE.VOYAGE;
    m_nIndex        = _nIdx;
    m_nTargetID     = _nTgtID;
    m_eLogbookKind  = _eKind;
  }

  public GVWPBtlConfirm( int nTgtID ){
    m_eMODE       = E_MODE.DEPT;
    m_nTargetID   = nTgtID;
  }

  public GVWPBtlConfirm( int nTgtID, E_LOGBOOK_KIND _eKind ){
    m_eMODE         = E_MODE.DEPT;
    m_nTargetID     = nTgtID;
    m_eLogbookKind  = _eKind;
  }

  public GVWPBtlConfirm( int nTgtID, int nBossLv, int nBossHP, int nBossHPMax ){
    m_eMODE       = E_MODE.EVENT_RAIDBOSS;
    m_nTargetID   = nTgtID;
    m_nBossLv     = nBossLv;
    m_nBossHP     = nBossHP;
    m_nBossHPMax  = nBossHPMax;
  }

  /// <summary>
  /// Example: new GVWPBtlConfirm(7, 900, 1000) resolves to this overload, giving GUILD_BOSS with
  /// TGT_ID 7, BOSS_HP 900 and BOSS_HP_MAX 1000, while BOSS_LV stays 0 because no level is taken
  /// here.
  /// </summary>
  public GVWPBtlConfirm( int nBossID, int nBossHP, int nBossHPMax ){
    m_eMODE       = E_MODE.GUILD_BOSS;
    m_nTargetID   = nBossID;
    m_nBossHP     = nBossHP;
    m_nBossHPMax  = nBossHPMax;
  }

  //=============================================================================
  //  プロパティ
  //=============================================================================
  public E_MODE MODE { get{ return m_eMODE; } }
  public int INDEX { get{ return m_nIndex; } }
  public int TGT_ID { get{ return m_nTargetID; } }
  public int BOSS_LV { get{ return m_nBossLv; } }
  public int BOSS_HP { get{ return m_nBossHP; } }
  public int BOSS_HP_MAX { get{ return m_nBossHPMax; } }
  public E_LOGBOOK_KIND KIND { get { return m_eLogbookKind; } } 
}

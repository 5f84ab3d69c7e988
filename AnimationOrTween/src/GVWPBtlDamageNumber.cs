/// <summary>
/// Carries one damage figure for battle display: the amount, the side it belongs to, whether it is
/// an ALL or DUEL hit, and two critical flags. The single constructor sets all of them once, and
/// they are read through getters.
/// </summary>
public class GVWPBtlDamageNumber {

  //=============================================================================
  //	ENUM
  //=============================================================================
  public enum E_TYPE{
    ALL,
    DUEL
  }

  //=============================================================================
  //	ローカル変数群
  //=============================================================================
  private int         m_nDamage;

  private E_TYPE       m_eType;

  /// <summary>
  /// CRITICAL and CRITICAL_GUARD are stored separately with no check between them, so a caller may
  /// set both, either or neither.
  /// </summary>
  private bool        m_bCritical;

  private bool        m_bCriticalGuard;

  /// <summary>
  /// The ALLY initializer is replaced by the constructor, which always assigns eSide.
  /// </summary>
  private E_BATTLE_SIDE   m_eSide = E_BATTLE_SIDE.ALLY;

  //=============================================================================
  //  外部関数
  //=============================================================================
  public GVWPBtlDamageNumber( int nDamage, E_BATTLE_SIDE eSide, E_TYPE eType, bool bCritical, bool bCriticalGuard ){
    m_nDamage             = nDamage;
    m_eSide               = eSide;
    m_eType               = eType;
    m_bCritical           = bCritical;
    m_bCriticalGuard      = bCriticalGuard;
  }

  //=============================================================================
  //  プロパティ
  //=============================================================================
  public int  DAMAGE                { get { return m_nDamage; } }
  public E_BATTLE_SIDE SIDE         { get { return m_eSide; } }
  public E_TYPE TYPE                { get { return m_eType; } }
  public bool CRITICAL              { get { return m_bCritical; } }
  public bool CRITICAL_GUARD        { get { return m_bCriticalGuard; } }

}

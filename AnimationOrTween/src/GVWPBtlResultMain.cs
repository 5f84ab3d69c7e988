/// <summary>
/// Holds whether a battle result runs in MANUAL or AUTO mode; the value is fixed at construction
/// and exposed read-only through MODE.
/// </summary>
public class GVWPBtlResultMain {

  public enum E_MODE {
    MANUAL, // 手動
    AUTO,   // 自動
  };

  private E_MODE        m_eMode;

  public GVWPBtlResultMain( E_MODE eMode ){
    m_eMode = eMode;
  }

  //=============================================================================
  //  プロパティ
  //=============================================================================
  public E_MODE MODE { get{ return m_eMode; } }

}

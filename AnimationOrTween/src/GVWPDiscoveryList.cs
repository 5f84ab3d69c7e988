/// <summary>
/// Holds which discovery list (BAR, PALACE or ALBUM) to open; the constructor always replaces the
/// PALACE initializer with its argument.
/// </summary>
public class GVWPDiscoveryList {

  public enum E_TYPE {
    BAR,    // バー
    PALACE, // 王国
    ALBUM,  // 艦船図鑑
  };

  private E_TYPE        m_eType = E_TYPE.PALACE;

  public GVWPDiscoveryList( E_TYPE eType ){
    m_eType = eType;
  }

  //=============================================================================
  //  プロパティ
  //=============================================================================
  public E_TYPE TYPE { get{ return m_eType; } }

}

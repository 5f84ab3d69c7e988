/// <summary>
/// Pairs an event with a GVWndEventRanking.E_TYPE; both are set in the constructor and exposed
/// read-only through EVENT and TYPE.
/// </summary>
public class GVWPEventRanking {

  /// <summary>
  /// Takes both arguments as given, without any checks, and derives nothing from them.
  /// </summary>
  public GVWPEventRanking( S_INFO_EVENT rEvent, GVWndEventRanking.E_TYPE eType ){
    m_rEvent      = rEvent;
    m_eType       = eType;
  }
  //=============================================================================
  //  プロパティ
  //=============================================================================
  public S_INFO_EVENT EVENT             { get{ return m_rEvent; } }
  public GVWndEventRanking.E_TYPE TYPE  { get{ return m_eType; } }

  //=============================================================================
  //  ローカル変数群
  //=============================================================================
  private S_INFO_EVENT m_rEvent;
  private GVWndEventRanking.E_TYPE m_eType;
}

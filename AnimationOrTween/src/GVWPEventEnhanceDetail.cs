/// <summary>
/// Holds an event ID and a group ID, both set once in the constructor and read back unchanged
/// through EVENT_ID and GROUP_ID; there are no setters.
/// </summary>
public class GVWPEventEnhanceDetail {

  public GVWPEventEnhanceDetail( int _nEventID, int _nGroupID ){
    m_nEventID      = _nEventID;
    m_nGroupID      = _nGroupID;
  }

  //=============================================================================
  //  プロパティ
  //=============================================================================
  public int EVENT_ID                   { get{ return m_nEventID; } }
  public int GROUP_ID                   { get{ return m_nGroupID; } }

  //=============================================================================
  //  ローカル変数群
  //=============================================================================
  private int m_nEventID;
  private int m_nGroupID;
}

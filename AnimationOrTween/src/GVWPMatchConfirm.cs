/// <summary>
/// Holds a match confirmation in one of two forms: a raw received object with a selected index and
/// a GVWPMatchList.E_TYPE, or an index with an E_MODE. Each constructor leaves the other's fields
/// at their defaults. As a result, the first form reports MODE as MANUAL, and the second reports
/// TYPE as MATCH with no stored object.
/// </summary>
public class GVWPMatchConfirm {

  public enum E_MODE {
    MANUAL,
    AUTO,
    EVENT_DEPT,
    EVENT_EXEC,
    EVENT_RAIDBOSS,
  };

  private GVWPMatchList.E_TYPE  m_eType;
  private object                m_rRecv;
  private int                   m_nSelectIndex;
  private E_MODE                m_eMode;
  

  public GVWPMatchConfirm( object rRecv, int nID, GVWPMatchList.E_TYPE eType ){
    m_rRecv           = rRecv;
    m_nSelectIndex    = nID;
    m_eType           = eType;
  }

  public GVWPMatchConfirm( int nID, E_MODE eMode ){
    m_nSelectIndex    = nID;
    m_eMode           = eMode;
  }
  //=============================================================================
  //  プロパティ
  //=============================================================================
  public GVWPMatchList.E_TYPE TYPE            { get{ return m_eType; } }
  public int INDEX                            { get{ return m_nSelectIndex; } }
  public E_MODE MODE                          { get{ return m_eMode; } }

  //=============================================================================
  //  外部関数
  //=============================================================================
  public S_UT_MATCH_TARGET GetMatchTarget() {

    // Casts the stored object to the class matching m_eType and asks it for its match target, so
    // the object passed to the first constructor must match the type given with it. Any other type
    // value falls through to null.
    switch ( m_eType ) {
      //------------------------------------------
      // 通常
      //------------------------------------------
      case GVWPMatchList.E_TYPE.MATCH: {
        S_RECV_MATCH_READY_DATA Recv = m_rRecv as S_RECV_MATCH_READY_DATA;
        return Recv.GET_MATCH_TARGET();
      }
      //------------------------------------------
      // イベント発掘
      //------------------------------------------
      case GVWPMatchList.E_TYPE.EVENT_DIG: {
        S_RECV_EVENT_DIG_PLUNDER_READY_DATA Recv = m_rRecv as S_RECV_EVENT_DIG_PLUNDER_READY_DATA;
        return Recv.GET_MATCH_TARGET();
      }
    }
    return null;
  }
}

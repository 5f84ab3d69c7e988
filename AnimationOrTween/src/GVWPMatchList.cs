/// <summary>
/// Wraps one of two received match-ready objects and records which one it is through E_TYPE, which
/// the constructor fixes. The event-dig constructor also records a treasure ID, which stays 0 for
/// normal matches. The getters cast the stored object back to its concrete type and return null
/// where that type is not handled.
/// </summary>
public class GVWPMatchList {

  public enum E_TYPE {
    MATCH,    //通常
    EVENT_DIG,//イベント発掘
  };

  private object        m_rParam;
  private E_TYPE        m_eType;
  private int           m_nTreasureID;

  public GVWPMatchList( S_RECV_MATCH_READY_DATA rData ){
    m_rParam = rData;
    m_eType = E_TYPE.MATCH;
  }
  
  public GVWPMatchList( S_RECV_EVENT_DIG_PLUNDER_READY_DATA rData, int nTreasureID ) {
    m_rParam = rData;
    m_eType = E_TYPE.EVENT_DIG;
    m_nTreasureID = nTreasureID;
  }

  //============================================================================================================
  //  プロパティ
  //============================================================================================================
  public object RAW         { get{ return m_rParam; } }
  public E_TYPE TYPE        { get{ return m_eType; } }
  public int TREASURE_ID    { get{ return m_nTreasureID;} }

  //============================================================================================================
  //  外部関数
  //============================================================================================================
  public S_RECV_MATCH_READY_DATA GetRaw() {
    switch ( m_eType ) {
      case E_TYPE.MATCH: {
          return m_rParam as S_RECV_MATCH_READY_DATA;
        }
    }
    return null;
  }

  // match_targetは味方、敵に関わらず情報として持つが、
  // match_basicの持つ情報は月間記録、日間記録、艦対艦
  // ボスを含まない
  public S_UT_MATCH_TARGET GetMatchTarget() {

    // Both cases call GET_MATCH_TARGET on the cast object, so the target is read the same way
    // whichever source was stored.
    switch ( m_eType ) {
      //------------------------------------------
      // 通常
      //------------------------------------------
      case E_TYPE.MATCH: {
        S_RECV_MATCH_READY_DATA Recv = m_rParam as S_RECV_MATCH_READY_DATA;
        return Recv.GET_MATCH_TARGET();
      }
      //------------------------------------------
      // イベント発掘
      //------------------------------------------
      case E_TYPE.EVENT_DIG: {
        S_RECV_EVENT_DIG_PLUNDER_READY_DATA Recv = m_rParam as S_RECV_EVENT_DIG_PLUNDER_READY_DATA;
        return Recv.GET_MATCH_TARGET();
      }
    }
    return null;
  }

  public S_UT_MATCH_BASIC GetMatchBasic() {

    // Only MATCH provides basic data; EVENT_DIG objects get null here.
    switch( m_eType ){
      //------------------------------------------
      // 通常
      //------------------------------------------
      case E_TYPE.MATCH :{
        S_RECV_MATCH_READY_DATA Recv = m_rParam as S_RECV_MATCH_READY_DATA;
        return Recv.GET_MATCH_BASIC();
      }
    }

    return null;
  }
}

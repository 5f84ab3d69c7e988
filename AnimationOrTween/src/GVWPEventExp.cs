/*
 * Holds either one event or a list of events, together with a GVWndEventExp.E_TYPE. The
 * single-event constructor defaults the type to EVENT_MAIN, and the list constructor defaults it
 * to SCOUT.
 */
using System.Collections.Generic;

public class GVWPEventExp {

  public GVWPEventExp( S_INFO_EVENT rEvent, GVWndEventExp.E_TYPE eType = GVWndEventExp.E_TYPE.EVENT_MAIN ){
    m_rEvent = rEvent;
    m_eType  = eType;
  }

  public GVWPEventExp( List<S_INFO_EVENT> rEvent, GVWndEventExp.E_TYPE eType = GVWndEventExp.E_TYPE.SCOUT ) {
    m_arEventList = rEvent;
    m_eType  = eType;
  }
  
  //=============================================================================
  //  プロパティ
  //=============================================================================
  public S_INFO_EVENT EVENT_SINGLE  { get{ return m_rEvent; } }
  public List<S_INFO_EVENT> EVENT_LIST    { get{ return m_arEventList;} }
  public GVWndEventExp.E_TYPE TYPE { get{ return m_eType; } }

  //=============================================================================
  //  ローカル変数群
  //=============================================================================
  private S_INFO_EVENT m_rEvent;
  /// <summary>
  /// Stays null when the single-event constructor is used, so EVENT_LIST returns null in that case;
  /// check TYPE or the field that was actually filled.
  /// </summary>
  private List<S_INFO_EVENT> m_arEventList;
  private GVWndEventExp.E_TYPE m_eType;
}

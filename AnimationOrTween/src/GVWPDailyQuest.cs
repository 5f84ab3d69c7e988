/*
 * Bundles a daily quest state: a list of quest IDs, a list of reward bytes, a first-time flag and
 * a time. The lists are stored as given, so the caller and the LIST and REWARD_LIST getters share
 * the same List instances.
 */
using System.Collections.Generic;
using System;

public class GVWPDailyQuest {

  public GVWPDailyQuest( List<int> arList
                       , List<byte> arRewardList
                       , bool bFirst
                       , DateTime dtTime ){
    m_arList        = arList;
    m_arRewardList  = arRewardList;
    m_dtDaily       = dtTime;
    m_bFirst        = bFirst;
  }

  //=============================================================================
  //	プロパティ
  //=============================================================================
  public List<int>  LIST            {get{ return m_arList; }}
  public List<byte> REWARD_LIST     {get{ return m_arRewardList; }}
  public bool IS_FIRST              {get{ return m_bFirst; }}
  public DateTime DAILY             {get{ return m_dtDaily; }}
  /// <summary>
  /// This is the only way to change state after construction; IS_FIRST reports whatever was set
  /// last.
  /// </summary>
  public void SetFirstFlag( bool bFlag ){ m_bFirst = bFlag; }

  //=============================================================================
  //  ローカル変数群
  //=============================================================================
  private List<int> m_arList;
  private List<byte> m_arRewardList;
  /// <summary>
  /// The DateTime.Now initializer is always overwritten by the constructor's dtTime.
  /// </summary>
  private DateTime m_dtDaily = DateTime.Now;
  private bool m_bFirst;
}

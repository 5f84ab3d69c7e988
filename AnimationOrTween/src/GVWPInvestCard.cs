/*
 * Holds a card number and a back icon ID, both changeable through setters. The class has no access
 * modifier, so it is internal to its assembly.
 */
using UnityEngine;
class GVWPInvestCard {

  public GVWPInvestCard( int nNum, int nBackID ){
    m_nCardNum      = nNum;
    m_nBackIconID   = nBackID;
  }

  public GVWPInvestCard( int nNum ){
    m_nCardNum      = nNum;
  }

  //=============================================================================
  //  プロパティ
  //=============================================================================
  public int NUM              {
    get{ return m_nCardNum; }
    set{ m_nCardNum = value; }
  }

  public int BACK             { 
		get{ return m_nBackIconID; }
    set{ m_nBackIconID = value; }
	}

  //============================================================================
  //  ローカル変数群
  //============================================================================
  private int m_nCardNum;
  /// <summary>
  /// Stays at 174 when the one-argument constructor is used; the two-argument constructor replaces
  /// it.
  /// </summary>
  private int m_nBackIconID = 174;
}

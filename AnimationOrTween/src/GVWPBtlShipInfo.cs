/*
 * Holds the battle side for a ship info; the constructor sets it, and the public SIDE setter lets
 * callers change it afterwards.
 */
using UnityEngine;

public class GVWPBtlShipInfo {

  private E_BATTLE_SIDE   m_eSide = E_BATTLE_SIDE.ALLY;

  public GVWPBtlShipInfo( E_BATTLE_SIDE _eSide ){
    m_eSide = _eSide;
  }
  //=============================================================================
  //  プロパティ
  //=============================================================================
  public E_BATTLE_SIDE SIDE{ 
    get{ return m_eSide; }
    set{ m_eSide = value; }
  }
	
}

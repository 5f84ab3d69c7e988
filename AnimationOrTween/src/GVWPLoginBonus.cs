/// <summary>
/// Carries one login bonus: its ID, its count, its E_SYS_LOGIN_BONUS kind, and whether the present
/// box should be shown. All of these are fixed at construction.
/// </summary>
public class GVWPLoginBonus {

  /// <summary>
  /// bDisp defaults to true, matching the field initializer, so IS_DISP_PRESENT turns off only when
  /// a caller passes false.
  /// </summary>
  public GVWPLoginBonus( int nID, int nCnt, E_SYS_LOGIN_BONUS eBonus, bool bDisp = true ){
    m_nBonusID        = nID;
    m_nBonusCnt       = nCnt;
    m_eBonus          = eBonus;
    m_bDispPresentBox = bDisp;
  }
	
  //=============================================================================
  //	プロパティ
  //=============================================================================
  public int BONUS_ID                    { get{ return m_nBonusID;  } }
  public int BONUS_CNT                   { get{ return m_nBonusCnt; } }
  public E_SYS_LOGIN_BONUS BONUS_TYPE    { get{ return m_eBonus; } }
  public bool IS_DISP_PRESENT            { get{ return m_bDispPresentBox; } }

  //=============================================================================
  //	ローカル変数群
  //=============================================================================
  private int m_nBonusID;
  private int m_nBonusCnt;
  private bool m_bDispPresentBox = true;
  private E_SYS_LOGIN_BONUS m_eBonus;
}

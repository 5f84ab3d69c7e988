/// <summary>
/// Bundles an excursion reward's title ID, special excursion ID, title name and S_UT_EXCURSION
/// record, all taken in the constructor and exposed only through getters.
/// </summary>
public class GVWPExcursionReward {

  /// <summary>
  /// Note the argument order: nSpecialID is stored as SP_EXCURSION_ID, and the title name comes
  /// third, after both IDs.
  /// </summary>
  public GVWPExcursionReward( int nTitleID, int nSpecialID, string strTitleName, S_UT_EXCURSION _stExcursion ){
    m_nTitleID        = nTitleID;
    m_nSpExcursionID  = nSpecialID;
    rExcursion        = _stExcursion;
    m_strTitleName    = strTitleName;
  }
	
  //=============================================================================
  //	プロパティ
  //=============================================================================
  public int TITLE_ID                      { get{ return m_nTitleID; } }
  public int SP_EXCURSION_ID               { get{ return m_nSpExcursionID; } }
  public string TITLE_NAME                     { get{ return m_strTitleName; } }
  public S_UT_EXCURSION EXCURSION             { get{ return rExcursion; } }
  //=============================================================================
  //	ローカル変数群
  //=============================================================================
  private int m_nTitleID;
  private int m_nSpExcursionID;
  private string m_strTitleName = string.Empty;
  /// <summary>
  /// The new S_UT_EXCURSION() initializer is always replaced by _stExcursion in the constructor.
  /// </summary>
  private S_UT_EXCURSION rExcursion = new S_UT_EXCURSION();
}

//====================================================================================================
/// <summary>
/// GVWPManageShip
/// ドック管理プレートの設定情報
/// </summary>
//====================================================================================================
public class GVWPManageShip {

  /// <summary>
  /// Starts as a new S_INFO_UID, but the only constructor always replaces it with _rUID.
  /// </summary>
  private S_INFO_UID  m_rUID  = new S_INFO_UID();   //UID
  public S_INFO_UID UID {
    get{ return m_rUID; }
    set{ m_rUID = value; }
  }

  /// <summary>
  /// Both UID and STILL_ID have public setters, so a plate's values can change after construction.
  /// </summary>
  private int m_nStillID;         //スチルID
  public int STILL_ID {
    get{ return m_nStillID; }
    set{ m_nStillID = value; }
  }


  public GVWPManageShip( S_INFO_UID _rUID, int _nStillID ) {
    m_rUID      = _rUID;
    m_nStillID  = _nStillID;
  }


}

/// <summary>
/// Holds a single item ID that is given to the constructor and returned unchanged by ITEM_ID, with
/// no way to change it later.
/// </summary>
public class GVWPItemPackDetail {

  public GVWPItemPackDetail( int _nItemID ){
    m_nItemID = _nItemID;
  }

  //=============================================================================
  //  プロパティ
  //=============================================================================
  public int ITEM_ID        { get{ return m_nItemID;  } }

  //=============================================================================
  //  ローカル変数群
  //=============================================================================
  private int m_nItemID;
}

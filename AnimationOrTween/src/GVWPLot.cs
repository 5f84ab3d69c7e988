/// <summary>
/// Pairs an E_LOTTERY_CATEGORY with the S_RECV_LOTTERY_READY_DATA it came with; both are set once
/// in the constructor and read through CATEGORY and RECV.
/// </summary>
public class GVWPLot {

  //=============================================================================
  //	外部関数群
  //=============================================================================
  public GVWPLot( E_LOTTERY_CATEGORY eCategory, S_RECV_LOTTERY_READY_DATA rData ) {
    // Nothing is derived here; CATEGORY and RECV return exactly these two arguments.
    m_eCategory   = eCategory;
    m_rData       = rData;
  }

  //=============================================================================
  //	プロパティ
  //=============================================================================
  public E_LOTTERY_CATEGORY CATEGORY    { get{ return m_eCategory; } }
  public S_RECV_LOTTERY_READY_DATA RECV { get{ return m_rData; } }

  //=============================================================================
  //	ローカル変数群
  //=============================================================================
  private E_LOTTERY_CATEGORY        m_eCategory;
	private S_RECV_LOTTERY_READY_DATA m_rData;
}

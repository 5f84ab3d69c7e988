/// <summary>
/// Holds a trade ID, a price and a PROP value for a market detail. The constructor takes them in
/// that order and exposes them read-only; no value is checked or derived.
/// </summary>
public class GVWPMarketDetail {

  /// <summary>
  /// The arguments map one to one onto TRADE_ID, PRICE and PROP.
  /// </summary>
  public GVWPMarketDetail( int nTradeID, int nPrice, int nProp ){
    m_nTradeID      = nTradeID;
    m_nPrice        = nPrice;
    m_nProp         = nProp;
  }
	
  //=============================================================================
  //	プロパティ
  //=============================================================================
  public int TRADE_ID                    { get{ return m_nTradeID;  } }
  public int PRICE                       { get{ return m_nPrice; } }
  public int PROP                        { get{ return m_nProp; } }

  //=============================================================================
  //	ローカル変数群
  //=============================================================================
  private int m_nTradeID;
  private int m_nPrice;
  private int m_nProp;
}

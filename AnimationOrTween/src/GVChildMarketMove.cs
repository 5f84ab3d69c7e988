/*
 * Shows one trade-goods image at the panel origin, sized to the atlas's still-trade dimensions.
 * The trade ID comes from the creation parameter's text, and TRADE_ID exposes it.
 */
using UnityEngine;

////////////////////////////////////////////////////////////////

public class GVChildMarketMove : ChildBase
{
  private int ID_CHILD_SPR = MgrWnd.GetNewWindowID();

  /////// メソッド /////
  public GVChildMarketMove() {}
  private void Start() { base.Start(); }
  private void Update() { base.Update(); }

  public int TRADE_ID 
  {
    get { return m_nTradeID; }
  }

  public override void OnCreate()
  {
    // int.Parse throws if the parameter's text is not an integer, before any sprite is created.
    m_nTradeID = int.Parse(m_infoInit.PARAM.ToString());

    int w = MgrGVAtlas.WIDTH_STILL_TRADE;
    int h = MgrGVAtlas.HEIGHT_STILL_TRADE;
    IWTradeSpr tg = new IWTradeSpr(ID_CHILD_SPR, m_nTradeID, 0, 0, w, h, this);
    MgrWnd.CreateSpr(tg);

    base.OnCreate();
  }

  private int m_nTradeID;
}

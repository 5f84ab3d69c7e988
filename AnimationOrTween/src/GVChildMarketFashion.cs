/*
 * Shows the trade goods tied to the fleet's current point, but only when the fashion data returns
 * a positive goods ID for that point. In that case it shows an icon, the goods' name and the
 * goods' trade image. MakeParts runs from both OnCreate and Rebuild. It first destroys the three
 * parts by their IDs, so each rebuild replaces them instead of stacking new copies. Refresh only
 * sets the inherited invalidate flag.
 */
using UnityEngine;

////////////////////////////////////////////////////////////////

public class GVChildMarketFashion : ChildBase
{
  /// <summary>
  /// Each ID is allocated once per instance and reused on every rebuild, which is what lets
  /// FindDestroy remove the previous parts.
  /// </summary>
  private int ID_ICON = MgrWnd.GetNewWindowID();
  private int ID_LBL_GOODS = MgrWnd.GetNewWindowID();
  private int ID_ICON_GOODS = MgrWnd.GetNewWindowID();

  private const int X_ICON = 15;
  private const int Y_ICON = 3;

  private const int X_GOODS_NAME = 17;
  private const int Y_GOODS_NAME = 40;
  private const int X_GOODS_ICON = 17;
  private const int Y_GOODS_ICON = 58;


  /////// メソッド /////
  public GVChildMarketFashion() {}
  public void Start() { base.Start(); }
  public void Update() { base.Update(); }

  public override void Rebuild()
  {
    MakeParts();
    base.Rebuild();
  }

  public override void OnCreate()
  {
    MakeParts();
    base.OnCreate();
  }

  static public int CalcWidth() { return 170; }
  static public int CalcHeight() { return 148; }

  public void Refresh() { m_bInvalidate = true; }
  protected void MakeParts()
  {
    MgrWnd.FindDestroy(ID_ICON);
    MgrWnd.FindDestroy(ID_ICON_GOODS);
    MgrWnd.FindDestroy(ID_LBL_GOODS);

    // 今のポイントを見つける
    int pointID = MgrGVPlayer.FLEET.POINT_ID;

    int goodsID = 0;
    // When the lookup returns zero or less, goodsID stays 0, both blocks are skipped, and the
    // panel is left empty after the destroys above.
    if (MgrGVPlayer.FASHION.GetFashionGood(pointID) > 0)
    {
      goodsID = MgrGVPlayer.FASHION.GetFashionGood(pointID);

      // ICON
      IWIconSpr icon = new IWIconSpr(ID_ICON, 168, X_ICON, Y_ICON, this);
      MgrWnd.CreateSpr(icon);
    }

    if (goodsID > 0)
    {
      S_FIX_TRADE_GOODS a_trade_goods = MgrGVFix.FindDataTradeGoods(goodsID);

      // GOODS_NAME
      InfoWndLbl lbl = new InfoWndLbl(ID_LBL_GOODS, a_trade_goods.NAME, DefsCol.UI, X_GOODS_NAME, Y_GOODS_NAME, MgrSystem.FS_W16, this);
      MgrWnd.CreateLbl(lbl);
      // GOODS_ICON
      IWTradeSpr goods = new IWTradeSpr(ID_ICON_GOODS, goodsID, X_GOODS_ICON, Y_GOODS_ICON, this);
      goods.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.TRADE, true, 0);
      GVWndFStill.CreateFunc(goods);
    }
  }
}

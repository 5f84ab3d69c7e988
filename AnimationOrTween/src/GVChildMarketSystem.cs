/*
 * Shows a trade summary for pending buy and sell reservations. It has a colored box with the
 * fleet's total CP, a stock bonus percentage built from CP and the current market port's city
 * level, and four rows: buy total, sell total, profit and resulting money. SetReserveList replaces
 * both lists and sets the invalidate flag. MakeSystemInfo runs from OnCreate and Rebuild,
 * destroying each part by its fixed ID before recreating it. Every total is recomputed from the
 * lists on each call. CheckEnoughMoney compares purchases against current silver plus sale
 * proceeds.
 */
using System.Collections.Generic;
using UnityEngine;

////////////////////////////////////////////////////////////////

public class GVChildMarketSystem : ChildBase
{
  public enum E_LIST
  {
    INVALID = 0,
    BUY,
    SELL
  }


  /// <summary>
  /// Both lists start empty, so every total is 0 until SetReserveList is called.
  /// </summary>
  private List<S_INFO_TRADE_MARKET> m_arReserveBuy = new List<S_INFO_TRADE_MARKET>();
  private List<S_INFO_TRADE_HAVE> m_arReserveSell = new List<S_INFO_TRADE_HAVE>();

  private int ID_CHILD_CP = MgrWnd.GetNewWindowID();
  private int ID_LBL_BUY = MgrWnd.GetNewWindowID();
  private int ID_LBL_SELL = MgrWnd.GetNewWindowID();
  private int ID_LBL_BENEFIT = MgrWnd.GetNewWindowID();

  private int ID_LBL_BUY_VAL = MgrWnd.GetNewWindowID();
  private int ID_LBL_SELL_VAL = MgrWnd.GetNewWindowID();
  private int ID_LBL_BENEFIT_VAL = MgrWnd.GetNewWindowID();

  private int ID_LBL_RESULT = MgrWnd.GetNewWindowID();
  private int ID_LBL_RESULT_VAL = MgrWnd.GetNewWindowID();

  private int ID_LBL_STOCK_INC_LBL = MgrWnd.GetNewWindowID();
  private int ID_LBL_STOCK_INC_VAL = MgrWnd.GetNewWindowID();

  /// <summary>
  /// The CP box is 112 by 32.
  /// </summary>
  private int W_POWER = 90+22;
  private int H_POWER = 32;

  /////// メソッド /////
  public GVChildMarketSystem() {}
  public void Start() { base.Start(); }
  public void Update() { base.Update(); }

  public override void OnCreate()
  {
    MakeSystemInfo();
    base.OnCreate();
  }



  static public int CalcWidth() { return 164; }
  static public int CalcHeight() { return 137; }

  /// <summary>
  /// Stores the given list references as they are; the displayed totals change only after the next
  /// rebuild.
  /// </summary>
  public void SetReserveList(List<S_INFO_TRADE_MARKET> _arBuy, List<S_INFO_TRADE_HAVE> _arSell) {
    m_arReserveBuy = _arBuy;
    m_arReserveSell = _arSell;
    m_bInvalidate = true;
  }

  // 資産が足りているか
  public bool CheckEnoughMoney()
  {
    // 必要額
    if (GetBuyTotal() > GetPossessMoney() + GetSellTotal())
    {
      return false;
    }

    return true;
  }

  protected int GetTotalCP()
  {
    int nRet = 0;

    // 財力
    nRet = MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.CP, true);

    return nRet;
  }



  public int GetBuyTotal()
  {
    int nRet = 0;
    foreach (S_INFO_TRADE_MARKET trade in m_arReserveBuy)
    {
      nRet += trade.GetTotalBuy();
    }
    return nRet;
  }

  public int GetSellTotal()
  {
    int nRet = 0;
    foreach (S_INFO_TRADE_HAVE trade in m_arReserveSell)
    {
      nRet += trade.GetTotalSale();
    }
    return nRet;
  }

  public int GetBenefitTotal()
  {
    int nRet = 0;
    foreach (S_INFO_TRADE_HAVE trade in m_arReserveSell)
    {
      // A sale below cost adds a negative amount, so the profit total can drop below zero.
      nRet += trade.GetTotalSale() - trade.GetTotalCost();
    }
    return nRet;
  }

  /// <summary>
  /// Starts from current silver. For example, silver 500 with buys 800 and sales 100 gives -200,
  /// which the clamp raises to 0. The upper limit is 9,999,999.
  /// </summary>
  public int GetResultMoney()
  {
    // 現在の金額
    int nRet = MgrGVPlayer.STATUS.SILVER;

    // 売り払った時の差分を計算
    nRet -= GetBuyTotal();
    nRet += GetSellTotal();

    // 金額はマイナスにならない
    nRet = Mathf.Clamp(nRet, 0, 9999999);

    return nRet;
  }


  public override void Rebuild()
  {

    MakeSystemInfo();
    base.Rebuild();
  }

  protected void MakeSystemInfo()
  {
    MgrWnd.FindDestroy(ID_CHILD_CP);

    // サンプル
    InfoWnd cp = new InfoWnd(ID_CHILD_CP, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FUDDATION, 50, 0, W_POWER, H_POWER, this);
    WndBase wp = MgrWnd.CreateWindow<WndColNull>(cp);
    wp.SetColor(DefsCol.CP, true);

    IWIconSpr label = new IWIconSpr(54, 8, 6, wp);
    MgrWnd.CreateSpr(label);

    string buf = Util.NumToFormatedString(MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.CP, true));
    InfoWndLbl text = new InfoWndLbl(buf, DefsCol.UI, 104, 8, MgrSystem.FS_W16, wp, MgrWnd.E_INNER_PIVOT.RIGHT);
    MgrWnd.CreateLbl(text);

    // 情報サンプル//
    MgrWnd.FindDestroy(ID_LBL_BUY);
    MgrWnd.FindDestroy(ID_LBL_SELL);
    MgrWnd.FindDestroy(ID_LBL_BENEFIT);
    MgrWnd.FindDestroy(ID_LBL_BUY_VAL);
    MgrWnd.FindDestroy(ID_LBL_SELL_VAL);
    MgrWnd.FindDestroy(ID_LBL_BENEFIT_VAL);

    MgrWnd.FindDestroy(ID_LBL_STOCK_INC_LBL);
    MgrWnd.FindDestroy(ID_LBL_STOCK_INC_VAL);

    MgrWnd.FindDestroy(ID_LBL_RESULT);
    MgrWnd.FindDestroy(ID_LBL_RESULT_VAL);


    // If the market port has no point base, only an error is logged and the bonus labels are
    // skipped; the rest of the panel is still built.
    int nPointID = MgrGVRecv.GetTradeMarket().PORT_ID;
    S_INFO_POINT_BASE stBase = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint(nPointID);
    if (stBase != null)
    {
      int CITY_LV = stBase.CITY_LV;
      int CP = MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.CP, true);
      // Integer maths gives the multiplier floored as a percentage. For example, CP 50 and city
      // level 20 give 150 * 120 / 100 = 18,000 / 100 = 180, and any fraction is dropped.
      int inc = (100 + CP) * (100 + CITY_LV) / 100;

      // 部数ボーナス
      string str = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_SHOP_INFO_STOCK_BOUNS);
      // The bonus rows sit at y -24, above the panel origin, and their value is right-aligned at x
      // 154.
      InfoWndLbl child = new InfoWndLbl(ID_LBL_STOCK_INC_LBL, str, DefsCol.UI, 0, -24, MgrSystem.FS_W16, this);
      WndLbl.CreateFunc(child);

      // %値
      string buf2 = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_X_PERCENT, inc);
      InfoWndLbl child2 = new InfoWndLbl(ID_LBL_STOCK_INC_VAL, buf2, DefsCol.UI, 154, -24, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
      MgrWnd.CreateLbl(child2);
    }
    else
    {
      Debug.LogError("POINT BASE is null");
    }


    // 購入
    InfoWndLbl lbl1 = new InfoWndLbl(ID_LBL_BUY, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_BUY), DefsCol.UI, MgrSystem.FS_W16, this);
    InfoWndLbl lbl2 = new InfoWndLbl(ID_LBL_SELL, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_SELL), DefsCol.UI, MgrSystem.FS_W16, this);
    InfoWndLbl lbl3 = new InfoWndLbl(ID_LBL_BENEFIT, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_BENEFIT), DefsCol.UI, MgrSystem.FS_W16, this);

    InfoWndLbl lbl4 = new InfoWndLbl(ID_LBL_RESULT, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_MONEY), DefsCol.UI, MgrSystem.FS_W16, this);

    string buy = Util.NumToFormatedString(GetBuyTotal());
    string sell = Util.NumToFormatedString(GetSellTotal());
    string benefit = Util.NumToFormatedString(GetBenefitTotal());
    string result = Util.NumToFormatedString(GetResultMoney());
    InfoWndLbl lbl5 = new InfoWndLbl(ID_LBL_BUY_VAL, buy, DefsCol.UI, MgrSystem.FS_W16, this);
    InfoWndLbl lbl6 = new InfoWndLbl(ID_LBL_SELL_VAL, sell, DefsCol.UI, MgrSystem.FS_W16, this);
    InfoWndLbl lbl7 = new InfoWndLbl(ID_LBL_BENEFIT_VAL, benefit, DefsCol.UI, MgrSystem.FS_W16, this);
    InfoWndLbl lbl8 = new InfoWndLbl(ID_LBL_RESULT_VAL, result, DefsCol.UI, MgrSystem.FS_W16, this);

    // Width for the right-aligned value column, the same 154 used as the right edge of the bonus
    // value.
    int W = 154;

    // A new sizer is built on each call. It stacks the four rows with 5-pixel gaps and is created
    // at y 48, below the 32-high CP box at y 0.
    m_Sizer = new WndSizer();
    {
      m_Sizer.BeginVertical();
      {
        // 購入
        m_Sizer.BeginHorizontal();
        {
          m_Sizer.Insert(WndLbl.CreateFunc, lbl1);
          m_Sizer.InsertFlexR(WndLbl.CreateFunc, lbl5, W);
        }
        m_Sizer.EndHorizontal();
        m_Sizer.InsertVBlank(5);

        // 売却
        m_Sizer.BeginHorizontal();
        {
          m_Sizer.Insert(WndLbl.CreateFunc, lbl2);
          m_Sizer.InsertFlexR(WndLbl.CreateFunc, lbl6, W);
        }
        m_Sizer.EndHorizontal();
        m_Sizer.InsertVBlank(5);

        // 利益
        m_Sizer.BeginHorizontal();
        {
          m_Sizer.Insert(WndLbl.CreateFunc, lbl3);
          m_Sizer.InsertFlexR(WndLbl.CreateFunc, lbl7, W);
        }
        m_Sizer.EndHorizontal();
        m_Sizer.InsertVBlank(5);

        // 金額差分
        m_Sizer.BeginHorizontal();
        {
          m_Sizer.Insert(WndLbl.CreateFunc, lbl4);
          m_Sizer.InsertFlexR(WndLbl.CreateFunc, lbl8, W);
        }
        m_Sizer.EndHorizontal();

      }
      m_Sizer.EndVertical();
      m_Sizer.Create(0, 48);

    }

  }



  /// <summary>
  /// Reads the same silver value that GetResultMoney starts from.
  /// </summary>
  protected int GetPossessMoney()
  {
    int nRet = MgrGVPlayer.STATUS.SILVER;
    return nRet;
  }
}

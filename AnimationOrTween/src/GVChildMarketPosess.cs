/*
 * Shows five cargo slots: indexes 0 to 3 are fleet ships by order 1 to 4, and index 4 is the
 * rental ship. Each valid slot shows its held goods, cargo capacity, durability bar, condition and
 * a ship skill icon, and the panel also has a sell-all button. OnCreate takes the per-slot
 * capacity list from the creation parameter. SetTradeGoodsList swaps in the held-goods list and
 * sets the invalidate flag, and Rebuild recreates the slot parts from both lists. Clicks on the
 * child goods panels and buttons are turned into E_COM values posted under this panel's ID. Blink
 * and skill-icon methods find children through the stored ID lists.
 */
using System.Collections.Generic;
using UnityEngine;

////////////////////////////////////////////////////////////////

public class GVChildMarketPosess : ChildBase
{
  /// <summary>
  /// Values run from 22 (INVALID) to 29 (REBUILD) and are posted as command types.
  /// </summary>
  public enum E_COM
  {
    INVALID = 22,
    BUY,
    SELL,
    SELL_ALL,
    RETURN,
    RESET,
    DETAIL,
    REBUILD,
  }

  /// <summary>
  /// NONE hides a slot's skill icon, TARGET_ONLY tints it dark gray, and ENABLE tints it white.
  /// </summary>
  public enum E_SHIP_SKILL_FLAG
  {
    NONE = 0,
    TARGET_ONLY,
    ENABLE,
  }


  private int ID_BTN_SELL_ALL = MgrWnd.GetNewWindowID();
  private int ID_BTN_RESET = MgrWnd.GetNewWindowID();

  /// <summary>
  /// Holds IDs of the per-slot sprites and labels, so MakeTradeIcon can destroy them before
  /// building again.
  /// </summary>
  private List<int> ID_PARTS_LIST;
  /// <summary>
  /// Goods child IDs in slot order: after MakeTradeIcon, entry i belongs to slot i.
  /// </summary>
  private List<int> ID_CHILD_LIST;
  private int[] arID_SKILL_ICON;

  private const int XR_TITLE = 2;
  private const int X_ORDER = 6;
  private const int X_BAR = 40;
  private const int X_SELLALL = 488;
  private const int X_CARGO_LABEL = 40;
  private const int X_CARGO_NUM = 80;
  private const int XR_BREAKAGE = 96;
  private const int X_SHIP_SKILL = 123;
  private const int Y_TITLE = 12;
  private const int Y_NAME = 148;
  private const int Y_ORDER = 151;
  private const int Y_BAR = 167;
  private const int Y_SHIP = 6;
  private const int Y_SELLALL = 204;
  private const int Y_CARGO = 177;
  private const int Y_BREAKAGE = 150;
  private const int Y_SHIP_SKILL = 3;

  private const int W_BTN = 165;
  private const int H_BTN = 47;

  private const int W_SHIP_SKILL = 23;
  private const int H_SHIP_SKILL = 23;

  private E_SHIP_SKILL_FLAG[] arShipSkill;

  private List<S_INFO_TRADE_HAVE> m_arTradeGoods;
  private List<ushort> m_arCapacity;


  /////// メソッド /////
  public GVChildMarketPosess() {}
  public void Start() { base.Start(); }
  public void Update() { base.Update(); }

  public override void OnCreate()
  {
    // One capacity per slot, indexed 0 to 4 by the slot methods below, so the list needs at least
    // five entries.
    m_arCapacity = GetParam<List<ushort>>();

    m_arTradeGoods = new List<S_INFO_TRADE_HAVE>();
    ID_PARTS_LIST = new List<int>();
    ID_CHILD_LIST = new List<int>();
    arID_SKILL_ICON = new int[5];
    for (int i = 0; i < arID_SKILL_ICON.Length; ++i)
    {
      arID_SKILL_ICON[i] = MgrWnd.GetNewWindowID();
    }
    // Flags run parallel to arID_SKILL_ICON, one per slot.
    arShipSkill = new E_SHIP_SKILL_FLAG[5];

    // CARGO
    MgrWnd.CreateLbl(new InfoWndLblR(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_CARGO), DefsCol.UI, CalcWidth() + XR_TITLE, Y_TITLE, MgrSystem.FS_W20, this));


    // BTN_SELL_ALL
    InfoWnd btn_sellall = new InfoWnd(ID_BTN_SELL_ALL, X_SELLALL, Y_SELLALL, 0, 0, this);
    GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_SELL_ALL));
    param.SetSize(W_BTN, H_BTN);
    btn_sellall.PARAM = param;
    GVWndComBtn.CreateFunc(btn_sellall);
    // Runs while the held-goods list is still empty here, so the button starts disabled.
    UpdateEnableSellAll();

    // コマンドマップ
    RegCommand(ID_BTN_SELL_ALL, new CmdTable(FUNC_BTN_SELL_ALL));
    RegCommand(ID_BTN_RESET, new CmdTable(FUNC_BTN_RESET));

    base.OnCreate();
  }

  /// <summary>
  /// Blinks each slot that is empty and has capacity. It reads ID_CHILD_LIST[0..4] directly, so
  /// MakeTradeIcon must have built all five children first.
  /// </summary>
  public void BlinkShip()
  {
    // Blink
    for (int i = 0; i < 5; ++i)
    {
      if (IsAvailable(i) == true)
      {
        GVChildMarketTradeGoods child = MgrWnd.Find(ID_CHILD_LIST[i]) as GVChildMarketTradeGoods;
        child.Blink();
      }
    }
  }

  /// <summary>
  /// Blinks slots that could take nTradeID: empty slots, or slots already holding that goods with
  /// room left.
  /// </summary>
  public void BlinkShip(int nTradeID)
  {
    // Blink
    for (int i = 0; i < 5; ++i)
    {
      if (IsAvailable(i, nTradeID) == true)
      {
        GVChildMarketTradeGoods child = MgrWnd.Find(ID_CHILD_LIST[i]) as GVChildMarketTradeGoods;
        child.Blink();
      }
    }
  }

  /// <summary>
  /// Unlike BlinkShip, this loops over however many children exist and skips any that have been
  /// destroyed.
  /// </summary>
  public void StopBlinkShip()
  {
    for (int i = 0; i < ID_CHILD_LIST.Count; ++i)
    {
      GVChildMarketTradeGoods child = MgrWnd.Find(ID_CHILD_LIST[i]) as GVChildMarketTradeGoods;
      if (child != null)
      {
        child.BlinkEnd();
      }
    }
  }

  static public int CalcWidth() { return 831; }
  static public int CalcHeight() { return 200; }

  public S_INFO_TRADE_HAVE GetHaveTrade(int nIndex)
  {
    // Returns null instead of throwing for an index outside the held-goods list.
    if (nIndex < 0 || nIndex >= m_arTradeGoods.Count) return null;
    return m_arTradeGoods[nIndex];
  }

  public void SetTradeGoodsList(List<S_INFO_TRADE_HAVE> _list)
  {
    m_arTradeGoods = _list;
    m_bInvalidate = true;
  }

  /// <summary>
  /// Puts the tutorial arrow on the first goods child that still exists, then stops, so at most one
  /// arrow is set.
  /// </summary>
  public void SetArrow()
  {
    if (ID_CHILD_LIST == null) return;
    for(int i=0; i<ID_CHILD_LIST.Count; ++i)
    {
      GVChildMarketTradeGoods child = MgrWnd.Find(ID_CHILD_LIST[i]) as GVChildMarketTradeGoods;
      if (child != null)
      {
        TBL_TUTORIAL.SetArrow(child, true, 0);
        return;
      }
    }
  }

  /// <summary>
  /// Works in two passes. First it decides each slot's flag: when buying, only slots able to take
  /// nTradeID get a flag for that goods; when selling, each slot gets the flag for the goods it
  /// already holds. Then it finds or creates each slot's skill sprite and applies the flag.
  /// MakeTradeIcon fills the same flags but leaves the sprites alone; only this method shows, hides
  /// or tints them.
  /// </summary>
  public void ChangeShipSkillIcon(int nTradeID = 0, bool bBuying = false)
  {
    for (int i = 0; i < arShipSkill.Length; ++i)
    {
      arShipSkill[i] = E_SHIP_SKILL_FLAG.NONE;

      S_INFO_TRADE_HAVE trade_goods = m_arTradeGoods[i];
      // A null entry leaves the flag at NONE, so that slot's icon is hidden in the second pass.
      if (trade_goods == null) continue;

      // 購入中
      if (bBuying == true)
      {
        if (IsAvailable(i, nTradeID) == true)
        {
          arShipSkill[i] = MgrGVPlayer.FLEET.GetTradeShipSkillFlag(i, nTradeID);
        }
      }
      // 売却中
      else
      {
        if (trade_goods.TRADE_GOODS_ID != 0)
        {
          arShipSkill[i] = MgrGVPlayer.FLEET.GetTradeShipSkillFlag(i, trade_goods.TRADE_GOODS_ID);
        }
      }
    }

    WndSprite spr = null;
    for (int i = 0; i < arID_SKILL_ICON.Length; ++i)
    {
      spr = MgrWnd.Find(arID_SKILL_ICON[i]) as WndSprite;

      // Sprites are created on the first call, at the slot's x plus 123 and y 154, and reused
      // after that.
      if (spr == null)
      {
        IWIconSpr child = new IWIconSpr(arID_SKILL_ICON[i], 320, GetIconX(i) + X_SHIP_SKILL, 154, W_SHIP_SKILL, H_SHIP_SKILL, this);
        spr = MgrWnd.CreateSpr(child);
      }

      if (arShipSkill[i] == E_SHIP_SKILL_FLAG.NONE)
      {
        spr.Hide();
      }
      else
      {
        spr.Show();

        if (arShipSkill[i] == E_SHIP_SKILL_FLAG.TARGET_ONLY) spr.SetColor(DefsCol.Get(E_COL.DARK_GRAY), true);
        else if (arShipSkill[i] == E_SHIP_SKILL_FLAG.ENABLE) spr.SetColor(DefsCol.Get(E_COL.WHITE), true);
      }
    }
  }

  /// <summary>
  /// Slots are spaced by the goods child width plus 5. For example, slot 2 sits at 6 + 2 * (width +
  /// 5).
  /// </summary>
  static public int GetIconX(int _nIndex) { return X_ORDER + _nIndex * (GVChildMarketTradeGoods.CalcWidth() + 5); }
  static public int GetIconY(int _nIndex) { return 6; }

  /// <summary>
  /// Order matters: the parts are rebuilt from the current lists first, the sell-all state is then
  /// recomputed from those lists, and REBUILD is posted last.
  /// </summary>
  public override void Rebuild()
  {
    MakeTradeIcon();
    UpdateEnableSellAll();
    PostCommand(ID, (int)E_COM.REBUILD, null);
    
    base.Rebuild();
  }

  /// <summary>
  /// Destroys every part and child from the previous build, then creates the five slots afresh.
  /// Each slot always gets a background sprite with an order icon and a goods child. The cargo,
  /// bar, condition and skill-flag parts are added only when IsValid holds.
  /// </summary>
  protected void MakeTradeIcon()
  {
    foreach (int id in ID_PARTS_LIST)
    {
      MgrWnd.FindDestroy(id);
    }
    ID_PARTS_LIST.Clear();
    foreach (int id in ID_CHILD_LIST)
    {
      MgrWnd.FindDestroy(id);
    }
    // Both lists must hold at least five entries before this loop, because m_arTradeGoods[i] and
    // m_arCapacity[i] are read directly for every slot.
    ID_CHILD_LIST.Clear();

    for(int i=0; i<5; ++i)
    {
      // ICON
      int X = GetIconX(i), Y = Y_ORDER;
      int back_id = MgrWnd.GetNewWindowID();
      ID_PARTS_LIST.Add(back_id);
      IWBtnSpr spr = new IWBtnSpr(back_id, 85, X, Y, 28, 28, this);
      WndBase wnd_back = MgrWnd.CreateSpr(spr);

      // The order icon uses fixed IDs 30 to 34 and is parented to the slot's background sprite,
      // not to this panel.
      int order_id = 30 + i;
      IWIconSpr order = new IWIconSpr(order_id, 6, 6, 14, 14, wnd_back);
      MgrWnd.CreateSpr(order);

      // GOODS_CHILD
      int X2 = GetIconX(i), Y2 = 6;
      int W = GVChildMarketTradeGoods.CalcWidth();
      int H = GVChildMarketTradeGoods.CalcHeight();
      int child_id = MgrWnd.GetNewWindowID();
      ID_CHILD_LIST.Add(child_id);
      // The child learns whether its slot is valid and which goods it holds. Its commands go to
      // FUNC_CHILD_TRADEGOODS.
      MgrWnd.CreateWindow<GVChildMarketTradeGoods>(new InfoWnd(child_id, X2, Y2, W, H, this) { PARAM = new GVCPMarketTradeGoods(GVCPMarketTradeGoods.E_KIND.HAVE, IsValid(i), m_arTradeGoods[i], true) });
      RegCommand(child_id, new CmdTable(FUNC_CHILD_TRADEGOODS));

      if(IsValid(i) == true)
      {

        // CARGO_LABEL
        int X3 = GetIconX(i) + X_CARGO_LABEL, Y3 = Y_CARGO;
        int lbl_id = MgrWnd.GetNewWindowID();
        ID_PARTS_LIST.Add(lbl_id);
        InfoWndLbl lbl = new InfoWndLbl(lbl_id, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_CARGO), DefsCol.UI, X3, Y3, MgrSystem.FS_W14, this);
        MgrWnd.CreateLbl(lbl);

        // CARGO_NUM
        int num = m_arCapacity[i];
        int X4 = GetIconX(i) + X_CARGO_NUM, Y4 = Y_CARGO;
        int lbl_id2 = MgrWnd.GetNewWindowID();
        ID_PARTS_LIST.Add(lbl_id2);
        InfoWndLbl lbl2 = new InfoWndLbl(lbl_id2, num.ToString(), DefsCol.UI, X4, Y4, MgrSystem.FS_W14, this);
        MgrWnd.CreateLbl(lbl2);

        // BAR
        int X5 = GetIconX(i) + X_BAR, Y5 = Y_BAR;
        int W2 = 64, H2 = 5;
        int bar_id = MgrWnd.GetNewWindowID();
        ID_PARTS_LIST.Add(bar_id);

        S_INFO_SHIP ship = GetShip(i);
        int nDurability = ship.DURABILITY;
        int nMaxDurability = ship.MAX_DURABILITY;

        InfoWndBar bar = new InfoWndBar(bar_id, X5, Y5, W2, H2, 0, nDurability, nMaxDurability, this);
        GVWndBarSmall bar_small = GVWndBarSmall.CreateFunc(bar);
        bar_small.SetColor(DefsCol.SHIP_HP, true);

        // BREAKAGE
        int conditin = ship.CONDITION;
        int X6 = GetIconX(i) + XR_BREAKAGE, Y6 = Y_BREAKAGE;
        int lbl_id3 = MgrWnd.GetNewWindowID();
        ID_PARTS_LIST.Add(lbl_id3);
        // The condition is shown as the integer followed by "%", right-aligned at the slot's x
        // plus 96.
        InfoWndLbl lbl3 = new InfoWndLbl(lbl_id3, conditin.ToString() + "%", DefsCol.UI , X6, Y6, MgrSystem.FS_W12, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(lbl3);

        // 船スキル
        arShipSkill[i] = E_SHIP_SKILL_FLAG.NONE;

        S_INFO_TRADE_HAVE trade_goods = m_arTradeGoods[i];
        // A null entry skips only the skill flag; this slot's labels and bar are already created.
        if (trade_goods == null) continue;

        if (trade_goods.TRADE_GOODS_ID != 0)
        {
          arShipSkill[i] = MgrGVPlayer.FLEET.GetTradeShipSkillFlag(i, trade_goods.TRADE_GOODS_ID);
        }
      }
    }
  }

  /// <summary>
  /// Index 4 always returns the rental ship. Any other index maps to fleet order index + 1 and is
  /// resolved through its UID.
  /// </summary>
  protected S_INFO_SHIP GetShip(int nIndex)
  {
    if (nIndex == 4) return MgrGVPlayer.RENTAL.SHIP;

    int order = nIndex + 1;
    S_INFO_UID nShipUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(order);
    return MgrGVPlayer.SHIP_LIST.GetShipByUID(nShipUID);
  }

  /// <summary>
  /// A slot is valid when its capacity is above zero. For non-rental slots, a ship must also be
  /// assigned to that order. For example, order 3 with a UID but capacity 0 is invalid and gets no
  /// cargo parts.
  /// </summary>
  protected bool IsValid(int nIndex)
  {
    int order = nIndex + 1;

    // レンタル
    if (order == 5)
    {
      if (m_arCapacity[nIndex] > 0) return true;
      return false;
    }

    S_INFO_UID nShipUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(order);
    if (nShipUID == 0) return false;
    if (m_arCapacity[nIndex] > 0) return true;
    return false;
  }

  // 交易物が空いているか
  protected bool IsAvailable(int nIndex)
  {
    int order = nIndex + 1;
    S_INFO_TRADE_HAVE trade = m_arTradeGoods[nIndex];

    // レンタル
    if (order == 5)
    {
      if (trade.TRADE_GOODS_ID == 0 && m_arCapacity[nIndex] > 0) return true;
      return false;
    }

    S_INFO_UID nShipUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(order);
    if (nShipUID == 0) return false;
    if (trade.TRADE_GOODS_ID == 0 && m_arCapacity[nIndex] > 0) return true;
    return false;
  }

  // 交易物が指定したものか
  protected bool IsAvailable(int nIndex, int nTradeGoodsID)
  {
    int order = nIndex + 1;
    S_INFO_TRADE_HAVE trade = m_arTradeGoods[nIndex];

    // レンタル
    if (order == 5)
    {
      if (trade.TRADE_GOODS_ID == 0 && m_arCapacity[nIndex] > 0) return true;
      if (trade.TRADE_GOODS_ID == nTradeGoodsID && m_arCapacity[nIndex] > trade.NUM) return true;
      return false;
    }

    S_INFO_UID nShipUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(order);
    if (nShipUID == 0) return false;
    if (trade.TRADE_GOODS_ID == 0 && m_arCapacity[nIndex] > 0) return true;
    if (trade.TRADE_GOODS_ID == nTradeGoodsID && m_arCapacity[nIndex] > trade.NUM) return true;
    return false;
  }

  protected string GetName(int nIndex)
  {
    int order = nIndex + 1;

    // レンタル
    if (order == 5) return MgrGVPlayer.RENTAL.SHIP.NAME;

    S_INFO_UID nShipUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(order);
    if (nShipUID == 0) return string.Empty;

    S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(nShipUID);
    if (ship == null) return string.Empty;

    return ship.NAME;
  }

  /// <summary>
  /// Enables the button when any held entry has a nonzero goods ID and a nonzero COST. Every entry
  /// is checked, with no early exit.
  /// </summary>
  protected void UpdateEnableSellAll()
  {
    // このポイントで売却可能な交易物があるか
    bool flag = false;

    foreach(S_INFO_TRADE_HAVE haveGoods in m_arTradeGoods)
    {
      if(haveGoods.TRADE_GOODS_ID != 0 && haveGoods.COST != 0)
      {
        flag = true;
      }
    }

    // The button may not exist yet, so a failed lookup simply skips the update.
    GVWndComBtn btn = MgrWnd.Find(ID_BTN_SELL_ALL) as GVWndComBtn;
    if (btn != null)
    {
      btn.SetEnable(flag, true);
    }
  }

  /// <summary>
  /// False for an index out of range, an empty slot, or goods whose COST and SALE are both zero.
  /// </summary>
  protected bool IsEnableSale(int nIndex)
  {
    if (nIndex < 0 || nIndex >= m_arTradeGoods.Count) return false;
    if (m_arTradeGoods[nIndex].TRADE_GOODS_ID == 0) return false;

    S_INFO_TRADE_HAVE trade = m_arTradeGoods[nIndex];
    if (trade.TRADE_GOODS_ID != 0 && trade.COST == 0 && trade.SALE == 0) return false;

    return true;
  }

  /// <summary>
  /// Child command types 0 to 3 map to BUY, SELL, RETURN and DETAIL, passing the parameter on
  /// unchanged. Any other type returns false.
  /// </summary>
  protected bool FUNC_CHILD_TRADEGOODS(int _type, object _param)
  {
    switch(_type)
    {
      case 0: PostCommand(ID, (int)E_COM.BUY, _param); return true;
      case 3: PostCommand(ID, (int)E_COM.DETAIL, _param); return true;
      case 2: PostCommand(ID, (int)E_COM.RETURN, _param); return true;
      case 1: PostCommand(ID, (int)E_COM.SELL, _param); return true;
      default: return false;
    }
  }

  protected bool FUNC_BTN_SELL_ALL(int _type, object _param)
  {
    switch(_type)
    {
      case 0: PostCommand(ID, (int)E_COM.SELL_ALL, _param); return true;
      default: return false;
    }
  }

  protected bool FUNC_BTN_RESET(int _type, object _param)
  {
    switch(_type)
    {
      // Plays the cancel sound before posting RESET.
      case 0: MgrGVSE.Play(E_SE.CANCEL, 1.0f); PostCommand(ID, (int)E_COM.RESET, _param); return true;
      default: return false;
    }
  }
}

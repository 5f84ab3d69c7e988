/*
 * Shows shop items from the player's sale ID list in a two-column grid with a slider bar.
 * GetFixItemShopList builds the entries, skipping IDs that have no shop data and items in category
 * 7. OnCreate then creates the grid child, or refreshes it if it still exists. With an empty list,
 * OnCreate returns before calling base.OnCreate. RefreshByVitalCharge asks an existing grid to
 * refresh.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndShopItem : WndBase {

    private int ID_GRID_SHOP_ITEM_LIST = MgrWnd.GetNewWindowID();

    List<GVSPItemShop> m_arList;

    private static int DEF_COLS = 2;
    private static int DEF_ROWS = 3;

    public GVWndShopItem()
        : base() {
    }

    #region -Func-
    public void Start() {
        base.Start();
    }

    // Update is called once per frame
    public void Update() {
        base.Update();
    }

    public override void OnCreate() {
        MgrWnd.FindDestroy(ID_GRID_SHOP_ITEM_LIST);

        m_arList = GetFixItemShopList();
        if (m_arList.Count == 0) {
            return;
        }

        // Rows are the item count divided by two columns, rounded up, with a minimum of DEF_ROWS.
        // For example, 5 items give ceil(2.5) = 3, and 8 items give 4.
        int nRows = Mathf.CeilToInt((float)m_arList.Count / (float)DEF_COLS);
        nRows = nRows < DEF_ROWS ? DEF_ROWS : nRows;
        GVSPGridShop sp = new GVSPGridShop(DEF_COLS, DEF_COLS, DEF_ROWS, nRows, m_arList);
        sp.SetSliderBar( true );

        int nPosX = 12;
        int nPosY = 21;

        GVChildGridShop rChild = MgrWnd.Find(ID_GRID_SHOP_ITEM_LIST) as GVChildGridShop;
        if (rChild == null) {
            MgrWnd.CreateWindow<GVChildGridShop>(new InfoWnd(ID_GRID_SHOP_ITEM_LIST,
                nPosX, nPosY, GVChildGridShop.CalcWidth(DEF_COLS, DEF_ROWS, nRows), GVChildGridShop.CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS),
                this) { PARAM = sp }
            );
        } else {
            rChild.Refresh(m_arList);
        }

        base.OnCreate();
    }

    public void RefreshByVitalCharge() {
        GVChildGridShop rChild = MgrWnd.Find(ID_GRID_SHOP_ITEM_LIST) as GVChildGridShop;
        if (null != rChild)
        {
            rChild.Refresh();
        }
    }

    public static int CalcWidth() {
        return 959;
    }

    public static int CalcHeight() {
        return 449;
    }
    #endregion

    #region -Inner Func-
    protected List<GVSPItemShop> GetFixItemShopList() {
        List<GVSPItemShop> rRet = new List<GVSPItemShop>();

        foreach (int nID in MgrGVPlayer.PAYMENT.SALE_ID_ARRAY) {
            S_FIX_ITEM_SHOP_ITEM rShopItem = MgrGVFix.FindDataItemShopItem(nID);
            if (rShopItem == null) {
                continue;
            }

            S_FIX_ITEM rItem = MgrGVFix.FindDataItem(rShopItem.ITEM_ID);
            // An item with no fixed data is still listed; only items found with CATEGORY 7 are
            // skipped.
            if (rItem != null && rItem.CATEGORY == 7)
            {
                continue;
            }

            GVSPItemShop sp = new GVSPItemShop(rShopItem);
            // Every entry starts disabled.
            sp.SetEnable(false);
            rRet.Add(sp);
        }

        return rRet;
    }

    protected bool FUNC_BTN_PAYMENT(int _type, object _param) {
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            return true;
        }
        return false;
    }
    
    #endregion
}

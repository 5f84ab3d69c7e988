/*
 * Builds a scrollable list of homebase factory recipe items inside a child grid window, and passes
 * new item lists to that list. MakeGridList sizes the full content from the item size times
 * m_nColMax and m_nRowMax, then creates a GVSelGridHomebaseFacilityFactoryRecipe sub-UI under
 * ID_LIST. Refresh finds that sub-UI by ID_LIST, so it has an effect only after MakeGridList has
 * run. The static CalcWidth and CalcHeight let callers size the outer window before it exists.
 */
using UnityEngine;

public class GVChildGridHomebaseFacilityFactoryRecipe : ChildGridBase
{
    public GVChildGridHomebaseFacilityFactoryRecipe() { }

    public override void Start()
    { base.Start(); }

    public override void Update()
    { base.Update(); }

    protected override void MakeGridList()
    {
        GVSPGridHomebaseFacilityFactoryRecipe param = GetParam<GVSPGridHomebaseFacilityFactoryRecipe>();

        // グリッドの作成
        int itemx = 0;
        int itemy = 0;
        // The content size covers every column and row, not only the visible ones: an item 100
        // wide with m_nColMax 5 gives 500.
        int itemw = CalcItemWidth()  * m_nColMax;
        int itemh = CalcItemHeight() * m_nRowMax;
        InfoWnd info = new InfoWnd(ID_LIST, itemx, itemy, itemw, itemh, this);
        info.PARAM = param;
        // The sub-UI is given the smaller visible area from CalcGridShowWidth and
        // CalcGridShowHeight, so content larger than that area scrolls.
        info.PARAM_SUBUI = new WndParamSubUI(itemx, itemy, CalcGridShowWidth(), CalcGridShowHeight(), this, false);
        MgrWnd.CreateSubUI<GVSelGridHomebaseFacilityFactoryRecipe>(info, 2);
    }

    public void Refresh(System.Collections.Generic.List<GVSPItemHomebaseFacilityFactoryRecipe> arList)
    {
        // グリッドのリフレッシュ
        GVSelGridHomebaseFacilityFactoryRecipe grid = MgrWnd.Find(ID_LIST) as GVSelGridHomebaseFacilityFactoryRecipe;
        // If the list sub-UI does not exist yet, the new list is dropped without error.
        if (null == grid)
        {
            return;
        }
        grid.Refresh(arList);
    }

    protected override int CalcItemWidth()
    { return GVSelItemHomebaseFacilityFactoryRecipe.CalcWidth(); }

    protected override int CalcItemHeight()
    { return GVSelItemHomebaseFacilityFactoryRecipe.CalcHeight(); }

    /// <summary>
    /// Adds SCR_W when more rows exist than are visible, to make room for a vertical scrollbar:
    /// item width 200, _col 3, _row 2, _row_max 4 gives 600 + SCR_W.
    /// </summary>
    public static int CalcWidth(int _col, int _row, int _row_max)
    {
        // アイテム幅 * 列数
        int w = GVSelItemHomebaseFacilityFactoryRecipe.CalcWidth() * _col;

        // 列表示上限数からスクロールバーの有無をチェックし、幅調整
        if (_row_max > _row)
        { w += SCR_W; }

        return w;
    }

    /// <summary>
    /// Adds SCR_W only when _col_max exceeds _col, so passing equal values gives the bare item
    /// height times _row.
    /// </summary>
    public static int CalcHeight(int _row, int _col, int _col_max)
    {
        // アイテム高さ * 行数
        int h = GVSelItemHomebaseFacilityFactoryRecipe.CalcHeight() * _row;

        // 列表示上限数からスクロールバーの有無をチェックし、高さ調整
        if (_col_max > _col)
        { h += SCR_W; }

        return h;
    }
};

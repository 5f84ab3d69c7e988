/*
 * List container for event history rows. MakeGridList creates a GVSelListCateEventHistory sub-UI
 * whose content is m_nColMax by m_nRowMax cells, viewed through the visible area the base reports.
 * The static CalcWidth and CalcHeight give the outer size including margins, and add a scrollbar
 * width on the same conditions under which MakeHScroll and MakeVScroll build their bars. Refresh
 * hands a new item list to the existing sub-list.
 */
using System.Collections.Generic;
using UnityEngine;

/// /////////////////////////////////////////////////
/// @brief リストUI
/// /////////////////////////////////////////////////
public class GVChildListCateEventHistory : ChildGridBase
{

    /// <summary>
    /// 生成
    /// </summary>
    public GVChildListCateEventHistory()
    {
    }

    /// <summary>
    /// 開始時処理.
    /// </summary>
    public override void Start()
    {
        base.Start();
    }

    /// <summary>
    /// 更新時処理.
    /// </summary>
    public override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 生成時処理.
    /// </summary>
    public override void OnCreate()
    {
        base.OnCreate();
    }

    /// <summary>
    /// グリッドリストの生成.
    /// </summary>
    protected override void MakeGridList()  
    {
        // 作成
        GVSPGridCateEventHistory pParamGrid = GetParam<GVSPGridCateEventHistory>();

        int x = 0;
        int y = 0;

        // 親：グリッド情報、子：選択・非選択情報で構成される。
        int width  = CalcItemWidth() * m_nColMax;
        // The content covers all rows, so a list longer than the visible area scrolls.
        int height = CalcItemHeight() * m_nRowMax;
        InfoWnd pInfo = new InfoWnd(ID_LIST, x, y, width, height, this);

        pInfo.PARAM = pParamGrid;
        // The viewport uses the visible size, so only the shown rows appear at once.
        pInfo.PARAM_SUBUI = new WndParamSubUI(x, y, CalcGridShowWidth(), CalcGridShowHeight(), this, false);
        MgrWnd.CreateSubUI<GVSelListCateEventHistory>(pInfo , 2 );
    }

    /// <summary>
    /// リスト情報の再生成.
    /// </summary>
    public void Refresh(List<GVSPItemCateEventHistory> arList)
    {
        // Does nothing if the sub-list has not been created yet.
        GVSelListCateEventHistory pGrid = MgrWnd.Find(ID_LIST) as GVSelListCateEventHistory;
        if ( pGrid == null )
        {
            return;
        }
        pGrid.Refresh(arList);
    }

    /// <summary>
    /// 子グリッド（セル1枠）の幅.
    /// </summary>
    protected override int CalcItemWidth()
    {
        return GVSelItemCateEventHistory.CalcWidth();
    }


    /// <summary>
    /// 子グリッド（セル1枠）の高さ.
    /// </summary>
    protected override int CalcItemHeight()
    {
        return GVSelItemCateEventHistory.CalcHeight();
    }

    /// <summary>
    /// 幅取得.
    /// </summary>
    static public int CalcWidth( int _col , int _row , int _row_max )
    {
        // Cell width times columns plus both side margins, plus a scrollbar when there are more
        // rows than shown. E.g. CalcWidth(1, 5, 8) includes SCR_W, while CalcWidth(1, 5, 5) does
        // not.
        int wid = GVSelItemCateEventHistory.CalcWidth() * _col + WndBase.MHX * 2;
        if ( _row_max > _row ){ wid += WndBase.SCR_W; }
        return wid;
    }

    /// <summary>
    /// 高取得.
    /// </summary>
    static public int CalcHeight(int _row , int _col , int _col_max)
    {
        int hei = GVSelItemCateEventHistory.CalcHeight() * _row + WndBase.MHY * 2;
        // A horizontal bar's height is added only when there are more columns than shown.
        if ( _col_max > _col ){ hei += WndBase.SCR_W; }
        return hei;
    }

    protected override void MakeHScroll()
    {
        // Mirrors CalcHeight: the bar exists only when columns overflow.
        if ( m_nColMax > m_nColShow )
        {
            base.MakeHScroll();
        }

    }

    protected override void MakeVScroll()
    {
        // Mirrors CalcWidth: the bar exists only when rows overflow.
        if ( m_nRowMax > m_nRowShow )
        {
            base.MakeVScroll();
        }
    }
}

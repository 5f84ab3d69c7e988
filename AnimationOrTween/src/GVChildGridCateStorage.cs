/*
 * Grid container for warehouse cells. MakeGridList creates a GVSelGridCateStorage sub-UI whose
 * content is m_nColMax by m_nRowMax cells, viewed through the visible area the base reports.
 * Scrollbars are made only when there are more columns or rows than are shown. Cell callbacks of
 * type 0 to 2 are reposted upward as SAVE, GET and RESERVE, and icon-position queries go on to the
 * sub-grid.
 */
using UnityEngine;

/// /////////////////////////////////////////////////
/// @brief グリッドUI : 倉庫
/// /////////////////////////////////////////////////
public class GVChildGridCateStorage : ChildGridBase
{
    public enum E_COM
    {
        SAVE = 0,       //保存
        GET,            //取り出し
        RESERVE,        //予約
    };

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
    /// グリッドリストの生成.
    /// </summary>
    protected override void MakeGridList()  
    {
        // With no grid parameter, no sub-grid is created.
        GVSPGridCateStorage pParamGrid = GetParam<GVSPGridCateStorage>();
        if (pParamGrid == null)
        {
            return;
        }

        // The content spans every column and row, not just the visible ones; e.g. 3 columns give
        // three cell widths.
        int width = GVSelItemCateStorage.CalcWidth() * m_nColMax;
        int height = GVSelItemCateStorage.CalcHeight() * m_nRowMax;

        InfoWnd pInfo = new InfoWnd(ID_LIST, 0, 0, width, height, this);
        pInfo.PARAM = pParamGrid;
        // The sub-UI's viewport is the visible grid size, so extra rows or columns scroll inside
        // it.
        pInfo.PARAM_SUBUI = new WndParamSubUI(0, 0, CalcGridShowWidth(), CalcGridShowHeight(), this, false);
        MgrWnd.CreateSubUI<GVSelGridCateStorage>(pInfo, 2);
    }

    /// <summary>
    /// 子グリッド（セル1枠）の幅.
    /// </summary>
    protected override int CalcItemWidth()
    {
        return GVSelItemCateStorage.CalcWidth();
    }


    /// <summary>
    /// 子グリッド（セル1枠）の高さ.
    /// </summary>
    protected override int CalcItemHeight()
    {
        return GVSelItemCateStorage.CalcHeight();
    }

    /// <summary>
    /// 幅取得.
    /// </summary>
    static public int CalcWidth( int _col , int _row )
    {
        // _row is not used: the width is cell width times _col, e.g. CalcWidth(3, 2) is three cell
        // widths.
        int wid = GVSelItemCateStorage.CalcWidth() * _col;
        return wid;
    }

    /// <summary>
    /// 高取得.
    /// </summary>
    static public int CalcHeight(int _row , int _col)
    {
        // _col is not used: the height is cell height times _row.
        int hei = GVSelItemCateStorage.CalcHeight() * _row;
        return hei;
    }

    protected override void MakeHScroll()
    {
        // The horizontal bar is made only when there are more columns than are shown.
        if (m_nColMax > m_nColShow)
        {
            base.MakeHScroll();
        }

    }

    protected override void MakeVScroll()
    {
        // The vertical bar is made only when there are more rows than are shown.
        if (m_nRowMax > m_nRowShow)
        {
            base.MakeVScroll();
        }
    }

    /// <summary>
    /// 子グリッドからのコールバック.
    /// </summary>
    /// <param name="_type">コマンドタイプ.</param>
    protected override bool FUNC_BT_LIST( int _type , object _param )
    {
        /// コールバックを親に投げる.
        switch (_type)
        {
            // 保存.
            case 0:
                // The type number is kept as the matching E_COM value, and _param passes through.
                PostCommand(ID, (int)E_COM.SAVE, _param);
                return true;

            // 取得.
            case 1:
                PostCommand(ID, (int)E_COM.GET, _param);
                return true;

            // 予約.
            case 2:
                PostCommand(ID, (int)E_COM.RESERVE, _param);
                return true;
        }   // switch ( _type ).

        return false;
    }

    /// <summary>
    /// IDから対象のアイコンのX位置を取得.
    /// </summary>
    /// <param name="_nIndex">ID</param>
    public int GetIconX(int _nIndex)
    {
        // Returns 0 until the sub-grid exists.
        GVSelGridCateStorage pTarget = MgrWnd.Find(ID_LIST) as GVSelGridCateStorage;
        if (pTarget == null)
        {
            return 0;
        }

        return pTarget.GetIconX(_nIndex);
    }

    /// <summary>
    /// IDから対象のアイコンのY位置を取得.
    /// </summary>
    /// <param name="_nIndex">インデックス</param>
    public int GetIconY(int _nIndex)
    {
        GVSelGridCateStorage pTarget = MgrWnd.Find(ID_LIST) as GVSelGridCateStorage;
        if (pTarget == null)
        {
            return 0;
        }

        return pTarget.GetIconY(_nIndex);

    }
}

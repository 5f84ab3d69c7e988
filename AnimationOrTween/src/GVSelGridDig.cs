/*
 * Shows a grid of GVSelItemDig windows built from the param list. Refresh replaces the list and
 * sets the invalidate flag. Rebuild destroys the children, recreates them through MakeSelectItem
 * and then runs the base rebuild. Items are placed row-major, each with a shift of row plus column
 * and no delay.
 */
using System.Collections.Generic;

/// <summary>
/// 山賊選択肢.
/// </summary>
public class GVSelGridDig : SelGridBase
{
    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public GVSelGridDig()
    {
    }

    /// <summary>
    /// 開始.
    /// </summary>
    public void Start()
    {
        base.Start();
    }

    /// <summary>
    /// 更新.
    /// </summary>
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 再構築.
    /// </summary>
    public override void Rebuild()
    {
        // 子を全削除.
        for ( int i = m_arChild.Count - 1; i >= 0; --i )
        {
            // Walks backward so that, if Destroy removes the child from m_arChild, unvisited
            // indices stay in place.
            m_arChild[i].Destroy();
        }

        MakeSelectItem();

        // 親を再構築.
        base.Rebuild();
    }

    /// <summary>
    /// スクロールする.
    /// </summary>
    public void Refresh(List<GVSPItemDig> arList)
    {
        var rPP = GetParam<GVSPGridDig>();

        rPP.PARAM = arList;

        // No rebuild happens inside this call; only the flag changes.
        m_bInvalidate = true;
    }

    /// <summary>
    /// 選択肢作成.
    /// </summary>
    protected override void MakeSelectItem()
    {
        // パラメータを取得.
        var rPP = GetParam<GVSPGridDig>();
        for ( int i = 0; i < m_nRow; ++i )
        {
            for ( int j = 0; j < m_nCol; ++j )
            {
                // With 4 columns, row 1 column 3 reads entry 7 at (3 × width, 1 × height). Indices
                // past the list end are skipped.
                if ( rPP.PARAM.Count <= ( m_nCol * i ) + j ) { continue; }

                int nX = CalcItemWidth() * j;
                int nY = CalcItemHeight() * i;
                int nW = CalcItemWidth();
                int nH = CalcItemHeight();

                // 各選択肢ウィンドウ(ボタン)を生成.
                InfoWnd atBtnParent = new InfoWnd( GetChildID( j, i ), nX, nY, nW, nH, this );
                var param = rPP.PARAM[( m_nCol * i ) + j];
                // The shift is set on the param before it is attached to the window.
                param.SetShift(j + i);
                atBtnParent.PARAM = param;

                MgrWnd.CreateWindow<GVSelItemDig>(atBtnParent);
            }
        }
    }

    /// <summary>
    /// アイテム一つの幅の取得.
    /// </summary>
    protected override int CalcItemWidth() {
        return GVSelItemDig.CalcWidth();
    }

    /// <summary>
    /// アイテム一つの縦の高さ.
    /// </summary>
    protected override int CalcItemHeight() {
        return GVSelItemDig.CalcHeight();
    }
}

/*
 * Lays out album trade items as a grid of child windows inside the SelGridBase scroll area.
 * Refresh swaps in a new item list and only sets the invalidate flag. Rebuild destroys every child
 * and calls MakeSelectItem before the base rebuild. MakeSelectItem creates one GVSelItemAlbumTrade
 * per list entry in row-major order, sized by the item class's static width and height.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// アルバム一括売却用選択肢.
/// </summary>
public class GVSelGridAlbumTrade : SelGridBase
{
    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public GVSelGridAlbumTrade()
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
            // Walks backward so that, if Destroy removes the child from m_arChild, the indices
            // still to visit do not shift.
            m_arChild[i].Destroy();
        }

        MakeSelectItem();

        // 親を再構築.
        base.Rebuild();
    }

    /// <summary>
    /// スクロールする.
    /// </summary>
    public void Refresh( List<GVSPItemAlbumTrade> arList )
    {
        GVSPGridAlbumTrade rPP = GetParam<GVSPGridAlbumTrade>();

        rPP.PARAM = arList;

        // Nothing is rebuilt inside this call; only the flag is raised.
        m_bInvalidate = true;
    }

    /// <summary>
    /// 選択肢作成.
    /// </summary>
    protected override void MakeSelectItem()
    {
        // パラメータを取得.
        GVSPGridAlbumTrade rPP = GetParam<GVSPGridAlbumTrade>();
        for ( int i = 0; i < m_nRow; ++i )
        {
            for ( int j = 0; j < m_nCol; ++j )
            {
                // Cells are filled row by row at index m_nCol * i + j. With 4 columns, row 1
                // column 2 takes entry 6 at (2 × width, 1 × height). Cells past the list end are
                // skipped, so a short list leaves the last row partly empty.
                if ( rPP.PARAM.Count <= ( m_nCol * i ) + j ) { continue; }

                int nX = CalcItemWidth() * j;
                int nY = CalcItemHeight() * i;
                int nW = CalcItemWidth();
                int nH = CalcItemHeight();

                // 各選択肢ウィンドウ(ボタン)を生成.
                int nIdx = GetIdx( j, i );
                // The child ID comes from m_arChildID at GetIdx(j, i), not from GetChildID.
                InfoWnd atBtnParent = new InfoWnd( m_arChildID[ nIdx ], nX, nY, nW, nH, this );
                GVSPItemAlbumTrade param = rPP.PARAM[ ( m_nCol * i ) + j ];
                // The shift is row plus column, so items on the same diagonal get the same value.
                param.SetShift( j + i );
                SetDelay( param, i, j );
                atBtnParent.PARAM = param;
                MgrWnd.CreateWindow<GVSelItemAlbumTrade>( atBtnParent );
            }
        }
    }

    /// <summary>
    /// アイテム一つの幅の取得.
    /// </summary>
    protected override int CalcItemWidth()
    {
        return GVSelItemAlbumTrade.CalcWidth();
    }

    /// <summary>
    /// アイテム一つの縦の高さ.
    /// </summary>
    protected override int CalcItemHeight()
    {
        return GVSelItemAlbumTrade.CalcHeight();
    }
}

/*
 * Builds a grid of ship rebuild entries with a fixed item size from GVSelItemShipRebuild.
 * MakeSelectItem fills every cell of m_nRow by m_nCol from PARAM at index m_nCol*i+j. ClearCheck
 * visits the same cells, finds each item window by child ID and clears its check. Rebuild destroys
 * the children, recreates them and then runs the base Rebuild. Refresh swaps the list and marks
 * the grid invalid.
 */
using System.Collections.Generic;

using UnityEngine;



//=============================================================================
/**
 *	
 */
//=============================================================================
public class GVSelGridShipRebuild : SelGridBase
{
  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  public GVSelGridShipRebuild()
  : base()
  {
  }
  public new void Start()
  {
    base.Start();
  }
  public new void Update()
  {
    base.Update();
  }



  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  //==========================================================================.
  // フリックエリアのアイテムを作る.
  //==========================================================================.
  protected override void MakeSelectItem()
  {
    GVSPGridShipRebuild rParam  = GetParam<GVSPGridShipRebuild>();
    for( int i=0; i < m_nRow; i++)
    {
      for( int j=0; j < m_nCol; j++)
      {
        // Every cell is filled here, with no comparison against PARAM.Count.
        int nX      = CalcItemWidth()*j;
        int nY      = CalcItemHeight()*i;
        int nWidth  = CalcItemWidth();
        int nHeight = CalcItemHeight();

        InfoWnd iw  = new InfoWnd( GetChildID(j,i),
          nX, nY, nWidth, nHeight,
          this);
        // Indexing is direct, so PARAM.Count must be at least m_nRow*m_nCol. For example, 2 rows
        // of 3 need 6 entries.
        GVSPItemShipRebuild rPItemParam  = rParam.PARAM[m_nCol*i+j];
        // The shift is the cell's diagonal index, so (0,1) and (1,0) both get 1.
        rPItemParam.SetShift( (i+j) );
        {
          // ディレイレイヤーを追加するためのラッパー
          SetDelay( rPItemParam, i, j );
        }
        iw.PARAM  = rPItemParam;
        MgrWnd.CreateWindow<GVSelItemShipRebuild>( iw );
      }
    }
  }

  //==========================================================================.
  /** チェックを全部外す関数.
   */
  //==========================================================================.
  public void ClearCheck()
  {
    GVSPGridShipRebuild rParam  = GetParam<GVSPGridShipRebuild>();
    for ( int i = 0; i < m_nRow; ++i )
    {
      for ( int j = 0; j < m_nCol; ++j )
      {
        GVSPItemShipRebuild rPItemParam = rParam.PARAM[m_nCol*i+j];
        // 現在の選択状況.
        int nChildID = GetChildID( j, i );
        // The lookup uses the child ID from creation, and the result is used without a null check.
        // Every cell must therefore have a live GVSelItemShipRebuild before ClearCheck is called.
        GVSelItemShipRebuild rSel = MgrWnd.Find( nChildID ) as GVSelItemShipRebuild;
        rSel.ClearCheck();
      }
    }
  }

  //==========================================================================.
  /** 作り直し.
   */
  //==========================================================================.
  public override void Rebuild()
  {
    // 前の子を消す.
    for( int i = m_arChild.Count-1; i >= 0; i-- )
    {
      // Children are destroyed from the end so indices stay valid if Destroy shrinks m_arChild.
      m_arChild[i].Destroy();
    }
    // 新しく作る.
    MakeSelectItem();

    // The base Rebuild follows the creation of the new items.
    base.Rebuild();
  }

  //==========================================================================.
  /** データの更新.
   * アイテムの配置関係はいじらないで中身だけ変更.
   */
  //==========================================================================.
  public void Refresh( List<GVSPItemShipRebuild> arList)
  {
    GVSPGridShipRebuild rParam  = GetParam<GVSPGridShipRebuild>();
    // The caller's list becomes the grid data directly, with no copy.
    rParam.PARAM = arList;
    m_bInvalidate = true;
  }



  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  //==========================================================================.
  // 1つのウィンドウの大きさ計算.
  protected override int CalcItemWidth()
  {
    GVSPGridShipRebuild rParam  = GetParam<GVSPGridShipRebuild>();
    // The size takes no argument, so every grid of this type uses the same cell size, whatever its
    // parameter.
    return  GVSelItemShipRebuild.CalcWidth();
  }
  protected override int CalcItemHeight()
  {
    GVSPGridShipRebuild rParam  = GetParam<GVSPGridShipRebuild>();
    return  GVSelItemShipRebuild.CalcHeight();
  }
}

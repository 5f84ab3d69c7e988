/*
 * Builds a grid of "other" shop entries, one GVSelItemShopOthers per filled cell, with a size
 * fixed by that item type. MakeSelectItem maps cell (row i, column j) to PARAM index m_nCol*i+j,
 * skips cells past the list end, and sets a diagonal shift and delay per item. Rebuild destroys
 * the children, recreates them and then calls the base Rebuild. Refresh only swaps the list and
 * marks the grid invalid.
 */
using System.Collections.Generic;

using UnityEngine;



//=============================================================================
/**
 *	ショップ(其の他)向けアイテムグリッド.
 */
//=============================================================================
public class GVSelGridShopOthers : SelGridBase
{
  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  public GVSelGridShopOthers()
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
  /** 作り直し.
   */
  //==========================================================================.
  public override void Rebuild()
  {
    // 前の子を消す.
    for( int i = m_arChild.Count-1; i >= 0; i-- )
    {
      // Walking from the end keeps the indices valid if Destroy removes entries from m_arChild.
      m_arChild[i].Destroy();
    }
    // 新しく作る.
    MakeSelectItem();

    // The base Rebuild comes after the new items are created.
    base.Rebuild();
  }

  //==========================================================================.
  /** データの更新.
   * アイテムの配置関係はいじらないで中身だけ変更.
   */
  //==========================================================================.
  public void Refresh( List<GVSPItemShopOthers> arList)
  {
    GVSPGridShopOthers rParam  = GetParam<GVSPGridShopOthers>();
    rParam.PARAM = arList;
    // Only the list changes; the row and column counts are kept.
    m_bInvalidate = true;
  }



  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  //==========================================================================.
  // フリックエリアのアイテムを作る.
  //==========================================================================.
  protected override void MakeSelectItem()
  {
    GVSPGridShopOthers rParam  = GetParam<GVSPGridShopOthers>();
    for( int i = 0; i < m_nRow; i++)
    {
      for( int j = 0; j < m_nCol; j++)
      {
        // Cells past the end of PARAM are skipped. With 3 columns and 4 entries, only column 0 of
        // row 1 is filled.
        if( rParam.PARAM.Count <= ( m_nCol*i+j)){ continue; }
        // Each cell's origin is its column and row times the item size.
        int nX      = CalcItemWidth()*j;
        int nY      = CalcItemHeight()*i;
        int nWidth  = CalcItemWidth();
        int nHeight = CalcItemHeight();

        InfoWnd iw  = new InfoWnd( GetChildID(j,i),
          nX, nY, nWidth, nHeight,
          this);
        GVSPItemShopOthers rPItemParam  = rParam.PARAM[m_nCol*i+j];
        // The diagonal shift j+i gives cells on the same anti-diagonal the same value.
        rPItemParam.SetShift( (j+i) );
        {
          // ディレイレイヤーを追加するためのラッパー
          SetDelay( rPItemParam, i, j );
        }
        iw.PARAM  = rPItemParam;
        MgrWnd.CreateWindow<GVSelItemShopOthers>( iw );
      }
    }
  }


  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  //==========================================================================.
  // 1つのウィンドウの大きさ計算.
  protected override int CalcItemWidth()
  {
    // The item size comes from GVSelItemShopOthers and ignores the grid parameter.
    return GVSelItemShopOthers.CalcWidth();
  }
  protected override int CalcItemHeight()
  {
    return GVSelItemShopOthers.CalcHeight();
  }
}

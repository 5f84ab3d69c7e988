/*
 * Builds a grid of shop entries, one GVSelItemShopItem per filled cell, all the same size from
 * that item type. Rebuild destroys the current children, rebuilds them from PARAM and then calls
 * the base Rebuild. There are two Refresh overloads. One replaces the list and marks the grid
 * invalid. The other only marks it invalid, for entries whose contents changed within the same
 * list.
 */
using System.Collections.Generic;

using UnityEngine;
using System;


//=============================================================================
/**
 *	
 */
//=============================================================================
public class GVSelGridShop : SelGridBase
{
  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  public GVSelGridShop()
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
      // Children are destroyed from the end so indices stay valid if Destroy shrinks m_arChild.
      m_arChild[i].Destroy();
    }
    // 新しく作る.
    MakeSelectItem();

    // The base Rebuild runs after MakeSelectItem has created the new children.
    base.Rebuild();
  }

  //==========================================================================.
  /** データの更新.
   * アイテムの配置関係はいじらないで中身だけ変更.
   */
  //==========================================================================.
  public void Refresh( List<GVSPItemShop> arList)
  {
    GVSPGridShop rParam  = GetParam<GVSPGridShop>();
    // The passed list is used as is; later changes to it by the caller show up in the grid data.
    rParam.PARAM = arList;
    m_bInvalidate = true;
  }

  //==========================================================================.
  /** データの更新.
   * 更新だけをかける.
   */
  //==========================================================================.
  public void Refresh()
  {
    // The list is left unchanged; only the invalid flag is raised.
    m_bInvalidate = true;
  }


  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  //==========================================================================.
  // フリックエリアのアイテムを作る.
  //==========================================================================.
  protected override void MakeSelectItem()
  {
    GVSPGridShop rParam  = GetParam<GVSPGridShop>();
    for( int i = 0; i < m_nRow; i++)
    {
      for( int j = 0; j < m_nCol; j++)
      {
        // Cells past the end of PARAM stay empty. With 2 columns and 3 entries, row 1 column 1
        // (index 3) is skipped.
        if( rParam.PARAM.Count <= ( m_nCol*i+j)){ continue; }
        int nX      = CalcItemWidth()*j;
        int nY      = CalcItemHeight()*i;
        int nWidth  = CalcItemWidth();
        int nHeight = CalcItemHeight();

        InfoWnd iw  = new InfoWnd( GetChildID(j,i),
          nX, nY, nWidth, nHeight,
          this);
        GVSPItemShop rPItemParam  = rParam.PARAM[m_nCol*i+j];
        // The shift is j+i, the same diagonal index as i+j.
        rPItemParam.SetShift( (j+i) );
        {
          // ディレイレイヤーを追加するためのラッパー
          SetDelay( rPItemParam, i, j );
        }
        iw.PARAM  = rPItemParam;
        // The window type is GVSelItemShopItem, matching the size methods below.
        MgrWnd.CreateWindow<GVSelItemShopItem>( iw );
      }
    }
  }


  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  //==========================================================================.
  // 1つのウィンドウの大きさ計算.
  protected override int CalcItemWidth()
  {
    // The size comes from the item type alone, independent of the grid parameter.
    return GVSelItemShopItem.CalcWidth();
  }
  protected override int CalcItemHeight()
  {
    return GVSelItemShopItem.CalcHeight();
  }
}

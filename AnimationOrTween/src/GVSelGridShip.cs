/*
 * Builds a grid of ship entries from the grid parameter's PARAM list, with one child item window
 * per filled cell. Item width and height come from GVSelItemShip for the parameter's FLAG.
 * MakeSelectItem walks rows, then columns, and maps cell (row i, column j) to list index
 * m_nCol*i+j. Rebuild destroys the current children, creates new ones, and only then runs the base
 * Rebuild. Refresh swaps in a new list and only marks the grid invalid.
 */
using System.Collections.Generic;

using UnityEngine;



//=============================================================================
/**
 *	
 */
//=============================================================================
public class GVSelGridShip : SelGridBase
{
  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  public GVSelGridShip()
  : base()
  {
  }
  /// <summary>
  /// Hides the base Start with new and only forwards to it, so any base setup still runs.
  /// </summary>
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
    GVSPGridShip rParam  = GetParam<GVSPGridShip>();
    for( int i=0; i < m_nRow; i++)
    {
      for( int j=0; j < m_nCol; j++)
      {
        // Cells past the end of the list stay empty. With 3 columns and 7 entries, row 2 column 1
        // gives index 7 and is skipped, so the last row holds one item.
        if( rParam.PARAM.Count <= ( m_nCol*i+j)){ continue; }
        // Offsets are measured from the grid origin. With an item width of 200, column 2 starts at
        // x = 400.
        int nX      = CalcItemWidth()*j;
        int nY      = CalcItemHeight()*i;
        int nWidth  = CalcItemWidth();
        int nHeight = CalcItemHeight();

        // The child ID takes the column first and the row second. The same order must be used
        // wherever an item is looked up later.
        InfoWnd iw  = new InfoWnd( GetChildID(j,i),
          nX, nY, nWidth, nHeight,
          this);
        GVSPItemShip rPItemParam  = rParam.PARAM[m_nCol*i+j];
        // The shift is the cell's diagonal index, so (0,2) and (1,1) both get 2.
        rPItemParam.SetShift( (i+j) );
        {
          // ディレイレイヤーを追加するためのラッパー
          SetDelay( rPItemParam, i, j );
        }
        // The entry is attached to the window info before creation so the new item window is built
        // with its data.
        iw.PARAM  = rPItemParam;
        MgrWnd.CreateWindow<GVSelItemShip>( iw );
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
      // Walking from the end keeps the remaining indices valid if Destroy removes the child from
      // m_arChild.
      m_arChild[i].Destroy();
    }
    // 新しく作る.
    MakeSelectItem();

    // The base Rebuild runs after the new children exist.
    base.Rebuild();
  }

  //==========================================================================.
  /** データの更新.
   * アイテムの配置関係はいじらないで中身だけ変更.
   */
  //==========================================================================.
  public void Refresh( List<GVSPItemShip> arList)
  {
    GVSPGridShip rParam  = GetParam<GVSPGridShip>();
    // The caller's list itself becomes the grid's data; it is not copied.
    rParam.PARAM = arList;
    m_bInvalidate = true;
  }



  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  //==========================================================================.
  // 1つのウィンドウの大きさ計算.
  protected override int CalcItemWidth()
  {
    GVSPGridShip rParam  = GetParam<GVSPGridShip>();
    // The item width depends on the grid parameter's FLAG, so all cells share one size.
    return  GVSelItemShip.CalcWidth( rParam.FLAG );
  }
  protected override int CalcItemHeight()
  {
    GVSPGridShip rParam  = GetParam<GVSPGridShip>();
    return  GVSelItemShip.CalcHeight( rParam.FLAG );
  }
}

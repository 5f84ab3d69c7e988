/*
 * Builds a grid of ship part entries and can swap its contents in place. There are two creation
 * paths. MakeSelectItem adds a per-cell delay through SetDelay, while MakeSelectItemRefresh, which
 * Rebuild uses, builds the same cells without it. Replace reuses the live item windows found by
 * child ID and gives each one a new entry. It then destroys windows with no entry left, creates
 * windows for any extra entries, and finally adopts the new parameter's column and row counts and
 * flickable range. Item size follows the parameter's MODE.
 */
using System.Collections.Generic;

using UnityEngine;



//=============================================================================
/**
 *	
 */
//=============================================================================
public class GVSelGridShipPart : SelGridBase
{
  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  public GVSelGridShipPart()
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
    GVSPGridShipPart rParam  = GetParam<GVSPGridShipPart>();
    for( int i=0; i < m_nRow; i++)
    {
      for( int j=0; j < m_nCol; j++)
      {
        // Cells past the end of PARAM are left empty. With 4 columns and 6 entries, row 1 holds
        // only columns 0 and 1.
        if( rParam.PARAM.Count <= ( m_nCol*i+j)){ continue; }
        int nX      = CalcItemWidth()*j;
        int nY      = CalcItemHeight()*i;
        int nWidth  = CalcItemWidth();
        int nHeight = CalcItemHeight();

        InfoWnd iw  = new InfoWnd( GetChildID(j,i),
          nX, nY, nWidth, nHeight,
          this);
        GVSPItemShipPart rPItemParam  = rParam.PARAM[m_nCol*i+j];
        // The shift is the cell's diagonal index i+j.
        rPItemParam.SetShift( (i+j) );
        {
          // ディレイレイヤーを追加するためのラッパー
          SetDelay( rPItemParam, i, j );
        }
        iw.PARAM  = rPItemParam;
        MgrWnd.CreateWindow<GVSelItemShipPart>( iw );
      }
    }
  }
  //==========================================================================.
  /** フリックエリアのアイテムを作る.
   *	リフレッシュ用.
   * 	Z位置指定がない.
   */
  //==========================================================================.
  protected void MakeSelectItemRefresh()
  {
    GVSPGridShipPart rParam  = GetParam<GVSPGridShipPart>();
    for( int i=0; i < m_nRow; i++)
    {
      for( int j=0; j < m_nCol; j++)
      {
        // The same bound as MakeSelectItem applies: index m_nCol*i+j must be below PARAM.Count.
        if( rParam.PARAM.Count <= ( m_nCol*i+j)){ continue; }
        int nX      = CalcItemWidth()*j;
        int nY      = CalcItemHeight()*i;
        int nWidth  = CalcItemWidth();
        int nHeight = CalcItemHeight();

        InfoWnd iw  = new InfoWnd( GetChildID(j,i),
          nX, nY, nWidth, nHeight,
          this);
        GVSPItemShipPart rPItemParam  = rParam.PARAM[m_nCol*i+j];
        // The shift is set as in MakeSelectItem, but no SetDelay step follows on this path.
        rPItemParam.SetShift( (i+j) );
        iw.PARAM  = rPItemParam;
        MgrWnd.CreateWindow<GVSelItemShipPart>( iw );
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
    MakeSelectItemRefresh();

    // The base Rebuild runs only after the replacement children are created.
    base.Rebuild();
  }

  //==========================================================================.
  /** パーツの作り直し.
   */
  //==========================================================================.
  public void Replace( GVSPGridShipPart rInParam)
  {
    // 自分のリストを取得.
    GVSPGridShipPart rParam  = GetParam<GVSPGridShipPart>();

    // 引数のリストの個数.
    List<GVSPItemShipPart> rInList = rInParam.PARAM;
    // nListCnt counts the entries of rInList already handed to existing windows. It is also the
    // index of the next entry to place.
    int nListCnt  = 0;
    int nListMax  = rInList.Count;

    // グリッドにおける最大値.
    for( int i=0; i < m_nRow; i++)
    {
      for( int j=0; j < m_nCol; j++)
      {
        // The walk still uses the current m_nRow, m_nCol and old PARAM count, because those are
        // only switched to rInParam's values at the end.
        if( rParam.PARAM.Count <= ( m_nCol*i+j)){ continue; }
        // The window is found by the same child ID scheme used at creation. A cell without a live
        // window is skipped and uses up no entry.
        GVSelItemShipPart rSel = MgrWnd.Find( GetChildID(j,i) ) as GVSelItemShipPart;
        if( rSel == null){ continue; }

        // Existing windows take entries in row-major order. With 5 old items and 3 new entries,
        // the first three windows get entries 0 to 2 and the last two are destroyed.
        if( nListCnt < nListMax )
        {
          // リストのパラメータを変更
          rSel.Replace( rInList[nListCnt] );
        }
        else
        {
          // リストが足りない場合は消す.
          MgrWnd.FindDestroy( GetChildID(j,i) );
          // A destroyed window does not advance nListCnt, so every later cell in the walk is also
          // destroyed.
          continue;
        }
        // Only reached after a successful Replace, so nListCnt ends at the smaller of the live
        // window count and rInList.Count.
        ++nListCnt;
      }
    }

    // 作られていない場合は作る.
    for( int i = nListCnt; i < rInList.Count; ++i )
    {
      // With zero columns the division below cannot run, so no extra windows are created.
      if( m_nCol == 0){ continue; }
      // The entry index is turned back into a cell using the current column count. With m_nCol 4,
      // entry 6 goes to row 1, column 2. With 5 old items and 7 entries, this loop creates entries
      // 5 and 6.
      int _i  = i / m_nCol;
      int _j  = i % m_nCol;
      int nX      = CalcItemWidth()*_j;
      int nY      = CalcItemHeight()*_i;
      int nWidth  = CalcItemWidth();
      int nHeight = CalcItemHeight();

      InfoWnd iw  = new InfoWnd( GetChildID(_j,_i),
        nX, nY, nWidth, nHeight,
        this);
      GVSPItemShipPart rPItemParam  = rInList[i];
      // The diagonal shift matches the one the other creation paths use.
      rPItemParam.SetShift( (_i+_j) );
      iw.PARAM  = rPItemParam;
      MgrWnd.CreateWindow<GVSelItemShipPart>( iw );
    }

    // Scroll lock, columns, rows and range are switched to the new parameter only after all
    // windows are placed.
    SetScrollLock( rInParam );
    m_nCol  = rInParam.COL_MAX;
    m_nRow  = rInParam.ROW_MAX;
    {
      // The visible size comes from the camera rect, and the content size is item size times the
      // new counts. For example, 3 columns of width 200 give 600.
      Rect rRect  = m_infoInit.PARAM_SUBUI.CAM_RECT;
      SetFlickableRange( (int)rRect.width, (int)rRect.height,
        CalcItemWidth() * m_nCol, CalcItemHeight() * m_nRow );
    }
    // Storing rInParam makes later GetParam calls, such as in CalcItemWidth, read the new
    // parameter.
    m_infoInit.PARAM  = rInParam;
  }
  //==========================================================================.
  /** データの更新.
   * アイテムの配置関係はいじらないで中身だけ変更.
   */
  //==========================================================================.
  public void Refresh( List<GVSPItemShipPart> arList)
  {
    GVSPGridShipPart rParam  = GetParam<GVSPGridShipPart>();
    // Only the list reference changes; the layout keeps the current rows and columns.
    rParam.PARAM = arList;
    m_bInvalidate = true;
  }



  //---------------------------------------------------------------------------.
  //---------------------------------------------------------------------------.
  //==========================================================================.
  // 1つのウィンドウの大きさ計算.
  protected override int CalcItemWidth()
  {
    GVSPGridShipPart rParam  = GetParam<GVSPGridShipPart>();
    // The item size depends on the grid parameter's MODE.
    return  GVSelItemShipPart.CalcWidth( rParam.MODE );
  }
  protected override int CalcItemHeight()
  {
    GVSPGridShipPart rParam  = GetParam<GVSPGridShipPart>();
    return  GVSelItemShipPart.CalcHeight( rParam.MODE );
  }

  //==========================================================================.
  /** 全てのアイテムの加工レ選択表示を強制で変更.
   *	選択選択状態などの必要がないものだけ.
   *
   *	@param[in]	bCheck			ON,OFF切り替え.
   */
  //==========================================================================.
  public void CheckAllItem( bool bCheck )
  {
    GVSPGridShipPart rParam  = GetParam<GVSPGridShipPart>();
    // Without a grid parameter nothing is changed.
    if( rParam == null)
    {
      return;
    }
    int nItemMax  = rParam.PARAM.Count;
    for( int i = 0; i < nItemMax; ++i )
    {
      // Each entry index is mapped back to its cell. With m_nCol 3, index 4 is row 1, column 1.
      int nI  = i / m_nCol;
      int nJ  = i % m_nCol;
      int nChildID  = GetChildID( nJ, nI );
      GVSelItemShipPart rSel = MgrWnd.Find( nChildID ) as GVSelItemShipPart;
      // A cell whose item window is not found is skipped.
      if( rSel)
      {
        rSel.CheckForce( bCheck );
      }
    }
  }
}

/*
 * Builds grids of treasure map entries. An abstract base holds the shared rebuild, refresh and
 * fixed item size, and two subclasses each supply MakeSelectItem. The Disposable grid only creates
 * an item per filled cell. The Unlockable grid also registers a command handler for each item.
 * When an item sends UD with an ID, the handler moves the matching entry to the end of the list as
 * a new entry with the same ID, marks the grid invalid, and posts UD onward from the grid's own
 * ID.
 */
using System.Collections.Generic;

using UnityEngine;



//==============================================================================
/**
 *	宝の地図：グリッドベース.
 */
//==============================================================================
public abstract class GVSelGridTreasureMapBase : SelGridBase
{
  //============================================================================
  // public: 関数.
  //============================================================================
  protected GVSelGridTreasureMapBase()
  : base()
  {
  }
  //==========================================================================.
  //==========================================================================.
  public new void Start()
  {
    // The base Start is forwarded so derived grids keep its setup.
    base.Start();
  }
  //==========================================================================.
  //==========================================================================.
  public new void Update()
  {
    base.Update();
  }


  //============================================================================
  // public: 関数.
  //============================================================================
  //==========================================================================.
  /** 作り直し.
   */
  //==========================================================================.
  public override void Rebuild()
  {
    // 前の子を消す.
    for ( int i = m_arChild.Count - 1; i >= 0; i-- )
    {
      // Children are destroyed from the end so indices stay valid if Destroy shrinks m_arChild.
      m_arChild[i].Destroy();
    }
    // 新しく作る.
    MakeSelectItem();

    // The base Rebuild runs after the subclass's MakeSelectItem has created new items.
    base.Rebuild();
  }
  //==========================================================================.
  /** データの更新.
   * アイテムの配置関係はいじらないで中身だけ変更.
   */
  //==========================================================================.
  public void Refresh( List<GVSPItemTreasureMap> arList )
  {
    GVSPGridTreasureMap rParam  = GetParam<GVSPGridTreasureMap>();
    // Both subclasses read GVSPGridTreasureMap, so this Refresh serves either one.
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
    // The list is left as is and only the invalid flag is raised.
    m_bInvalidate = true;
  }

  //============================================================================
  // protected: 関数.
  //============================================================================
  // 1つのウィンドウの大きさ計算.
  //==========================================================================.
  protected override int CalcItemWidth()
  {
    // The item size is fixed by GVSelItemTreasureMap for both subclasses.
    return GVSelItemTreasureMap.CalcWidth();
  }
  //==========================================================================.
  protected override int CalcItemHeight()
  {
    return GVSelItemTreasureMap.CalcHeight();
  }
}


//==============================================================================
/**
 * 宝の地図：一覧.
 */
//==============================================================================
public class GVSelGridTreasureMapDisposable : GVSelGridTreasureMapBase
{
  //============================================================================
  // public: 関数.
  //============================================================================
  //==========================================================================.
  // フリックエリアのアイテムを作る.
  //==========================================================================.
  protected override void MakeSelectItem()
  {
    GVSPGridTreasureMap rParam  = GetParam<GVSPGridTreasureMap>();
    for ( int i = 0; i < m_nRow; i++ )
    {
      for ( int j = 0; j < m_nCol; j++ )
      {
        // Cells past the end of PARAM stay empty.
        if ( rParam.PARAM.Count <= ( m_nCol * i + j ) ) { continue; }
        int nX      = CalcItemWidth() * j;
        int nY      = CalcItemHeight() * i;
        int nWidth  = CalcItemWidth();
        int nHeight = CalcItemHeight();

        InfoWnd iw  = new InfoWnd( GetChildID( j, i ),
          nX, nY, nWidth, nHeight,
          this );
        GVSPItemTreasureMap rPItemParam  = rParam.PARAM[m_nCol * i + j];
        // The diagonal shift j+i gives cells on the same anti-diagonal the same value.
        rPItemParam.SetShift( ( j + i ) );
        {
          // ディレイレイヤーを追加するためのラッパー
          SetDelay( rPItemParam, i, j );
        }
        iw.PARAM  = rPItemParam;
        // Each filled cell gets a GVSelItemTreasureMap built from its entry.
        MgrWnd.CreateWindow<GVSelItemTreasureMap>( iw );
      }
    }
  }
}


//==============================================================================
/**
 * 宝の地図：未解放.
 */
//==============================================================================
public class GVSelGridTreasureMapUnlockable : GVSelGridTreasureMapBase
{
  //============================================================================
  // public: 定義.
  //============================================================================
  public enum E_COM
  {
    INVALID = 22,
    /// <summary>
    /// UD is numbered one above INVALID, so it is 23.
    /// </summary>
    UD,
  }

  //============================================================================
  // public: 関数.
  //============================================================================
  //==========================================================================.
  // フリックエリアのアイテムを作る.
  //==========================================================================.
  protected override void MakeSelectItem()
  {
    GVSPGridTreasureMap rParam  = GetParam<GVSPGridTreasureMap>();
    for ( int i = 0; i < m_nRow; i++ )
    {
      for ( int j = 0; j < m_nCol; j++ )
      {
        if ( rParam.PARAM.Count <= ( m_nCol * i + j ) ) { continue; }
        int nX      = CalcItemWidth() * j;
        int nY      = CalcItemHeight() * i;
        int nWidth  = CalcItemWidth();
        int nHeight = CalcItemHeight();
        // The ID is kept because it serves both the window and the command registration.
        int nID     = GetChildID( j, i ); // ID.

        InfoWnd iw  = new InfoWnd( nID,
          nX, nY, nWidth, nHeight,
          this );
        GVSPItemTreasureMap rPItemParam  = rParam.PARAM[m_nCol * i + j];
        rPItemParam.SetShift( ( j + i ) );
        {
          // ディレイレイヤーを追加するためのラッパー
          SetDelay( rPItemParam, i, j );
        }
        iw.PARAM  = rPItemParam;
        MgrWnd.CreateWindow<GVSelItemTreasureMap>( iw );

        // Commands from this item are routed to FUNC_TREASURE_MAP_ITEM, keyed by the item's ID.
        RegCommand( nID, FUNC_TREASURE_MAP_ITEM );
      }
    }
  }
  //==========================================================================.
  //  アイテムからのコマンド.
  //==========================================================================.
  protected bool FUNC_TREASURE_MAP_ITEM( /*WndBase.E_DM*/int _type, System.Object _param )
  {
    // _type is compared with E_COM values, so items must send E_COM.UD for the handler to act.
    switch ( _type )
    {
      //===========================================.
      case ( (int)E_COM.UD ):
        {
          GVSPGridTreasureMap rParam = this.GetParam<GVSPGridTreasureMap>();
          List<GVSPItemTreasureMap> rList = rParam.PARAM;
          int nMax  = rList.Count;
          for ( int i = 0; i < nMax; ++i )
          {
            // Only positive IDs can match, and _param must hold a boxed int for the cast.
            if ( rList[i].ID > 0 && rList[i].ID == (int)_param )
            {
              // Removing and appending moves the match to the end. For example, IDs [4,7,9] with
              // _param 7 become [4,9,7], where 7 is a new entry built with true.
              rList.RemoveAt( i );
              rList.Add( new GVSPItemTreasureMap( (int)_param, true ) );
              // The loop stops at the first match, so the removal cannot shift an index the loop
              // still uses.
              break;
            }
          }
          // The same list reference is passed back, so this mainly marks the grid invalid.
          this.Refresh( rList );
          // The notice is posted under the grid's own ID with no parameter, so the listener learns
          // only that an update happened.
          PostCommand( this.ID, (int)E_COM.UD, null );
        }
        break;
      // Any other command type returns false.
      default:
        // 知らんコマンド.
        return false;
    }
    return true;
  }
  //==========================================================================.
}

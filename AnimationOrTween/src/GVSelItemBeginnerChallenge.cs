/*
 * Builds a 95 by 50 tab for one beginner challenge task. It shows the task ID as text, a clear
 * icon that is hidden when COMPLETE_FLAG is 0, and a black shadow when STRAT_FLAG is 0. Update has
 * an empty body, so unlike the other items it does not call base.Update.
 */
using UnityEngine;



//==============================================================================
/**
 *	初心者クエスト用登録タブアイテム(GVSelItemBeginnerChallenge).
 */
//==============================================================================
public class GVSelItemBeginnerChallenge : SelItemBase
{
  //============================================================================
  private int   m_nMaxPage;
  private int   m_nIndex;

  //==========================================================================.
  public GVSelItemBeginnerChallenge(){}
  
  //============================================================================
  // ガラクタが使う関数.
  //============================================================================
  //==========================================================================.
  public new void Start(){}
  //==========================================================================.
  public new void Update()
  {
  }
  //==========================================================================.
  // GVSelItemBeginnerChallenge
  protected override void MakeContents()
  {
    GVSPItemBeginnerChallenge rParam = GetParam<GVSPItemBeginnerChallenge>();
    // The parameter is read without a null check, so the tab must be created with one.
    SetParam( rParam.ID );
    
    // タスクを作る.
    {
      // ID
      string strTaskNo  = rParam.ID.ToString();
      int nLblFS  = MgrSystem.FS_W24;
      // The task number is the entry's ID, drawn at 0,0.
      InfoWndLblC iw  = new InfoWndLblC( strTaskNo, DefsCol.UI,
        0, 0, nLblFS, this);
      WndLbl.CreateFunc( iw );

      // The clear icon is always created as a SLAVE child and then hidden as needed, so the window
      // exists in both states.
      WndBase rClear  = WndSprite.CreateFunc(
                          new IWIconSprC( MgrWnd.GetNewWindowID(),
                                          60,-10,-10, this)
                                          { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
      // A COMPLETE_FLAG of 0 hides the icon, and any other value leaves it shown.
      if( rParam.COMPLETE_FLAG == 0)
      {
        rClear.Hide();
      }

      // A STRAT_FLAG of 0 adds the shadow, and any other value leaves the tab unshaded.
      if( rParam.STRAT_FLAG == 0)
      {
        // 開始していない場合は暗転.
        // 暗転用テクスチャを使って半透明にしておく.
        int     nID       = MgrWnd.GetNewWindowID();
        // The shadow reaches 2 pixels past each edge, starting at -2,-2 with a size of 99 by 54.
        InfoWnd iwShadow  = new InfoWnd( nID,
                            MgrWnd.Inst.ATLAS, MgrWnd.PATH_BTLSAHDOW,
                            -2, -2, CalcWidth()+4, CalcHeight()+4, this );
        iwShadow.CHILD_TYPE  = InfoWnd.E_CHILD_TYPE.SLAVE;
        WndBase wb        = MgrWnd.CreateWindow<WndBase>( iwShadow );
        // The shadow is tinted black over the shadow texture.
        wb.SetColor( Color.black, true );
      }
    }
  }
  //==========================================================================.
  public static int CalcWidth(){ return ( 95 ); }
  /// <summary>
  /// The tab size of 95 by 50 is also the base for the shadow's size above.
  /// </summary>
  public static int CalcHeight(){ return ( 50 ); }
}

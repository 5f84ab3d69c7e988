/*
 * Builds a 260 by 91 tile for one album trade good. A WndSizer lays out the trade icon in its
 * frame beside the good's name, inset by 8 pixels. When OBTAINED is false, a black shadow window
 * covers the whole tile.
 */
using UnityEngine;



//==============================================================================
/**
 *	アルバムトレード.
 */
//==============================================================================
public class GVSelItemAlbumTrade : SelItemBase
{
  //============================================================================
  // ガラクタが使う関数.
  //============================================================================
  //==========================================================================.
  public new void Start()
  {
  }
  //==========================================================================.
  public new void Update()
  {
    // Update forwards to the base, while Start does nothing.
    base.Update();
  }

  //==========================================================================.
  public static int CalcWidth()
  {
    return 260;
  }
  //==========================================================================.
  public static int CalcHeight()
  {
    return 91;
  }

  //==========================================================================.
  /** このウィンドウのコンテンツ部分を作る.
   */
  //==========================================================================.
  protected override void MakeContents()
  {
    //==========================================.
    // データがなければ何もしない.
    GVSPItemAlbumTrade rParam = GetParam<GVSPItemAlbumTrade>();
    if ( rParam == null)
    {
      return;
    }
    // The item ID is set before the fixed-data lookup, so it is present even when the lookup
    // fails.
    SetParam( rParam.ID );
    
    S_FIX_TRADE_GOODS rFixtrade = MgrGVFix.FindDataTradeGoods( rParam.TRADE_GOODS_ID );
    // An unknown trade good leaves the tile empty, without icon, name or shadow.
    if( rFixtrade == null)
    {
      return;
    }

    IWTradeSpr icon = new IWTradeSpr( rFixtrade.ID, this );
    icon.PARAM  = new GVWPFStill( GVWPFStill.E_FRAME.TRADE, true, (int)0);

    int nFS = MgrSystem.FS_W16;
    InfoWndLbl l  = new InfoWndLbl( rFixtrade.NAME, DefsCol.UI,
                                    nFS, this );

    // The nesting is vertical, then horizontal holding the icon, then a vertical column holding
    // the name label.
    m_Sizer = new WndSizer();
    m_Sizer.BeginVertical();
    m_Sizer.BeginHorizontal();
      m_Sizer.Insert( GVWndFStill.CreateFunc, icon );
      m_Sizer.BeginVertical();
      m_Sizer.Insert( WndLbl.CreateFunc, l);
      m_Sizer.EndVertical();
    m_Sizer.EndHorizontal();
    m_Sizer.EndVertical();

    int offsetX = 8;
    int offsetY = 8;
    // The whole layout is created at an 8,8 offset inside the tile.
    m_Sizer.Create( offsetX, offsetY);

    // 貰っていない場合は暗転.
    if( rParam.OBTAINED == false )
    {
      // 暗転用テクスチャを使って半透明にしておく.
      int     nID       = MgrWnd.GetNewWindowID();
      // The shadow spans from 0,0 over the tile's full CalcWidth by CalcHeight.
      InfoWnd iw        = new InfoWnd( nID,
                          MgrWnd.Inst.ATLAS, MgrWnd.PATH_BTLSAHDOW,
                          0, 0, CalcWidth(), CalcHeight(), this );
      // The shadow is created as a SLAVE child of the tile.
      iw.CHILD_TYPE  = InfoWnd.E_CHILD_TYPE.SLAVE;
      WndBase wb        = MgrWnd.CreateWindow<WndBase>( iw );
      // The shadow is tinted black over the shadow texture.
      wb.SetColor( Color.black, true );
    }
  }
}

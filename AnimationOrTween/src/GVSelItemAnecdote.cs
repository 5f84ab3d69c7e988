/*
 * Builds a row for one album anecdote. MakeContents shows an unlock message chosen by the anecdote
 * ID. MakeLayerChild adds a check icon when the reward is received and always adds a detail button
 * on the button layer. Pressing the button posts BTN_DETAIL with the anecdote ID and the current
 * reward flag.
 */
using UnityEngine;



//==============================================================================
/**
 *	アルバムアネクドート.
 */
//==============================================================================
public class GVSelItemAnecdote : SelItemBase
{
  public enum E_COM
  {
    /// <summary>
    /// BTN_DETAIL is numbered one above INVALID, so it is 23.
    /// </summary>
    INVALID = 22,
    BTN_DETAIL,
  }


  //============================================================================
  // 子ウィンドウID.
  //============================================================================
  private int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();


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
    // Each row has a fixed size of 600 by 70.
    return 600;
  }
  //==========================================================================.
  public static int CalcHeight()
  {
    return 70;
  }

  //==========================================================================.
  /** このウィンドウのコンテンツ部分を作る.
   */
  //==========================================================================.
  protected override void MakeContents()
  {
    //==========================================.
    // データがなければ何もしない.
    GVSPItemAnecdote rParam = GetParam<GVSPItemAnecdote>();
    if( rParam == null)
    {
      return;
    }

    S_FIX_ANECDOTE rFixAnecdote = MgrGVFix.FindDataAnecdote( rParam.ANECDOTE_ID );
    // Without fixed data for the ID, no message label is made.
    if( rFixAnecdote == null)
    {
      return;
    }

    int nLabelX = 40;
    int nLabelY = 25;
    int nFS     = MgrSystem.FS_W20;
    // The message ID counts up from UNLOCK_000 starting at anecdote ID 1. ID 1 maps to UNLOCK_000
    // and ID 3 to UNLOCK_000 + 2, so IDs below 1 fall outside that run.
    string strMes = MgrGVFix.GetMes( E_SYS_MES.Anecdote_MSG_ANECDOTE_UNLOCK_000 + rParam.ANECDOTE_ID - 1 );
    InfoWndLbl l  = new InfoWndLbl( strMes, DefsCol.UI,
      nLabelX, nLabelY, nFS, this );
    MgrWnd.CreateLbl( l );
  }
  //==========================================================================.
  protected override void MakeLayerChild()
  {
    //==========================================.
    // データがなければ何もしない.
    GVSPItemAnecdote rParam = GetParam<GVSPItemAnecdote>();
    if ( rParam == null )
    {
      return;
    }

    // The detail button needs the button layer; without it, neither the check nor the button is
    // made.
    WndBase rLayer = MgrWnd.Find( this.ID_LAYER_BUTTON );
    if ( rLayer == null )
    {
      return;
    }

    //==========================================.
    // アネクドート報酬受取済みかどうか.
    if ( rParam.IS_REWARD_GET )
    {
      // 受け取り済み.
      // チェックマークを出す.
      int posX  = 2;
      int posY  = 17;
      // The check icon is created on the item itself, not on the layer.
      IWIconSpr iwl  = new IWIconSpr( MgrWnd.GetNewWindowID(), 60, posX, posY, this );
      MgrWnd.CreateSpr( iwl );
    }

    //==========================================.
    // 詳細ボタン.
    int   nLocalX   = 10;
    int   nLocalY   = 12;
    int   nWidth    = 77;
    int   nHeight   = 48;
    // The detail button is created whether or not the reward was received.
    IWBtnBtnR iwbl  = new IWBtnBtnR( this.ID_BTN_DETAIL, 1, nLocalX, nLocalY, nWidth, nHeight, rLayer );
    iwbl.PARAM  = (int)0;
    iwbl.TITLE  = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DETAIL );
    GVWndIconLblBtn wnd = MgrWnd.CreateWindow<GVWndIconLblBtn>( iwbl );
    // The anecdote ID is stored on the button, and FUNC_BTN_DETAIL casts _param back to int.
    wnd.SetParam( rParam.ANECDOTE_ID );
    // The button's enabled state follows the ENABLE flag of the parameter.
    wnd.SetEnable( rParam.ENABLE, true );
    RegCommand( ID_BTN_DETAIL, FUNC_BTN_DETAIL );
  }

  //==========================================================================.
  //  ボタンの反応.
  //==========================================================================.
  protected bool FUNC_BTN_DETAIL( /*WndBase.E_DM*/int _type, System.Object _param )
  {
    switch( _type)
    {
    // Only command type 0 is handled; other types return false.
    case /*(int)WndBase.E_DM.PUSH*/0:
      {
        GVSPItemAnecdote rParam = GetParam<GVSPItemAnecdote>();
        // The reward flag is read again at press time, so it reflects the parameter as it is at
        // that moment.
        PostCommand( ID, (int)E_COM.BTN_DETAIL, new GVCPAnecdoteDetail((int)_param, rParam.IS_REWARD_GET));
        return true;
      }
    }
    return false;
  }
  //==========================================================================.
}

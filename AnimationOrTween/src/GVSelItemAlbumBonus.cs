/*
 * Builds the row for one album bonus. MakeContents shows the bonus condition text from fixed data
 * and stores the album type. MakeLayerChild places either an acquired label or a GET button on the
 * button layer. Pressing the button sends ALBUMBONUS_RECV with the bonus ID and the stored album
 * type, so MakeContents must have run with data first. On success, CB_ALBUMBONUS_S opens a
 * confirmation dialog, reloads the album bonuses and player status from the reply, and notifies
 * the status window. The dialog's callback then posts BTN_GET_BONUS to this item's listener.
 */
using UnityEngine;



//==============================================================================
/**
 *	アルバムボーナス.
 */
//==============================================================================
public class GVSelItemAlbumBonus : SelItemBase
{
  public enum E_COM
  {
    /// <summary>
    /// BTN_GET_BONUS is numbered one above INVALID, so it is 23.
    /// </summary>
    INVALID = 22,
    BTN_GET_BONUS,
  }

  //============================================================================
  // private:
  //============================================================================
  private E_ALBUM_TYPE m_eAlbumType;

  //============================================================================
  // 子ウィンドウID.
  //============================================================================
  private int ID_BTN_GET = MgrWnd.GetNewWindowID();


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
    // Update forwards to the base, while Start deliberately skips it.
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
    GVSPItemAlbumBonus rParam = GetParam<GVSPItemAlbumBonus>();
    // With no parameter, no label is made and m_eAlbumType keeps its default.
    if ( rParam == null )
    {
      return;
    }

    S_FIX_ALBUM_BONUS rFixBonus = MgrGVFix.FindDataAlbumBonus( rParam.BONUS_ID );
    // An unknown bonus ID leaves the row without a label.
    if ( rFixBonus == null )
    {
      return;
    }

    // The album type is saved here because SendAlbumBonus needs it later and only has the bonus
    // ID.
    m_eAlbumType  = rParam.TYPE;

    int nLabelX = 20;
    int nLabelY = 25;
    int nFS = MgrSystem.FS_W20;
    // The condition text is placed at 20,25 inside the row.
    InfoWndLbl l = new InfoWndLbl( rFixBonus.COND_TEXT, DefsCol.UI,
                                   nLabelX, nLabelY, nFS, this );
    MgrWnd.CreateLbl( l );
  }
  //==========================================================================.
  protected override void MakeLayerChild()
  {
    //==========================================.
    // データがなければ何もしない.
    GVSPItemAlbumBonus rParam = GetParam<GVSPItemAlbumBonus>();
    if ( rParam == null )
    {
      return;
    }
    // Buttons and labels go on the button layer; without it, nothing is added.
    WndBase rLayer = MgrWnd.Find( this.ID_LAYER_BUTTON );
    if ( rLayer == null )
    {
      return;
    }

    //==========================================.
    // 受け取り済みかどうか
    if ( rParam.IS_RECVED )
    {
      // 受け取り済み.
      // ラベルを出す.
      int posX  = 468;
      int posY  = 25;
      int fs    = MgrSystem.FS_W20;
      // A received bonus shows a blue label on the layer instead of a button.
      InfoWndLbl iwl  = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_ACQUISITION_ALREADY ), DefsCol.UI_BLUE, posX, posY, fs, rLayer );
      MgrWnd.CreateLbl( iwl );
    }
    else
    {
      //==========================================.
      // GETボタン
      int   nLocalX   = 10;
      int   nLocalY   = 12;
      int   nWidth    = 157;
      int   nHeight   = 48;
      // The button uses ID_BTN_GET so RegCommand below routes its commands to FUNC_BTN_GET.
      IWBtnBtnR iwbl  = new IWBtnBtnR( this.ID_BTN_GET, 1, nLocalX, nLocalY, nWidth, nHeight, rLayer );
      iwbl.PARAM  = (int)0;
      iwbl.TITLE  = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_BONUS_ACQUISITION );
      GVWndIconLblBtn wnd = MgrWnd.CreateWindow<GVWndIconLblBtn>( iwbl );
      // The bonus ID is stored on the button, and FUNC_BTN_GET expects _param to carry it.
      wnd.SetParam( rParam.BONUS_ID );
      // The button's enabled state follows the ENABLE flag of the parameter.
      wnd.SetEnable( rParam.ENABLE, true );
      RegCommand( ID_BTN_GET, FUNC_BTN_GET );
    }
  }

  //==========================================================================.
  //  ボタンの反応.
  //==========================================================================.
  protected bool FUNC_BTN_GET( /*WndBase.E_DM*/int _type, System.Object _param )
  {
    switch( _type)
    {
    // Only command type 0 is handled; other types return false.
    case /*(int)WndBase.E_DM.PUSH*/0:
      {
        // ToString followed by int.Parse accepts either a boxed int or a numeric string, and
        // throws FormatException otherwise.
        int nBonusId  = int.Parse( _param.ToString() );
        SendAlbumBonus( nBonusId );
        return true;
      }
    }
    return false;
  }

  //==========================================================================.
  /** アルバムからボーナスを受け取る.
   */
  //==========================================================================.
  protected void SendAlbumBonus( int _nBonusID )
  {
    // 送信.
    S_SEND_ALBUMBONUS_RECV_DATA rSend  = new S_SEND_ALBUMBONUS_RECV_DATA();
    rSend.BONUS_ID   = (int)_nBonusID;
    // The album type is narrowed to a byte for the send structure.
    rSend.BONUS_KIND = (byte)m_eAlbumType;
    // The callbacks are registered before Send, so the reply has handlers in place.
    MgrGVProtcol.RegCallBack( E_PROTO.ALBUMBONUS_RECV,
                              CB_ALBUMBONUS_S, CB_ALBUMBONUS_E);
    MgrGVProtcol.Send( E_PROTO.ALBUMBONUS_RECV, rSend );
  }
  //==========================================================================.
  /** 送信結果.
   */
  //==========================================================================.
  protected bool CB_ALBUMBONUS_S( E_PROTO _proto, System.Object _param )
  {
    // レイヤーを出す.
    S_RECV_ALBUMBONUS_RECV_DATA rRecv  = _param as S_RECV_ALBUMBONUS_RECV_DATA;

    // The dialog uses the BONUS_ID from the reply, not the one that was sent.
    ConfirmDialog( rRecv.BONUS_ID );

    // Bonus and status data are reloaded even if ConfirmDialog returned early on bad data.
    MgrGVPlayer.ALBUM_LIST.InitBonus( rRecv.GET_ALBUM_BONUS() );
    MgrGVPlayer.STATUS.Init( rRecv.GET_PLAYER() );
    // The status window is notified after STATUS has been reinitialised, so it reads the new
    // values.
    GVWndPlayerStatus.NotifyUpdate();

    return true;
  }
  //==========================================================================.
  /** 送信エラー.
   */
  //==========================================================================.
  protected bool CB_ALBUMBONUS_E(E_PROTO _proto, System.Object _param)
  {
    // A send error is accepted without any further action.
    return true;
  }
  //==========================================================================.
  // 成功ウィンドウ呼び出し.
  //==========================================================================.
  protected void ConfirmDialog( int _nBonusID )
  {
    S_FIX_ALBUM_BONUS rFixAlbumBonus = MgrGVFix.FindDataAlbumBonus( _nBonusID );
    if ( rFixAlbumBonus == null )
    {
      // Missing fixed data is logged and no dialog is shown.
      Debug.LogError( "Invalid data. BonusID:" + _nBonusID );
      return;
    }

    string strReward  = DefsReward.GetRewardNameWithNum( rFixAlbumBonus.REWARD_TYPE,
                                                          rFixAlbumBonus.REWARD_ID,
                                                          rFixAlbumBonus.REWARD_NUM, false );
    // An empty reward name is treated as invalid and stops the dialog.
    if ( strReward == string.Empty )
    {
      Debug.LogError( "Invalid reward data. BonusID:" + _nBonusID );
      return;
    }

    // The message combines the bonus's condition text and the reward name with count.
    string strConfirm = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ALBUM_BONUS_GET,
                                          rFixAlbumBonus.COND_TEXT, strReward );

    WndParamYesNo rParam  = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strConfirm,
                                                DefsCol.UI );

    // CB_CONFIRM_RECV receives the dialog's result when it calls back.
    GVWndYesNo.Create( rParam, CB_CONFIRM_RECV, null, true, true );
  }
  //==========================================================================.
  // OKボタンが押されたときのコールバック
  //==========================================================================.
  protected void CB_CONFIRM_RECV( object _param )
  {
    // The dialog's parameter is passed on unchanged with BTN_GET_BONUS under this item's ID.
    PostCommand( ID, (int)E_COM.BTN_GET_BONUS, _param);
  }
}

/*
 * Plays a timed cut-in for a newly added officer card. The static Emit builds a 960x600 sub-UI
 * window that carries the card ID in a GVPPAddOfficer parameter, and OnCreate then records the
 * product type and starts the CoFunc coroutine. That coroutine looks up the card, its officer and
 * the fleet's current point, builds and animates the windows on fixed waits, and finally sets
 * m_eState to PRODUCT_END.
 */
using System.Collections;

/// <summary>
/// 適応要員追加productクラス
/// </summary>
public class GVProductAddOfficer : GVProductBase
{
  /// <summary>
  /// Window IDs are fetched from MgrWnd once per instance at construction, so the coroutine can
  /// later find and destroy its own message frame and balloon icon by ID.
  /// </summary>
  private int ID_WND_HEADER = MgrWnd.GetNewWindowID();
  private int ID_WND_MSG    = MgrWnd.GetNewWindowID();
  private int ID_WND_MSG_L  = MgrWnd.GetNewWindowID();
  private int ID_WND_CONFIRM= MgrWnd.GetNewWindowID();

  /// <summary>
  /// コンストラクタ
  /// </summary>
  public GVProductAddOfficer()
  {
  }

  /// <summary>
  /// 開始
  /// </summary>
  public void Start()
  {
    base.Start();
  }

  /// <summary>
  /// 更新
  /// </summary>
  public void Update()
  {
    base.Update();
  }

  /// <summary>
  /// 生成時処理
  /// </summary>
  public override void OnCreate()
  {
    m_eProduct = E_PRODUCT.ADD_OFFICER;

    // The coroutine is started and stopped by the string "CoFunc", so renaming the method means
    // changing both this call and StopProductCoroutine.
    StartCoroutine("CoFunc");

    base.OnCreate();
  }

  //======================================================================
  // static 
  //======================================================================
  /// <summary>
  /// 配置幅計算
  /// </summary>
  public static int CalcWidth()
  {
    return 960;
    
  }

  /// <summary>
  /// 配置高さ計算
  /// </summary>
  public static int CalcHeight()
  {
    return 600;
  }

  /// <summary>
  /// 生成命令
  /// </summary>
  public static GVProductAddOfficer Emit( WndBase wndParent, int nCardID )
  {
    // Both sizes come from CalcWidth and CalcHeight, giving a 960x600 window at the parent's
    // origin; the same size is passed to the sub-UI parameter.
    int nWidth  = CalcWidth();
    int nHeight = CalcHeight();
    
    InfoWnd info = new InfoWnd( 61,
                                0, 0,
                                nWidth, nHeight,
                                wndParent );
    // Emit always requests SHOW_HEADER mode, so products created here get the header bar.
    info.PARAM = new GVPPAddOfficer( nCardID, GVPPAddOfficer.E_MODE.SHOW_HEADER );
    
    WndParamSubUIC param = new WndParamSubUIC( 0, 0, nWidth, nHeight );
    info.PARAM_SUBUI = param;
    return MgrWnd.CreateSubUI<GVProductAddOfficer>( info, 75 );
  }

  /// <summary>
  /// 停止時処理
  /// </summary>
  protected override void StopProductCoroutine()
  {
    // Must use the same name string as the StartCoroutine call in OnCreate.
    StopCoroutine( "CoFunc" );
  }

  /// <summary>
  /// コルーチン関数
  /// </summary>
  private IEnumerator CoFunc()
  {
    // Each failed lookup (parameter, card or officer) ends the product at once with PRODUCT_END,
    // before any window is created.
    GVPPAddOfficer rParam = GetParam<GVPPAddOfficer>();
    if( rParam == null )
    {
      m_eState = E_STATE.PRODUCT_END;
      yield break;
    }

    m_eState = E_STATE.PRODUCT;

    int nCardID = rParam.CARD_ID;   // カードID
    S_FIX_CARD rFixCard = MgrGVFix.FindDataCard( nCardID );
    if( rFixCard == null )
    {
      m_eState = E_STATE.PRODUCT_END;
      yield break;
    }
    S_FIX_OFFICER rFixOfficer = MgrGVFix.FindDataOfficer( rFixCard.OFFICER_ID );
    if( rFixOfficer == null )
    {
      m_eState = E_STATE.PRODUCT_END;
      yield break;
    }

    // The point may be null; it only feeds the header text, which falls back to an empty string.
    S_FIX_POINT rFixPoint = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID );

    // The officer's CHARACTER value becomes a zero-based offset into the system messages, so
    // CHARACTER 1 reads message 2705 and CHARACTER 3 reads 2707.
    int     nCharacter  = rFixOfficer.CHARACTER - 1;    // 性格
    string  strName     = rFixCard.GetName();           // 名前
    string  strMes      = MgrGVFix.GetMes( (E_SYS_MES)( 2705 + nCharacter ) );    // メッセージ

    // レイアウト計算
    WndBase wndHeader = null;
    int nWHeader = 0;
    int nHHeader = 0;
    // The header is built above the window at y = -height and shifted down by its height over
    // CUTIN_TIME, ending at y = 0; in other modes wndHeader stays null and nHHeader stays 0.
    if( rParam.MODE == GVPPAddOfficer.E_MODE.SHOW_HEADER )
    {
      nWHeader = GVWndPlaneHeader.CalcWidth();
      nHHeader = GVWndPlaneHeader.CalcHeight();
      InfoWnd infoHeader = new InfoWnd( ID_WND_HEADER, 0, -nHHeader, nWHeader, nHHeader, this );
      if( rFixPoint != null )
      {
        infoHeader.PARAM = rFixPoint.GetBaseName();
      }
      else
      {
        infoHeader.PARAM = string.Empty;
      }
      wndHeader = MgrWnd.CreateWindow<GVWndPlaneHeader>( infoHeader );
      wndHeader.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new UnityEngine.Vector2( 0.0f, nHHeader ), GVWndViewBase.CUTIN_TIME );
    }

    // 1:02
    int nMove       = 960;
    // Each slide-in element starts 960 to the right of its resting place and is shifted left by
    // 960 over 1.0 second, so the card starts at x = 1072 and settles at x = 112.
    int nXCard      = 112 + nMove;
    int nYCard      = 0;
    IWOfficerB infoCard = new IWOfficerB( (int)rFixCard.IMAGE_ID, nXCard, nYCard, this );
    WndBase wndCard = MgrWnd.CreateSpr( infoCard );
    // Elements start transparent; the slide runs during the 0.6 second wait below, and the 0.4
    // second fade that follows ends together with the slide at 1.0 second.
    wndCard.SetAlpha( 0.0f );
    wndCard.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new UnityEngine.Vector2( -nMove, 0.0f ), 1.0f );

    // 1:10
    int nXTextCG    = 541 + nMove;
    int nYTextCG    = 255;
    IWTextCGSpr infoTextCG = new IWTextCGSpr( 46, nXTextCG, nYTextCG, this );
    WndBase wndTextCG = MgrWnd.CreateSpr( infoTextCG );
    wndTextCG.SetAlpha( 0.0f );
    wndTextCG.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new UnityEngine.Vector2( -nMove, 0.0f ), 1.0f );


    // 1:14
    int nXConfirm   = 488 + nMove;
    int nYConfirm   = 309;
    int nWConfirm   = 384;
    int nHConfirm   = 96;
    // The confirmation panel starts at x = 1448, settles at x = 488, and holds a centred line
    // built from the officer's name.
    WndBase wndConfirm  = MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_CONFIRM, nXConfirm, nYConfirm, nWConfirm, nHConfirm, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
    wndConfirm.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new UnityEngine.Vector2( -nMove, 0.0f ), 1.0f );
    string  strConfirmMes   = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PORT_NEWCOMER_NAR, strName );
    GVWndTextArea.CreateFunc( new InfoWndLbl( strConfirmMes, DefsCol.UI, 192, 30, MgrSystem.FS_W16, wndConfirm ){ PARAM = new GVWPTextArea( 21, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL ) } );
    wndConfirm.SetAlpha( 0.0f );

    // 演出開始
    yield return new UnityEngine.WaitForSeconds( 0.6f );

    // スライドイン
    wndCard.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.4f );
    wndTextCG.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.4f );
    wndConfirm.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.4f );

    // 効果音
    MgrGVSE.Play( E_SE.GOOD );

    yield return new UnityEngine.WaitForSeconds( 0.4f );

    // 1:73 メッセージ枠
    int nXMes   = 220;
    int nYMes   = 451;
    int nWMes   = 521;
    int nHMes   = 141;
    // The message frame, balloon icon and text appear only after the slide-in has finished, with
    // no fade, and stay for 4.0 seconds.
    WndBase wndMsg = MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_MSG, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, nXMes, nYMes, nWMes, nHMes, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );

    // 1:73 メッセージアイコン
    int nXBalloon   = 253;
    int nYBalloon   = 426;
    MgrWnd.CreateSpr( new IWIconSpr( ID_WND_MSG_L, 139, nXBalloon, nYBalloon, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );

    // 1:73 名前
    int nXName  = 17;
    int nYName  = 11;
    // Name and body positions are relative to wndMsg, their parent.
    InfoWndLbl infoName = new InfoWndLbl( strName, DefsCol.MSG_NAME, nXName, nYName, MgrSystem.FS_W18, wndMsg );
    MgrWnd.CreateLbl( infoName );

    // 1:73 本文
    int nYText  = 49;
    int nXText  = 33;
    // This GVWPTextArea keeps the default offset of -20 and the TOPLEFT pivot.
    GVWndTextArea.CreateFunc( new InfoWndLbl( strMes, DefsCol.UI, nXText, nYText, MgrSystem.FS_W16, wndMsg ){ PARAM = new GVWPTextArea( 22 ) } );

    yield return new UnityEngine.WaitForSeconds( 4.0f );

    // 1:76 メッセージ消去
    MgrWnd.FindDestroy( ID_WND_MSG );
    MgrWnd.FindDestroy( ID_WND_MSG_L );

    // Null unless the header was built in SHOW_HEADER mode; it slides back up by its own height.
    if( wndHeader != null )
    {
      wndHeader.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new UnityEngine.Vector2( 0.0f, -nHHeader ), GVWndViewBase.CUTIN_TIME );
    }

    // 1:82 キャラクター削除
    wndCard.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new UnityEngine.Vector2( -nMove, 0.0f ), 1.0f );
    wndCard.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 0.2f );

    // 1:88 テキストCG削除
    wndTextCG.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new UnityEngine.Vector2( -nMove, 0.0f ), 1.0f );
    wndTextCG.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 0.2f );

    // 1:90 バルーン削除
    wndConfirm.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new UnityEngine.Vector2( -nMove, 0.0f ), 1.0f );
    wndConfirm.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 0.2f );

    // The product is marked finished once the fade completes, 0.2 seconds in, while the 1.0 second
    // slides are still running.
    yield return new UnityEngine.WaitForSeconds( 0.2f );

    m_eState = E_STATE.PRODUCT_END;
    yield return null;
  }
}

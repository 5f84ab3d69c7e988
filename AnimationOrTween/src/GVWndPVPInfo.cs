/*
 * Builds the PVP info window: a ranking list, the player's battle record, a PVP point panel with a
 * recovery button, a reward button and a match-start button. Starting a match is a chain of server
 * round trips. The match button sends PVP_USE_POINT, and its reply hides this window, adds a
 * window lock and opens the target sub-UI. Choosing a target sends PVP_START, whose reply sends
 * BATTLE_MANUAL_START, and that reply releases the lock, loads the battle data and switches to the
 * battle scene. A pending promotion or demotion flag plays a rank effect under its own lock, which
 * is released when the effect ends.
 */
using UnityEngine;

/// <summary>ウインドウ：対戦情報</summary>
public class GVWndPVPInfo : WndBase
{
  //-------------------------------------------------
  // 定数
  //-------------------------------------------------
  private const int LIST_X = 46;               // 一覧ウィンドウX宇座標
  private const int LIST_Y = 29;               // 一覧ウィンドウY宇座標

  //-------------------------------------------------
  // メンバ変数
  //-------------------------------------------------
  // 通信応答待ちフラグ.
  private bool m_bRecvProto = false;  // （レスポンス待つ）
  // 昇格/降格フラグ
  private E_BATTLE_PVP_RANK m_eRankFlag;

  /// <summary>
  /// Each instance draws fresh window IDs when it is built; these IDs tie Find, FindDestroy and
  /// RegCommand to the same child windows, so they must not be shared between children.
  /// </summary>
  private int      ID_CHILD_BTL_POINT = MgrWnd.GetNewWindowID();
  private int      ID_BTN_CHARGE_BP   = MgrWnd.GetNewWindowID();

  private int      ID_BTN_MATCH       = MgrWnd.GetNewWindowID();
  private int      ID_BTN_REWARD      = MgrWnd.GetNewWindowID();
  private int      ID_WND_MATCHINFO   = MgrWnd.GetNewWindowID();
  private int      ID_WND_LIST        = MgrWnd.GetNewWindowID();

  private int      ID_WND_REWARD      = MgrWnd.GetNewWindowID();

  private int      ID_PRODUCT_RANK    = MgrWnd.GetNewWindowID();

  //-------------------------------------------------
  //！コンストラクタ。
  //-------------------------------------------------
  public GVWndPVPInfo()
  {
  }

  //-------------------------------------------------
  //! 開始
  //-------------------------------------------------
  public void Start()
  {
    base.Start();
  }

  //-------------------------------------------------
  //! ループ
  //-------------------------------------------------
  public void Update()
  {
    // Runs before the base update so a point change reported by the point panel is applied to the
    // match button in the same frame.
    UpdateMatchButton();

    //-------------------------------------------------
    //ベース処理
    base.Update();
  }

  //-------------------------------------------------
  //! 作成通知
  //-------------------------------------------------
  public override void OnCreate()
  {
    // Holds LIST_X for the background frame's constructor below; the ranking list uses LIST_X
    // directly.
    int    sx    = LIST_X;
    
    //-----------------------------------
    // 一覧ウインドウ・ボタン
    
    GVWndIconLblBtn.CreateFunc(
          new IWBtnBtn( ID_BTN_REWARD ,
                        1  ,
                        162 ,
                        402 ,
                        95 ,
                        39 ,
                        this)
                        {TITLE=MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD)});
    
    // 戦歴の画像背景
    InfoWnd imgCol =
        new InfoWnd(
            MgrWnd.GetNewWindowID() ,
            MgrWnd.Inst.ATLAS ,
            MgrWnd.Inst.PATH_FRAME_CHILD ,
            387 ,
            sx ,
            298 ,
            280 ,
            this
        );
    MgrWnd.CreateWindow<WndColNull>(imgCol);
    
    // ランキング
    MakeRanking();
    
    // ターゲットの確認
    MakeMatchInfo();
   
    // PVPポイント
    MakeMatchPoint();
    
    // 説明欄 
    UpdateGuideMsg();
    
    // 対戦開始
    int          sw       = 218;
    int          sh       = 78;
    int          sx2      = 430;
    int          sy2      = 240;
    // The match button is created here and registered as a command further down;
    // UpdateMatchButtonState finds it by ID, so it has to exist before that call.
    IWBtnBtn     iwBtnBtn = new IWBtnBtn( ID_BTN_MATCH , 23 , sx2 , sy2 , sw , sh , this );
    WndBase      rBtn     = MgrWnd.CreateBtn(iwBtnBtn);
    string       s        = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSSTART);
    InfoWndLblC  iwLblC   = new InfoWndLblC( s , DefsCol.UI , 0 , -4 ,MgrSystem.FS_W24 , rBtn );
    WndLbl.CreateFunc( iwLblC );
    
    // Sets the button's enabled state once at creation; later it is updated from Rebuild and
    // whenever the point panel raises its UPDATE flag.
    UpdateMatchButtonState();
    
    // コマンド登録
    RegCommand( ID_BTN_MATCH , new CmdTable(FUNC_BTN_MATCH) );
    // Commands from these child windows arrive through the FUNC_ handlers below, matched by the
    // window IDs given here.
    RegCommand( ID_BTN_REWARD , new CmdTable(FUNC_BTN_REWARD) );
    RegCommand( ID_WND_MATCHINFO , new CmdTable(FUNC_WND_MATCH_TARGET) );
    RegCommand( ID_BTN_CHARGE_BP , new CmdTable(FUNC_BTN_CHARGE_PVP_POINT) );

    RegCommand( ID_PRODUCT_RANK , new CmdTable(FUNC_WND_PRODUCT) );

    // 画面でプロトコル受けるものを定義
    MgrGVProtcol.RegCallBack( E_PROTO.BATTLE_MANUAL_START , CB_MATCH_RESULT_MANUAL_S );
    // Replies to PVP_USE_POINT, PVP_START and BATTLE_MANUAL_START form the match chain; the
    // PVP_RECOVERY_POINT reply refreshes the window after points are restored.
    MgrGVProtcol.RegCallBack( E_PROTO.PVP_START                  , CB_PVP_START_S);
    MgrGVProtcol.RegCallBack( E_PROTO.PVP_RECOVERY_POINT             , CB_PVP_RECOVERY_S);
    MgrGVProtcol.RegCallBack( E_PROTO.PVP_USE_POINT             , CB_PVP_USE_POINT_S);

    // 初回生成時の降格、昇格判定
    m_eRankFlag = MgrGVPlayer.PVP.RANK_FLAG;

    // The flag is copied into m_eRankFlag so FUNC_WND_PRODUCT can still choose the promotion or
    // demotion message after the effect ends, and then clear both copies.
    CreateChanceProduct(m_eRankFlag);

    //-------------------------------------------------
    //ベース処理
    base.OnCreate();
  }

  //-------------------------------------------------
  //！描画更新。
  //-------------------------------------------------
  public override void Rebuild()
  {
    // Rebuild recreates the ranking list and the point panel and rechecks the match button; the
    // record labels from MakeMatchInfo are not rebuilt and keep the values they had at creation.
    MakeRanking();
    MakeMatchPoint();
    UpdateMatchButtonState();
    
    //-------------------------------------------------
    //ベース処理
    base.Rebuild();
  }


  //-------------------------------------------------
  //! ウインドウサイズ計算
  //-------------------------------------------------
  public static int CalcWidth()
  {
    // The window size is fixed at 735 by 451 and does not depend on content.
    return  735;
  }
 
  //-------------------------------------------------
  //! ウインドウサイズ計算
  //-------------------------------------------------
  public static int CalcHeight()
  {
    return  451;
  }
  
  
  //-------------------------------------------------
  //! ランキングの作成
  //-------------------------------------------------
  protected void MakeRanking()
  {
    
    // Destroys the old list first, so calling this again from Rebuild does not create a second
    // window with the same ID.
    MgrWnd.FindDestroy(ID_WND_LIST);
    
    GVCPMatchRankingList.E_MODE eMode = GVCPMatchRankingList.E_MODE.RANKING_CLOSE;
    
    // 一覧ウインドウ
    MgrWnd.CreateWindow<GVChildMatchRankingList>(
        new InfoWnd(ID_WND_LIST , 
                    LIST_X , 
                    LIST_Y , 
                    GVChildMatchRankingList.CalcWidth(eMode) , 
                    GVChildMatchRankingList.CalcHeight(eMode) , 
                    this ){PARAM = new GVCPMatchRankingList(eMode)}
    );
  }
  
  //-------------------------------------------------
  //! 戦歴の作成
  //-------------------------------------------------
  protected void MakeMatchInfo()
  {
    // Each row puts a caption at px - 30 (401) and its value at px2 (489); every value is prefixed
    // with the colon message s1.
    int    px     = 431;
    int    px2     = 489;
   
    // Rows start at y 57 and step down by sah (30), so the six rows sit at 57, 87, 117, 147, 177
    // and 207.
    int    py     = 57;
    int    sah    = 30;
    int    sw     = MgrSystem.FS_W20;
    
    //「プロフィール」
    string s1      = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COLON);
    InfoWndLbl iwLbl1   = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05) , DefsCol.UI , px - 30 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl1);
    InfoWndLbl iwLbl2   = new InfoWndLbl( s1 + MgrGVPlayer.STATUS.NAME , DefsCol.UI , px2 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl2);
      
    //「航海者ランク」
    py     += sah;
    InfoWndLbl iwLbl3   = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE) , DefsCol.UI , px - 30 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl3);
    string rankstr      = MgrGVPlayer.PVP.GetRankTitle( MgrGVPlayer.PVP.PLAYER_RANK );
    InfoWndLbl iwLbl4   = new InfoWndLbl( s1 + rankstr , DefsCol.UI , px2 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl4);
    
    //「勝利」
    py     += sah;
    InfoWndLbl iwLbl5   = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_NUM_WIN) , DefsCol.UI , px - 30 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl5);
    InfoWndLbl iwLbl6   = new InfoWndLbl( s1 + MgrGVPlayer.PVP.BTL_WIN.ToString() , DefsCol.UI , px2 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl6);
    
    //「敗北」
    py     += sah;
    InfoWndLbl iwLbl7   = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_NUM_LOSE) , DefsCol.UI , px - 30 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl7);
    InfoWndLbl iwLbl8   = new InfoWndLbl( s1 +  MgrGVPlayer.PVP.BTL_LOSE.ToString() , DefsCol.UI , px2 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl8);
    
    //「引き分け」
    py     += sah;
    InfoWndLbl iwLbl9   = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_NUM_DRAW) , DefsCol.UI , px - 30 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl9);
    int tes = MgrGVPlayer.PVP.BTL_DRAW;
    InfoWndLbl iwLbl10   = new InfoWndLbl( s1 +  tes.ToString() , DefsCol.UI , px2 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl10);
    
    //「勝率」
    py     += sah;
    InfoWndLbl iwLbl11   = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_WINNING_PERCENTAGE) , DefsCol.UI , px - 30 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl11);
    // Stays 0 when there are no battles or no wins. For example, 7 wins out of 9 battles gives 7/9
    // × 100 = 77.7, which the int cast truncates to 77.
    int winper       = 0;
    if( MgrGVPlayer.PVP.BTL_COUNT != 0 && MgrGVPlayer.PVP.BTL_WIN != 0)
    {
      winper           = (int)(((float)MgrGVPlayer.PVP.BTL_WIN / (float)MgrGVPlayer.PVP.BTL_COUNT) * 100 );
    }
    InfoWndLbl iwLbl12   = new InfoWndLbl( s1 + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_X_PERCENT,winper) , DefsCol.UI , px2 ,py , sw , this );
    MgrWnd.CreateLbl(iwLbl12);
  }
  
  //-------------------------------------------------
  //! パラメータの作成
  //-------------------------------------------------
  protected void MakeMatchPoint()
  {
    // Both the panel and the recovery button are destroyed before being recreated, so Rebuild and
    // CB_PVP_USE_POINT_S can call this repeatedly without duplicate IDs.
    MgrWnd.FindDestroy(ID_CHILD_BTL_POINT);
    MgrWnd.FindDestroy(ID_BTN_CHARGE_BP);
    
    int btnw = 115;
    int btnh = 52;
    int btnx = 593;
    int btny = 339;
    
    int  px = 383;
    int  py = 346;
    MgrWnd.CreateWindow<GVChildPVPPoint>(
        new InfoWnd(ID_CHILD_BTL_POINT , 
                    px , 
                    py , 
                    GVChildPVPPoint.CalcWidth() , 
                    GVChildPVPPoint.CalcHeight() , 
                    this){PARAM = 8});
    
    // ポイント回復ボタン
    WndBase btnrc = GVWndIconLblBtn.CreateFunc(
          new IWBtnBtn( ID_BTN_CHARGE_BP, 1 , btnx ,btny ,btnw ,btnh, this){PARAM=0,TITLE=MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER)
                        , CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE }
    );
    
    //MAX
    if(MgrGVPlayer.PVP.BTL_POINT >= 6)
    {
      // When BTL_POINT is 6 or more, the recovery button is created disabled; at 5 or fewer it
      // stays enabled.
      btnrc.SetEnable(false, true );
    }
    
  }
  
  //-------------------------------------------------
  //! 更新（PVPポイントが更新された）
  //-------------------------------------------------
  protected void UpdateMatchButton()
  {
    //-------------------------------------------------
    // PVPポイント部分が更新されたか
    GVChildPVPPoint wnd = MgrWnd.Find( ID_CHILD_BTL_POINT ) as GVChildPVPPoint;
    // The point panel can be missing, for example while MakeMatchPoint is recreating it, so a null
    // result is simply skipped.
    if( null != wnd )
    {
      // The panel's UPDATE flag is cleared before the button state is recomputed, so each reported
      // change is handled once rather than on every frame.
      if(wnd.UPDATE)
      {
        wnd.UPDATE = false;
        UpdateMatchButtonState();
      }
    }
  }
  
  //-------------------------------------------------
  //! 対戦開始ボタンの更新処理
  //-------------------------------------------------
  protected void UpdateMatchButtonState()
  {
    // 対戦ボタン更新用
    WndBtn  rBtnMatch       = MgrWnd.Find( ID_BTN_MATCH ) as WndBtn;
    
    // 対戦ボタンが見つからない
    if( null == rBtnMatch )
    {
      return;
    }
    
    // 回数有効
    rBtnMatch.SetEnable( true , true );
    
    // 攻撃目標がいない
    if( MgrGVPlayer.PVP.UT_PVP.PLAYER_ID.Length == 0 )
    {
      // The button is first enabled and then switched off by each failing check, so it turns back
      // on once both conditions clear. With no target ID it is disabled whatever the point count;
      // with a target but BTL_POINT at 0 or below it is disabled as well.
      rBtnMatch.SetEnable( false , true );
    }
    
    // ポイントが足りない
    if( MgrGVPlayer.PVP.BTL_POINT <= 0)
    {
      rBtnMatch.SetEnable( false , true );
    }

  }

  //-------------------------------------------------
  //! 対戦開始ボタン操作
  //-------------------------------------------------
  protected bool FUNC_BTN_MATCH( int _type , object _param )
  {
    // Only a COMMAND-type event triggers the point-use request; any other type returns false and
    // is left to other handling.
    if((int)E_COMMAND_TYPE.COMMAND == _type)
    {
      //POINT使用手続きへ
      JSONPack jp = new JSONPack();
      // Sends an empty pack; the match flow continues in CB_PVP_USE_POINT_S when the reply
      // arrives.
      MgrGVProtcol.Send(E_PROTO.PVP_USE_POINT, jp);
      return true ;
    }
    return false;
  }

  //-------------------------------------------------
  //! 報酬ボタン操作
  //-------------------------------------------------
  protected bool FUNC_BTN_REWARD( int _type , object _param )
  {
    if( _type == (int)E_COMMAND_TYPE.COMMAND )
    {
      //ランキング表示
      int     x = 20;
      int     y = 69;
      int     w = GVChildPVPRankingReward.CalcWidth();
      int     h = GVChildPVPRankingReward.CalcHeight();

      // Opens the reward ranking as a modal over a 960 by 600 sub-UI area, using the event that
      // GetFirstIndexEvent returns.
      MgrWnd.CreateModal<GVChildPVPRankingReward>(
        new InfoWnd(ID_WND_REWARD, x, y, w , h , this)
        {
          PARAM =  new GVWPEventRanking( MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent() , GVWndEventRanking.E_TYPE.NORMAL ),
          PARAM_SUBUI =  new WndParamSubUI( 0, 0, 960, 600, null, true )
        }
      );


      return true;
    }
    return false;
  }

  //-------------------------------------------------
  //! 一覧操作
  //-------------------------------------------------
  protected bool FUNC_WND_MATCH_TARGET( int _type , object _param )
  {
    // Handles the commands coming from the target selection sub-UI; any other value returns false.
    switch(_type)
    {

    case (int)GVWndPVPTarget.E_COM.DECIDE:
      {
        // While a PVP_START request is marked as sent, a repeated DECIDE does not send again; it
        // only releases one lock and returns.
        if(m_bRecvProto)
        {
          MgrWnd.LockDel();
          return true;
        }
        m_bRecvProto = true;
        S_SEND_PVP_START_DATA _data = new S_SEND_PVP_START_DATA();

        //画面に表示しているリストの先頭は敵プレイヤー
        _data.TARGET_ID = MgrGVPlayer.PVP.UT_PVP.PLAYER_ID[0];
        MgrGVProtcol.Send( E_PROTO.PVP_START , _data );
        return true;
      }
    case (int)GVWndPVPTarget.E_COM.CANCEL:
      {
        // Cancel undoes what CB_PVP_USE_POINT_S did: it destroys the target window, removes the
        // lock that callback added and shows this window again.
        MgrWnd.FindDestroy(ID_WND_MATCHINFO);
        MgrWnd.LockDel();
        Show();
        return true;
      }
    case (int)GVWndPVPTarget.E_COM.REFRESH:
      {
        // Refresh rebuilds the target window with the same ID and layout as CB_PVP_USE_POINT_S but
        // leaves the lock count and this window's visibility unchanged.
        MgrWnd.FindDestroy(ID_WND_MATCHINFO);

        int sx = 0;
        int sy = 19;


        MgrWnd.CreateSubUI<GVWndPVPTarget>(
          new InfoWnd(
            ID_WND_MATCHINFO,                           // ウインドウID
            0,                                          // 位置X
            0,                                          // 位置Y
            GVWndPVPTarget.CalcWidth(),                 // 幅
            GVWndPVPTarget.CalcHeight(),                // 高さ
            this
          )
          {
            ANIME_TYPE  = InfoWnd.E_OPEN_ANIME.EXPAND,
            PARAM_SUBUI = new WndParamSubUIC( sx , sy , GVWndPVPTarget.CalcWidth() , GVWndPVPTarget.CalcHeight() )
          },
          2
        );
        return true;
      }
    default:return false;
    }

    

  }


  //-------------------------------------------------
  // Protocol
  //-------------------------------------------------
  protected bool CB_PVP_START_S(E_PROTO eProto, object rParam)
  {
    // 受信したデータ
    S_RECV_PVP_START_DATA recvData =
                rParam as S_RECV_PVP_START_DATA;

    // 更新
    MgrGVPlayer.PVP.InitBasic(recvData.GET_PVP_BASIC_INFO());

    // The PVP data and beginner flag from the reply are stored before the battle request, so they
    // are in place when the battle scene starts.
    MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(recvData.BEGINNER_CHALLENGE_NINA_FLAG);

    // 戦闘開始へ
    S_SEND_BATTLE_MANUAL_START_DATA _data = new S_SEND_BATTLE_MANUAL_START_DATA();
    // BATTLE_TYPE 3 is the value this window sends for its battle start request.
    _data.BATTLE_TYPE = 3;
    MgrGVProtcol.Send(E_PROTO.BATTLE_MANUAL_START, _data);
    return true;
  }

  protected bool CB_MATCH_RESULT_MANUAL_S(E_PROTO _proto , object _param )
  {
    // Releases the lock added in CB_PVP_USE_POINT_S before the battle data is loaded and the scene
    // changes.
    MgrWnd.LockDel();
    S_RECV_BATTLE_MANUAL_START_DATA recvData = _param as S_RECV_BATTLE_MANUAL_START_DATA;

    // 艦隊情報
    MgrGVPlayer.FLEET.Init( recvData.GET_FLEET() );

    // 戦闘艦船情報
    MgrGVPlayer.SHIP_LIST.Init( recvData.GET_SHIP() );

    // 戦闘カード情報
    MgrGVPlayer.CARD_LIST.Init( recvData.GET_CARD() );

    // 戦闘レポート
    S_INFO_BATTLE_REPORT battleReport = new S_INFO_BATTLE_REPORT();
    battleReport.SetData( recvData.GET_BATTLE_REPORT() );
    MgrGVPlayer.BATTLEREPORT_LIST.Init( battleReport );

    // 敵戦闘情報
    MgrGVPlayer.EVENT_ENEMY.Init( recvData.GET_EVENT_ENEMY() );
    
    // The drive point is copied into the battle manager only when the report kind is 3; for any
    // other kind, DRIVE_POINT keeps its current value.
    if(3== recvData.BATTLE_REPORT_KIND)
    {
      //PVP時、離脱、逃走分のDrivePointを反映
      MgrGVBattle2.Inst.DRIVE_POINT = recvData.USE_DRIVE_POINT;
    }

    // ギルド戦闘ボーナスをセット
    MgrGVBattle2.Inst.GUILD_BONUS = recvData.GUILD_BONUS;

    // 戦闘へ
    MgrScene.SetNext( (int)E_SYS_SCENE.BATTLE );
    return true ;
  }

  protected bool CB_PVP_RECOVERY_S(E_PROTO eProto, object rParam)
  {
    // 受信したデータ
    S_RECV_PVP_RECOVERY_POINT_DATA recvData =
                rParam as S_RECV_PVP_RECOVERY_POINT_DATA;
    
    // 更新
    MgrGVPlayer.PVP.InitBasic(recvData.GET_PVP_BASIC_INFO());
    
    // 更新
    MgrGVPlayer.STATUS.SetJewel(recvData.JEWEL_FREE , recvData.JEWEL_PURCHASED);

    // ステータス更新可能
    GVWndPlayerStatus.NotifyUpdate();
    
    // ウインドウ更新
    m_bInvalidate = true;
    
    return true;
  }

  //-------------------------------------------------
  // Protocol
  //-------------------------------------------------
  protected bool CB_PVP_USE_POINT_S(E_PROTO eProto, object rParam)
  {
    
    // 受信したデータ
    S_RECV_PVP_USE_POINT_DATA recvData =
                rParam as S_RECV_PVP_USE_POINT_DATA;
    
    // 更新
    MgrGVPlayer.PVP.InitBasic(recvData.GET_PVP_BASIC_INFO());
    
    // Redraws the point panel at once with the reduced point count, before this window is hidden.
    MakeMatchPoint();
    
    // The window is hidden and a lock is added while the target sub-UI is open; CANCEL or the
    // battle start reply undoes them.
    Hide();
    MgrWnd.LockAdd();
    int sx = 0;
    int sy = 19;
    
    MgrWnd.CreateSubUI<GVWndPVPTarget>(
      new InfoWnd(
        ID_WND_MATCHINFO,                           // ウインドウID
        0,                                          // 位置X
        0,                                          // 位置Y
        GVWndPVPTarget.CalcWidth(),                 // 幅
        GVWndPVPTarget.CalcHeight(),                // 高さ
        this
      )
      {
        ANIME_TYPE  = InfoWnd.E_OPEN_ANIME.EXPAND,
        PARAM_SUBUI = new WndParamSubUIC( sx , sy , GVWndPVPTarget.CalcWidth() , GVWndPVPTarget.CalcHeight() )
      },
      2
    );
    

    return true;
  }
  
  //-------------------------------------------------
  //! 回復ボタンのコールバック
  //-------------------------------------------------
  protected bool FUNC_BTN_CHARGE_PVP_POINT( int _type , object _param )
  {
    // 実行
    if( _type == (int)E_COMMAND_TYPE.COMMAND )
    {
      // Opens the point recovery dialog in MATCH mode; CallbackCharge only raises the inherited
      // invalidate flag rather than rebuilding directly.
      GVChargeBP.Create( CallbackCharge , null , this, GVChargeBP.E_MODE.MATCH );
      return true;
    }
    return false;
  }
  
  //-------------------------------------------------
  //! コールバック
  //-------------------------------------------------
  protected void CallbackCharge()
  {
    m_bInvalidate = true;
  }
  
  protected void UpdateGuideMsg()
  {
    // Looks up the shared footer window by its fixed control ID and replaces its guide text with
    // the PVP preparation message.
    GVWndFooter rFooterWnd = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter; 
    string s = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_GUIDE_PREPARATION_01);
    rFooterWnd.ChangeGuideMsg(s);
  }
  //-------------------------------------------------
  //! 昇格降格演出の生成
  //-------------------------------------------------
  protected void CreateChanceProduct( E_BATTLE_PVP_RANK eRankFlag )
  {
    // Nothing is played when the flag is INVALID; otherwise a lock is added here that
    // FUNC_WND_PRODUCT releases when the effect reports PRODUCT_END.
    if( eRankFlag != E_BATTLE_PVP_RANK.INVALID)
    {
      // 一時的に通信抑制
      MgrWnd.LockAdd();
      // 生成
      GVProductPVPRank.Emit( ID_PRODUCT_RANK , this, eRankFlag );
    }
  }

  //-------------------------------------------------
  //! 演出用ウインドウの操作
  //-------------------------------------------------
  protected bool FUNC_WND_PRODUCT( int _type , object _param )
  {
    switch(_type)
    {
    case (int)GVProductBase.E_COM.PRODUCT_END:

      // The effect window is destroyed and its lock released before the confirmation dialog opens.
      MgrWnd.FindDestroy(ID_PRODUCT_RANK);

      MgrWnd.LockDel();

      string str = string.Empty;
      string rankstr = MgrGVPlayer.PVP.GetRankTitle( MgrGVPlayer.PVP.PLAYER_RANK );

      // Only UP selects the promotion message; any other flag that got this far, which is any
      // value except INVALID, gets the demotion message. Both include the current rank title.
      if( m_eRankFlag == E_BATTLE_PVP_RANK.UP)
      {
        str       = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_PROMOTION_REPORT,rankstr);
      }else{
        str       = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_DEMOTION_REPORT,rankstr);

      }
      WndParamYesNo param = new WndParamYesNo(
           WndParamYesNo.E_TYPE.CONFIRM_MES,
           str,
           DefsCol.UI);

      GVWndYesNo.Create( param,
                        FUNC_CONFIRM_PRODUCT,null , false , true);
      // Both the local copy and the player's stored flag are reset, so the effect does not play
      // again the next time this window is created.
      m_eRankFlag = E_BATTLE_PVP_RANK.INVALID;
      
      MgrGVPlayer.PVP.SetRankFlag( E_BATTLE_PVP_RANK.INVALID );
      
      return true;
    default: return false;
    }
    
  }
  /// <summary>
  /// Confirmation handler for the rank result dialog; closing the dialog triggers no further
  /// action.
  /// </summary>
  protected void FUNC_CONFIRM_PRODUCT( object _param)
  {
  }

}

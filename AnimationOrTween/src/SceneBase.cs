/*
 * Drives the startup of every scene. Start initializes the system, input, camera, player and
 * application managers, and quits if application init fails. StartProcess then goes straight to
 * InitScene when MgrGVNet reports it is initialized or the current scene is CHECK_ASSET; otherwise
 * it initializes the network and sends a CHECK_ASSETS request. The success callback sets the asset
 * version, starts bundle initialization with CB_INIT_BUNDLE as its completion callback and shows a
 * wait or load page, and CB_INIT_BUNDLE then runs InitScene. InitScene sends listed scenes to
 * TITLE when disconnected and otherwise calls the overridable BuildScene.
 */
using UnityEngine;

/// <summary>
/// シーンの基底
/// </summary>
public class SceneBase : MonoBehaviour{
    protected int ID_SPR_BACKEND = MgrWnd.GetNewWindowID();
    protected float m_fPastTime;
    //------------------------------------------
    protected void Start()
    {
        //システム
        MgrSystem.Inst.Init(MgrSystem.E_BUILD.RELEASE);
        //入力
        MgrInput.Inst.Init();
        //カメラマネージャ
        MgrGVCamera.Inst.Init();
        //プレイヤー
        MgrGVPlayer.Inst.Init();
        //アプリケーション
        if( MgrGVApp.Inst.Init() == false )
        {
            Debug.LogError( "アプリケーションの起動に失敗" );
            Application.Quit();
            return;
        }
        // This can call BuildScene synchronously, so a subclass's BuildScene may run inside
        // base.Start, before any code that the subclass's Start runs after base.Start.
        StartProcess();

        UtilAndroidStatusBar.forceHiddenUI();
    }
    /// <summary>
    /// スタートの振り分け
    /// </summary>
    protected void StartProcess()
    {
        if( MgrGVNet.IsINIT == true )
        {
            InitScene();
        }
        else
        {
            if( MgrScene.Inst.NOW == (int)E_SYS_SCENE.CHECK_ASSET )
            {
                InitScene();
            }
            else
            {
                //ネットワーク
                MgrGVNet.Inst.Init();
                //アセットバージョンチェック起動
                CheckAssetVersion();
            }
        }
    }
    /// <summary>
    /// アセットバージョンのチェック処理
    /// </summary>
    protected void CheckAssetVersion()
    {
        // The callbacks are registered before Send so that the response reaches
        // CALLBACK_CHECK_ASSET or CALLBACK_ERROR; CALLBACK_ERROR can call this method again to
        // repeat the request.
        MgrGVProtcol.RegCallBack( E_PROTO.CHECK_ASSETS, CALLBACK_CHECK_ASSET, CALLBACK_ERROR );
        S_SEND_CHECK_ASSETS_DATA pDataTrans = new S_SEND_CHECK_ASSETS_DATA();
        pDataTrans.PLATFORM = MgrGVApp.GetPlatform();
        MgrGVProtcol.Send( E_PROTO.CHECK_ASSETS, pDataTrans );

        Debug.Log( "CheckAssetVersion" );
    }
    /// <summary>
    /// 読み込み待ちページの作成
    /// </summary>
    /// <param name="isConfirm">通信待ちするかどうか</param>
    protected virtual void CreateWaitBundlePage( bool isConfirm = true )
    {
        Debug.LogError( "ここが呼ばれるのはEditorからだけ・一度SceneCheckAssetから起動しパッチを最新に" );
    }
    /// <summary>
    /// 読み込みのページの作成
    /// </summary>
    protected void CreateLoadResourcePage()
    {
        InfoWnd pWnd = new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0,
           GVWndLoadAssetView.CalcWidth(), GVWndLoadAssetView.CalcHeight());
        MgrWnd.CreateWindow<GVWndLoadAssetView>( pWnd );
        MgrScene.FinishBuild();
    }
    //------------------------------------------
    #region コールバック
    /// <summary>
    /// アセットバージョン取得のコールバック
    /// </summary>
    protected bool CALLBACK_CHECK_ASSET( E_PROTO _proto, object _param )
    {
        S_RECV_CHECK_ASSETS_DATA pDataRecv = _param as S_RECV_CHECK_ASSETS_DATA;
        MgrGVNet.Inst.SetCheckTracking( pDataRecv.CHECK_TRACK );

        //バンドルを初期化に行こうとして０か否か
        MgrGVPlayer.SYSTEM.InitVersion( pDataRecv.GET_ASSET_VERSION() );
        //バンドルを初期化に行く
        MgrGVBundle.InitBundle(CB_INIT_BUNDLE);
        // InitBundle is started before the count is read. For example, a total of 3 downloads
        // shows the wait page, while 0 shows the load page and then starts BeginDownload.
        if( MgrGVBundle.GetTotalDLNum() != 0 )
        {
            CreateWaitBundlePage();
        }
        else
        {
            //読み込みは飛ばす
            CreateLoadResourcePage();
            MgrGVBundle.BeginDownload();
        }

        return true;
    }
    /// <summary>
    /// エラーのコールバック
    /// </summary>
    protected bool CALLBACK_ERROR( E_PROTO _proto, object _param )
    {
        JSONPack pResult = _param as JSONPack;
        // Only ERR_AFTER_TOS is handled: it calls SetConfigNewClientServer, clears ENC_KEY and
        // sends the asset check again. Any other result, or a param that is not a JSONPack, is
        // only logged.
        if( pResult != null && pResult.PROTO_RESULT == (int)E_PROTO_RESULT.ERR_AFTER_TOS )
        {
            MgrGVNet.Inst.SetConfigNewClientServer();

            MgrGVNet.ENC_KEY = string.Empty;
            CheckAssetVersion();

            Debug.Log( "CheckAssetVersion from NewClient." );
        }
        else
        {
            Debug.LogError( "汎用ERRORコールバック" );
        }
        return true;
    }
    /// <summary>
    /// 静的バンドル機機能更新のコールバック
    /// </summary>
    protected void CB_INIT_BUNDLE()
    {
        MgrGVApp.InitStatic();
        InitScene();
    }
    #endregion
    //------------------------------------------
    protected bool IsInitScene()
    {
        switch( MgrScene.Inst.NOW )
        {
        case (int)E_SYS_SCENE.LOGO_EX:
        case (int)E_SYS_SCENE.LOGO:
        case (int)E_SYS_SCENE.CHECK_ASSET:
        case (int)E_SYS_SCENE.LOGIN:
        case (int)E_SYS_SCENE.TITLE:
            return true;
        default:
            return false;
        }
    }
    //------------------------------------------
    /// <summary>
    /// シーン作成までの動作
    /// </summary>
    protected void InitScene()
    {
        // For the thirteen listed scenes, a lost connection sends the player to TITLE instead of
        // building, and passes the current scene as SetNext's second argument. Other scenes, such
        // as LOGIN, build with no connection check.
        switch( MgrScene.Inst.NOW )
        {
        case (int)E_SYS_SCENE.PORT:
        case (int)E_SYS_SCENE.PIER:
        case (int)E_SYS_SCENE.REQUEST:
        case (int)E_SYS_SCENE.SHOP:
        case (int)E_SYS_SCENE.BOX:
        case (int)E_SYS_SCENE.SEA:
        case (int)E_SYS_SCENE.SCENARIO:
        case (int)E_SYS_SCENE.ITEM:
        case (int)E_SYS_SCENE.MARKET:
        case (int)E_SYS_SCENE.INVESTIGATE:
        case (int)E_SYS_SCENE.CHARACTER:
        case (int)E_SYS_SCENE.FLEET:
        case (int)E_SYS_SCENE.PVP:
            if( !MgrGVConnection.Inst.IsConnect() )
            {
                //接続が切れているからエラー画面
                MgrScene.SetNext( (int)E_SYS_SCENE.TITLE, MgrScene.Inst.NOW );
                return;
            }
            break;
        }
        //シーン情報を作り直す
        BuildScene();
    }
    //------------------------------------------
    protected void Update() {
        //「生成、読み込みの途中で落ちる」
        if( !MgrScene.Inst.isBUILD ) {
            return;
        }

        m_fPastTime += MgrSystem.DeltaTime();

        if( Input.GetKeyDown(KeyCode.Escape) ) {
        }
    }
    //------------------------------------------
    public virtual void BuildScene()
    {
        // The default build only reports completion. Every override shown here calls
        // MgrScene.FinishBuild itself, either directly or, as in SceneLogin, from a callback.
        MgrScene.FinishBuild();
    }
}

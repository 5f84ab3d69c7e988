/*
 * Shows a now-loading screen and runs the first-launch status check. BuildScene sends a status
 * request and marks the build finished at once. The reply stores the network info and starts
 * bundle init. When bundle init completes, GoToNextScene runs static init and moves to LOGIN. The
 * overridden CreateWaitBundlePage shows the asset-check view and starts the download, either at
 * once or after a yes/no prompt.
 */
using UnityEngine;

public class SceneCheckAsset : SceneBase
{
    int ID_WND_CHECK_ASSET_VIEW = MgrWnd.GetNewWindowID();

    //-----------------------------------
    public SceneCheckAsset () : base () {}
    //-----------------------------------
	void Start () {
        // The shared startup runs before the loading sprite and label are made.
        base.Start();
        
        //スプライト作成
        var pParam = new IWViewFacilitySprC((int)MgrResource.MAIN.E_TEX_NO.TEX_NOW_LOADING, 0, 0, null);
        // The MIDDLEBACK layer places the loading sprite behind the scene's other windows.
        pParam.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.MIDDLEBACK;
        var pBack = MgrWnd.CreateSpr( pParam );

        //Nowloadingテキスト
        var param = new GVWPDecoLbl( DefsCol.SYS, Color.black );
        // The sprite made above is passed into the label, at offsets 0 and 150.
        InfoWndLblC infoWnd = new InfoWndLblC("Now Loading...", DefsCol.SYS,
            0, 150, MgrSystem.FS_W28, pBack);
        infoWnd.PARAM = param;
        GVWndDecoLbl.CreateFunc( infoWnd );

        //画面，カメラの初期化
        MgrGVCamera.Inst.SetCurrentCamera(MgrGVCamera.E_KIND.MAIN);
        // This runs after base.Start, which may already have built the scene.
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
	}
    //-----------------------------------
    void Update () {
        base.Update();
	}
    //-----------------------------------
    #region コールバック
    /// <summary>
    /// アセットのバージョンチェックのコールバック
    /// </summary>
    public bool CALLBACK_CHECK_STATUS( E_PROTO _proto, object _param )
    {
        // The as-cast result is used without a null check, so the reply must be an
        // S_RECV_CHECK_STATUS_DATA.
        S_RECV_CHECK_STATUS_DATA pDataRecv = _param as S_RECV_CHECK_STATUS_DATA;
        MgrGVNet.Inst.SetInfo( pDataRecv );

        // Bundle init starts only after SetInfo has stored the status reply.
        InitStaticBundle();

        return true;
    }
    #endregion
    //-----------------------------------
    /// <summary>
    /// シーン作成
    /// </summary>
    public override void BuildScene()
    {
        // The status request is sent without waiting for its reply, and the build is marked
        // finished at once.
        CheckStatusStart( string.Empty, string.Empty );

        //シーン作成完了
        MgrScene.FinishBuild();
    }
    /// <summary>
    /// ステータスのアクションを取る
    /// </summary>
    void CheckStatusStart( string FormerToken, string NewToken )
    {
        //プロトコルの通信
        S_SEND_CHECK_STATUS_DATA pStatusData = new S_SEND_CHECK_STATUS_DATA();
        // The token and OS fields are sent empty; only PLATFORM carries a value.
        pStatusData.TOKEN_FORMER = string.Empty;
        pStatusData.TOKEN_NEW = string.Empty;
        pStatusData.OS = string.Empty;
        pStatusData.PLATFORM = MgrGVApp.GetPlatform();
        // The callbacks are registered before Send, so a reply that arrives at once is still
        // handled.
        MgrGVProtcol.RegCallBack( E_PROTO.CHECK_STATUS,
            CALLBACK_CHECK_STATUS, CALLBACK_ERROR );
        MgrGVProtcol.Send( E_PROTO.CHECK_STATUS, pStatusData );
    }
    //-----------------------------------
    /// <summary>
    /// 読み込み待ちページの作成
    /// </summary>
    protected override void CreateWaitBundlePage( bool isConfirm = true )
    {
        // This scene info has no VIEW_ID set.
        S_INFO_SCENE pInfoScene = new S_INFO_SCENE();
        MgrGVApp.RegSceneInfo( pInfoScene );

        InfoWnd pWnd = new InfoWnd(ID_WND_CHECK_ASSET_VIEW,
            0, 0,
            GVWndCheckAssetView.CalcWidth(), GVWndCheckAssetView.CalcHeight());
        MgrWnd.CreateWindow<GVWndCheckAssetView>( pWnd );
        // The build is marked finished before any confirmation, so Update starts counting time
        // while the page waits.
        MgrScene.FinishBuild();

        //ダウンロードの確認
        if( !isConfirm )
        {
            // The parameter is ignored, so passing null is fine.
            FUNC_DL_CONFIRM( null );
            // With no prompt, the download begins straight away.
            return;
        }
        WndParamYesNo pParam = new WndParamYesNo(
            WndParamYesNo.E_TYPE.CONFIRM_MES,
            UtilFixMes.GetMes( E_FIX_MES.PATCH_DOWNLOAD ),
            DefsCol.UI );
        // On confirmation, FUNC_DL_CONFIRM begins the download.
        GVWndYesNo.Create( pParam, FUNC_DL_CONFIRM, null );
    }
    /// <summary>
    /// ダウンロード確認の実行
    /// </summary>
    protected void FUNC_DL_CONFIRM( object _param )
    {
        // The argument is not read.
        MgrGVBundle.BeginDownload();
    }
    //-----------------------------------
    private void InitStaticBundle()
    {
        MgrGVBundle.CB_INIT pBundleInit = new MgrGVBundle.CB_INIT( GoToNextScene );
        // GoToNextScene is the callback passed to InitBundle, so LOGIN is reached only after it
        // runs.
        MgrGVBundle.InitBundle( pBundleInit );
        // After a restart (ResetInit, DeletePatch) InitBundle starts no download; begin it here.
        if( !MgrGVBundle.IsINIT ) MgrGVBundle.BeginDownload();
    }
    //-----------------------------------
    private void GoToNextScene()
    {
        // If static init fails, Quit is called, but SetNext still runs after it.
        if (!MgrGVApp.InitStatic()) {
            Debug.LogError("Init Fatal Error.");
            Application.Quit();
        }

        Debug.Log( "called GoToNextScene" );
        // Moves to LOGIN.
        MgrScene.SetNext( (int)E_SYS_SCENE.LOGIN );
    }
}

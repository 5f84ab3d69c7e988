/*
 * Builds the box scene, which opens in enhance or lot mode. Start runs the shared SceneBase
 * startup and then sets the main camera. When SceneBase reaches BuildScene, it registers scene
 * info that points at this scene's view window, picks the mode from the pending reservation,
 * creates the view, status and port-info windows, and marks the build finished.
 */
using UnityEngine;

public class SceneBox : SceneBase
{
    int ID_WND_BOX_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneBox () : base () {}
    //-----------------------------------
    void Start () {
        // base.Start may already call BuildScene, so the camera is set after the windows exist.
        base.Start();
        //画面，カメラの初期化
        MgrGVCamera.Inst.SetCurrentCamera( MgrGVCamera.E_KIND.MAIN );
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
    }
    //-----------------------------------
    void Update () {
        base.Update();
    }
    //-----------------------------------
    /// <summary>
    /// シーン作成
    /// </summary>
    public override void BuildScene()
    {
        //遷移情報
        var pSceneInfo = new S_INFO_SCENE();
        // Same ID as the view window created below.
        pSceneInfo.VIEW_ID = ID_WND_BOX_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //装備施設・法具施設
        GVWPBoxView.E_MODE eMode = MgrGVApp.RESERVE_COM == E_COM_RESERVE.ENHANCE ?
                                   GVWPBoxView.E_MODE.ENHANCE : GVWPBoxView.E_MODE.BOX_LOT;
        // The reservation is read and then cleared, so it applies to one entry into this scene
        // only.
        MgrGVApp.ClearReserve();
        // An ENHANCE reservation gives ENHANCE mode; any other reservation gives BOX_LOT.
        GVWPBoxView pBoxParam = new GVWPBoxView( eMode );
        InfoWnd pInfo = new InfoWnd(ID_WND_BOX_VIEW, 0, 0, GVWndBoxView.CalcWidth(), GVWndBoxView.CalcHeight());
        pInfo.PARAM = pBoxParam;
        MgrWnd.CreateWindow<GVWndBoxView>( pInfo );

        //プレイヤー資源
        GVWndPlayerStatus.Create();
        //パート情報
        GVWndPortInfo pPortWnd = MgrWnd.Find( 6 ) as GVWndPortInfo;
        // The as-cast result is used without a null check, so window 6 must already exist as a
        // GVWndPortInfo.
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.BOX );

        //完了
        MgrScene.FinishBuild();
    }
}

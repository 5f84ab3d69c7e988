/*
 * Builds the guild scene. Start runs the shared SceneBase startup and then sets the main camera.
 * BuildScene registers scene info for the guild view, creates the status and port-info windows and
 * the guild view, then marks the build finished.
 */
using UnityEngine;

public class SceneGuild : SceneBase
{
    int ID_WND_GUILD_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneGuild () : base () {}
    //-----------------------------------
    void Start () {
        // base.Start may already run BuildScene, so the camera is set after the windows are made.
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
        // Same ID that the guild view window uses below.
        pSceneInfo.VIEW_ID = ID_WND_GUILD_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //プレイヤー資源
        GVWndPlayerStatus.Create();
        //パート情報
        GVWndPortInfo pPortWnd = MgrWnd.Find( 6 ) as GVWndPortInfo;
        // Window 6 must already exist as a GVWndPortInfo, because the cast result is used
        // unchecked.
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.GUILD );
        
        //冒険者スカウト情報
        InfoWnd pInfo = new InfoWnd(ID_WND_GUILD_VIEW,
            0, 0,
            GVWndGuildView.CalcWidth(), GVWndGuildView.CalcHeight());
        MgrWnd.CreateWindow<GVWndGuildView>( pInfo );

        //完了
        MgrScene.FinishBuild();
    }
}

/*
 * Builds the guild boss screen. After SceneBase startup the main camera is reset. BuildScene
 * registers transition info, creates the player status window, switches the port-info window to
 * GUILD_BOSS and opens the guild boss view under the same generated ID before finishing.
 */
using UnityEngine;

public class SceneGuildBoss : SceneBase
{
    int ID_WND_GUILD_BOSS_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneGuildBoss () : base () {}
    //-----------------------------------
    void Start () {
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
        pSceneInfo.VIEW_ID = ID_WND_GUILD_BOSS_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //プレイヤー資源
        GVWndPlayerStatus.Create();
        //パート情報
        GVWndPortInfo pPortWnd = MgrWnd.Find( 6 ) as GVWndPortInfo;
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.GUILD_BOSS );

        InfoWnd pInfo = new InfoWnd(ID_WND_GUILD_BOSS_VIEW,
            0, 0,
            GVWndGuildBossView.CalcWidth(), GVWndGuildBossView.CalcHeight());
        // FinishBuild comes after this, once every window for the scene has been created.
        MgrWnd.CreateWindow<GVWndGuildBossView>( pInfo );

        //完了
        MgrScene.FinishBuild();
    }
}

/*
 * Builds the friend screen. Start resets the main camera. BuildScene creates the player status
 * window, switches the port-info window to FRIEND and opens the friend view under this scene's
 * generated ID, then registers that ID as transition info and finishes the build.
 */
using UnityEngine;

public class SceneFriend : SceneBase
{
    /// <summary>
    /// Generated per instance at construction, and shared by the view window and VIEW_ID.
    /// </summary>
    int ID_WND_FRIEND_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneFriend() : base() { }
    //-----------------------------------
    void Start () {
        base.Start();
        //カメラ初期化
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
        //プレイヤー資源
        GVWndPlayerStatus.Create();
        //パート情報
        GVWndPortInfo pPortWnd = MgrWnd.Find( 6 ) as GVWndPortInfo;
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.FRIEND );

        //フレンド情報
        InfoWnd pInfo = new InfoWnd(ID_WND_FRIEND_VIEW, 0, 0,
                    GVWndFriendView.CalcWidth(), GVWndFriendView.CalcHeight());
        MgrWnd.CreateWindow<GVWndFriendView>( pInfo );

        //遷移情報
        var pSceneInfo = new S_INFO_SCENE();
        pSceneInfo.VIEW_ID = ID_WND_FRIEND_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //完了
        MgrScene.FinishBuild();
    }
}

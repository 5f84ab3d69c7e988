/*
 * Builds the fleet screen. After the main camera is reset, BuildScene registers transition info
 * and creates the player status window, disabling its buttons only during the repair tutorial. It
 * then switches the port-info window to DOCKYARD and opens the fleet view before finishing.
 */
using UnityEngine;

public class SceneFleet : SceneBase
{
    int ID_WND_FLEET_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneFleet() : base() { }
    //-----------------------------------
    void Start() {
        base.Start();

        //画面，カメラの初期化
        MgrGVCamera.Inst.SetCurrentCamera(MgrGVCamera.E_KIND.MAIN);
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
    }
    //-----------------------------------
    void Update() {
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
        pSceneInfo.VIEW_ID = ID_WND_FLEET_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //プレイヤー資源
        GVWndPlayerStatus pStatusWnd = GVWndPlayerStatus.Create() as GVWndPlayerStatus;
        //チュートリアル中は無効
        if (TBL_TUTORIAL.IsRepairTutorial())
        {
            // Outside the repair tutorial the status buttons stay as Create left them.
            pStatusWnd.SetDisableBtn();
        }

        //パート情報
        GVWndPortInfo pPortWnd = MgrWnd.Find( 6 ) as GVWndPortInfo;
        // The port-info type chosen for this scene is DOCKYARD.
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.DOCKYARD );

        //船団情報
        InfoWnd pInfo = new InfoWnd(ID_WND_FLEET_VIEW, 0, 0,
                    GVWndFleetView.CalcWidth(), GVWndFleetView.CalcHeight());
        MgrWnd.CreateWindow<GVWndFleetView>( pInfo );

        //完了
        MgrScene.FinishBuild();
    }
}

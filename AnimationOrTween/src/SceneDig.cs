/*
 * Builds the dig screen. Start resets the main camera. BuildScene registers transition info,
 * creates the player status window with its buttons disabled, switches the port-info window to
 * DIG, opens the dig view and finishes.
 */
using UnityEngine;

public class SceneDig : SceneBase
{
    int ID_WND_DIG_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneDig () : base () {}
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
        //遷移情報
        var pSceneInfo = new S_INFO_SCENE();
        pSceneInfo.VIEW_ID = ID_WND_DIG_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //プレイヤー資源
        GVWndPlayerStatus pStatusWnd = GVWndPlayerStatus.Create() as GVWndPlayerStatus;
        // The buttons are disabled here with no tutorial check. Create's result is cast with `as`,
        // so it must be a GVWndPlayerStatus for this call to work.
        pStatusWnd.SetDisableBtn();

        //パート情報
        GVWndPortInfo pPortWnd = MgrWnd.Find( 6 ) as GVWndPortInfo;
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.DIG );

        MgrWnd.CreateWindow<GVWndDigView>( new InfoWnd(ID_WND_DIG_VIEW, 0, 0,
                    GVWndDigView.CalcWidth(), GVWndDigView.CalcHeight()) );

        //完了
        MgrScene.FinishBuild();
    }
}

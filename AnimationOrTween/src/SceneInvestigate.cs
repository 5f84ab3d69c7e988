/*
 * Builds the investigate screen. Start resets the main camera. BuildScene creates the player
 * status window and the investigate view, registers the view's ID as transition info and finishes
 * the build.
 */
using UnityEngine;

public class SceneInvestigate : SceneBase
{
    int ID_WND_INVESTIGATE_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneInvestigate () : base () {}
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

        //照会状態情報
        InfoWnd pInfo = new InfoWnd(ID_WND_INVESTIGATE_VIEW, 0, 0,
            GVWndInvestigateView.CalcWidth(), GVWndInvestigateView.CalcHeight());
        // No port-info window is switched here, unlike most scenes that create a player status
        // window.
        MgrWnd.CreateWindow<GVWndInvestigateView>( pInfo );
        
        //遷移情報
        var pSceneInfo = new S_INFO_SCENE();
        pSceneInfo.VIEW_ID = ID_WND_INVESTIGATE_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //完了
        MgrScene.FinishBuild();
    }
}

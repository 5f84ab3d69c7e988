/*
 * Builds the competition screen. After SceneBase startup the main camera is reset. BuildScene
 * registers transition info, creates the player status window, switches the port-info window to
 * COMEPETITION and opens the competition view before finishing.
 */
using UnityEngine;

public class SceneCompetition : SceneBase
{
    int ID_WND_COMPETITION_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneCompetition () : base () {}
    //-----------------------------------
    public void Start () {
        // Start and Update here are public, but they still hide the non-virtual base methods
        // rather than override them, so base.Start has to be called explicitly.
        base.Start();

        //画面，カメラの初期化
        MgrGVCamera.Inst.SetCurrentCamera( MgrGVCamera.E_KIND.MAIN );
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
    }
    //-----------------------------------
    public void Update () {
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
        pSceneInfo.VIEW_ID = ID_WND_COMPETITION_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //プレイヤー資源
        GVWndPlayerStatus.Create();
        //パート情報
        GVWndPortInfo pPortWnd = MgrWnd.Find( 6 ) as GVWndPortInfo;
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.COMEPETITION );

        InfoWnd pInfo = new InfoWnd(ID_WND_COMPETITION_VIEW, 0, 0,
                    GVWndCompetitionView.CalcWidth(), GVWndCompetitionView.CalcHeight());
        MgrWnd.CreateWindow<GVWndCompetitionView>( pInfo );

        //完了
        MgrScene.FinishBuild();
    }
}

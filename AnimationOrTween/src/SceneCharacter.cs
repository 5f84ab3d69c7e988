/*
 * Builds the character screen. BuildScene registers transition info and opens the character view
 * under this scene's generated ID. It then creates the player status window, disables its buttons
 * during either character tutorial, and switches the port-info window to CHARACTER before
 * finishing the build.
 */
using UnityEngine;

public class SceneCharacter : SceneBase {
    int ID_WND_CHARACTER_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneCharacter () : base () {}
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
        pSceneInfo.VIEW_ID = ID_WND_CHARACTER_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        InfoWnd pInfo = new InfoWnd(ID_WND_CHARACTER_VIEW, 0, 0, 
            GVWndCharacterView.CalcWidth(), GVWndCharacterView.CalcHeight());
        MgrWnd.CreateWindow<GVWndCharacterView>( pInfo );

        //プレイヤー資源
        GVWndPlayerStatus pStatusWnd = GVWndPlayerStatus.Create() as GVWndPlayerStatus;
        //チュートリアル中は無効
        if (TBL_TUTORIAL.IsCharaReadyTutorial() || TBL_TUTORIAL.IsCharaBringTutorial())
        {
            // This runs when either TBL_TUTORIAL check is true; otherwise the status buttons stay
            // as Create left them.
            pStatusWnd.SetDisableBtn();
        }

        //パート情報
        GVWndPortInfo pPortWnd = MgrWnd.Find( 6 ) as GVWndPortInfo;
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.CHARACTER );

        //完了
        MgrScene.FinishBuild();
    }
}

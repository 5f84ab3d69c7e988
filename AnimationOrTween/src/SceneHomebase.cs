/*
 * Builds the home base screen. Start resets the main camera. BuildScene creates the player status
 * window, switches the port-info window to HOMEBASE and opens the home base view, then registers
 * the view's ID as transition info and finishes the build.
 */
using UnityEngine;

public class SceneHomebase : SceneBase
{
    int ID_WND_HOMEBASE_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneHomebase () : base () {}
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
        //プレイヤー資源
        GVWndPlayerStatus.Create();

        //パート情報
        GVWndPortInfo pPortWnd = MgrWnd.Find( 6 ) as GVWndPortInfo;
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.HOMEBASE );

        InfoWnd pInfo = new InfoWnd(ID_WND_HOMEBASE_VIEW, 0, 0, 
            GVWndHomebaseView.CalcWidth(), GVWndHomebaseView.CalcHeight());
        MgrWnd.CreateWindow<GVWndHomebaseView>(pInfo);

        //遷移情報
        var pSceneInfo = new S_INFO_SCENE();
        pSceneInfo.VIEW_ID = ID_WND_HOMEBASE_VIEW;
        // Registration comes after the windows here, while scenes such as Fleet or Dig register
        // first; both orders appear in this code.
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //完了
        MgrScene.FinishBuild();
    }
}

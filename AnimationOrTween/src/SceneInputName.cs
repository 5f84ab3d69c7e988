/*
 * Builds the name entry screen. After the main camera is reset, BuildScene opens only the name
 * input view, with no player status or port-info window, then registers its ID as transition info
 * and finishes the build.
 */
using UnityEngine;

public class SceneInputName : SceneBase
{
    int ID_WND_INPUT_NAME_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneInputName () : base () {
    }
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
        // Placed at 0,0, with its size taken from GVWndInputNameView.CalcWidth and CalcHeight at
        // build time.
        InfoWnd pInfo = new InfoWnd(ID_WND_INPUT_NAME_VIEW, 0, 0,
            GVWndInputNameView.CalcWidth(), GVWndInputNameView.CalcHeight());
        MgrWnd.CreateWindow<GVWndInputNameView>( pInfo );
        
        //遷移情報
        var pSceneInfo = new S_INFO_SCENE();
        pSceneInfo.VIEW_ID = ID_WND_INPUT_NAME_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //完了
        MgrScene.FinishBuild();
    }
}

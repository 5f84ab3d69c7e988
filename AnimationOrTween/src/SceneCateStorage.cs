/*
 * Builds the storage view screen. Start resets the main camera after SceneBase startup. BuildScene
 * registers transition info first, then creates the player status window, switches the port-info
 * window to CATE_STORAGE and opens the storage view under the same ID before finishing.
 */
using UnityEngine;

public class SceneCateStorage : SceneBase
{
    int ID_WND_CATE_STORAGE_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneCateStorage () : base () {}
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
        pSceneInfo.VIEW_ID = ID_WND_CATE_STORAGE_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //プレイヤー資源
        GVWndPlayerStatus.Create();
        //パート情報
        GVWndPortInfo pPortWnd = MgrWnd.Find( 6 ) as GVWndPortInfo;
        // MgrWnd.Find(6) must return a GVWndPortInfo at this point; otherwise `as` yields null and
        // Change throws.
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.CATE_STORAGE );

        InfoWnd pInfo = new InfoWnd(ID_WND_CATE_STORAGE_VIEW, 0, 0, GVWndCateStorageView.CalcWidth(), GVWndCateStorageView.CalcHeight());
        MgrWnd.CreateWindow<GVWndCateStorageView>( pInfo );

        //完了
        MgrScene.FinishBuild();
    }
}

/*
 * Builds the item screen. Start resets the main camera. BuildScene creates the player status
 * window, switches the port-info window to ITEM and opens the item view, then registers that
 * view's ID as transition info and finishes.
 */
using UnityEngine;

public class SceneItem : SceneBase
{
    int ID_WND_ITEM_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneItem () : base () {}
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
        // The port-info window is looked up by the fixed ID 6 and cast with `as`, so a missing or
        // different window makes this call throw.
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.ITEM );

        InfoWnd pInfo = new InfoWnd(ID_WND_ITEM_VIEW, 0, 0,
            GVWndItemView.CalcWidth(), GVWndItemView.CalcHeight());
        MgrWnd.CreateWindow<GVWndItemView>( pInfo );

        //遷移情報
        var pSceneInfo = new S_INFO_SCENE();
        pSceneInfo.VIEW_ID = ID_WND_ITEM_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //完了
        MgrScene.FinishBuild();
    }
}

/*
 * Builds the battle result screen. BuildScene creates the player status window, switches the
 * port-info window to BTL_RESULT and opens the result view under this scene's generated ID. It
 * then registers that ID as transition info and finishes the build. Start does no camera setup of
 * its own.
 */
using UnityEngine;

public class SceneBattleResult : SceneBase
{
    int ID_WND_RESULT_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneBattleResult() : base() { }
    //-----------------------------------
    void Start()
    {
        base.Start();
    }
    //-----------------------------------
    void Update()
    {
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
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.BTL_RESULT );

        //戦績
        InfoWnd pInfo = new InfoWnd(ID_WND_RESULT_VIEW, 0, 0, GVWndBtlResultView.CalcWidth(), GVWndBtlResultView.CalcHeight());
        MgrWnd.CreateWindow<GVWndBtlResultView>( pInfo );

        //遷移情報
        var pSceneInfo = new S_INFO_SCENE();
        pSceneInfo.VIEW_ID = ID_WND_RESULT_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //完了
        MgrScene.FinishBuild();
    }
}

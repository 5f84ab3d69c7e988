/*
 * Builds the briefing scene. Start resets the main camera, and BuildScene opens a GVWndBriefing
 * window and registers transition info before finishing.
 */
using UnityEngine;
/// <summary>
/// 出航海域決まって合戦情報配るだけ
/// </summary>
public class SceneBriefing : SceneBase
{
    //-----------------------------------
    public SceneBriefing() : base() { }
    //-----------------------------------
    void Start()
    {
        base.Start();
        //カメラ初期化
        MgrGVCamera.Inst.SetCurrentCamera(MgrGVCamera.E_KIND.MAIN);
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
    }
	//-----------------------------------
    void Update()
    {
        base.Update();
    }
    //-----------------------------------
    public override void BuildScene()
    {
        //ウィンドウ
        InfoWnd pWnd = new InfoWnd(51, 0, 0, 960, 600);
        // The window uses the fixed ID 51 and a fixed 960 by 600 size, instead of a generated ID
        // and CalcWidth or CalcHeight.
        MgrWnd.CreateWindow<GVWndBriefing>( pWnd );

        //遷移情報
        S_INFO_SCENE pInfoScene = new S_INFO_SCENE();
        // VIEW_ID is never set here, so the registered info carries the constructor's 0.
        MgrGVApp.RegSceneInfo( pInfoScene );

        //シーン作成完了
        MgrScene.FinishBuild();
    }
}

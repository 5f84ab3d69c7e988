using UnityEngine;

public class SceneLadderPVP : SceneBase
{
    //-----------------------------------
    public SceneLadderPVP() : base() { }
    //-----------------------------------
    void Start()
    {
        base.Start();

        //カメラ初期化
        MgrGVCamera.Inst.SetCurrentCamera( MgrGVCamera.E_KIND.MAIN );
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
        // The build completes at once, and no windows are created.
        MgrScene.FinishBuild();
    }
}

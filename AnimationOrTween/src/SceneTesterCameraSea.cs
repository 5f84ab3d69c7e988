/// <summary>
/// Scene that only points the main camera at its start position. Its BuildScene is empty, so it
/// opens no window and never calls MgrScene.FinishBuild.
/// </summary>
public class SceneTesterCameraSea : SceneBase
{
    public SceneTesterCameraSea()
    {
    }

    private void Start()
    {
        base.Start();
        MgrGVCamera.Inst.SetCurrentCamera(MgrGVCamera.E_KIND.MAIN);
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
    }

    private void Update()
    {
        base.Update();
    }

    public override void BuildScene()
    {
    }
}

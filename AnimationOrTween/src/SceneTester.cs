/// <summary>
/// Tester scene that opens one GVWndTesterView window under a newly allocated id and finishes the
/// build. It makes no camera setup and registers no scene info.
/// </summary>
public class SceneTester : SceneBase
{
    private int ID_WND_TESTER_VIEW = MgrWnd.GetNewWindowID();

    public SceneTester()
    {
    }

    private void Start()
    {
        base.Start();
    }

    private void Update()
    {
        base.Update();
    }

    public override void BuildScene()
    {
        InfoWnd IWI = new InfoWnd(ID_WND_TESTER_VIEW, 0, 0, GVWndTesterView.CalcWidth(), GVWndTesterView.CalcHeight());
        MgrWnd.CreateWindow<GVWndTesterView>(IWI);
        MgrScene.FinishBuild();
    }
}

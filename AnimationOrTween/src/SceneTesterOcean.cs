/// <summary>
/// Tester scene that plays the sea BGM, opens a GVWndTesterOceanView under a newly allocated id and
/// finishes the build. Start does no camera setup.
/// </summary>
public class SceneTesterOcean : SceneBase
{
    private int ID_TESTER_VIEW = MgrWnd.GetNewWindowID();

    public SceneTesterOcean()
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
        MgrGVBGM.Play(E_BGM.SEA);
        int I_W = GVWndTesterOceanView.CalcWidth();
        int I_H = GVWndTesterOceanView.CalcHeight();
        InfoWnd IWI = new InfoWnd(ID_TESTER_VIEW, 0, 0, I_W, I_H);
        MgrWnd.CreateWindow<GVWndTesterOceanView>(IWI);
        MgrScene.FinishBuild();
    }
}

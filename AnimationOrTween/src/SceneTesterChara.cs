/// <summary>
/// Tester scene that opens a GVWndTesterCharaView through an InfoWndC whose last argument is null.
/// It registers no scene info, then finishes the build. Start points the main camera at its start
/// position.
/// </summary>
public class SceneTesterChara : SceneBase
{
    private int ID_WND_TESTER_CHARA_VIEW = MgrWnd.GetNewWindowID();

    public SceneTesterChara()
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
        InfoWndC IWI = new InfoWndC(ID_WND_TESTER_CHARA_VIEW, 0, 0, GVWndTesterCharaView.CalcWidth(), GVWndTesterCharaView.CalcHeight(), null);
        MgrWnd.CreateWindow<GVWndTesterCharaView>(IWI);
        MgrScene.FinishBuild();
    }
}

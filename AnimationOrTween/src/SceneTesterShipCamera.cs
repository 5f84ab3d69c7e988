/// <summary>
/// Tester scene that opens a GVWndTesterShipCamera window sized by that window's own width and
/// height, then finishes the build. Start does no camera setup and no scene info is registered.
/// </summary>
public class SceneTesterShipCamera : SceneBase
{
    private int ID_TESTER_VIEW = MgrWnd.GetNewWindowID();

    public SceneTesterShipCamera()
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
        int I_W = GVWndTesterShipCamera.CalcWidth();
        int I_H = GVWndTesterShipCamera.CalcHeight();
        InfoWnd IWI = new InfoWnd(ID_TESTER_VIEW, 0, 0, I_W, I_H);
        MgrWnd.CreateWindow<GVWndTesterShipCamera>(IWI);
        MgrScene.FinishBuild();
    }
}

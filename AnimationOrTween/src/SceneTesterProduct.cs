/// <summary>
/// Tester scene that opens a GVWndTesterProductView through an InfoWndC whose last argument is
/// null. It then finishes the build without registering scene info. Start resets the main camera.
/// </summary>
public class SceneTesterProduct : SceneBase
{
    private int ID_WND_TESTER_PRODUCT_VIEW = MgrWnd.GetNewWindowID();

    public SceneTesterProduct()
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
        InfoWndC IWI = new InfoWndC(ID_WND_TESTER_PRODUCT_VIEW, 0, 0, GVWndTesterProductView.CalcWidth(), GVWndTesterProductView.CalcHeight(), null);
        MgrWnd.CreateWindow<GVWndTesterProductView>(IWI);
        MgrScene.FinishBuild();
    }
}

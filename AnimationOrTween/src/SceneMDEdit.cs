/// <summary>
/// Editor scene whose BuildScene picks one of two edit windows with the static DEBUG_INDEX, opens
/// it under a newly allocated window id, and then finishes the build.
/// </summary>
public class SceneMDEdit : SceneBase
{
    public static int DEBUG_INDEX = 1;

    public SceneMDEdit()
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
        // A value other than 1 or 2 creates no window, but FinishBuild below still runs. Both
        // cases size the window with GVMDWndEditDataView's width and height.
        switch (DEBUG_INDEX)
        {
            case 1:
                MgrWnd.CreateWindow<GVMDWndEditDataView>(new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, GVMDWndEditDataView.CalcWidth(), GVMDWndEditDataView.CalcHeight()));
                break;
            case 2:
                MgrWnd.CreateWindow<GVMDWndEdit2>(new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, GVMDWndEditDataView.CalcWidth(), GVMDWndEditDataView.CalcHeight()));
                break;
        }
        MgrScene.FinishBuild();
    }
}

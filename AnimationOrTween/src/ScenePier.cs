/// <summary>
/// Scene that adds the player status window, switches port info to PIER and opens the pier view.
/// Only after the window exists does it register the view's id as VIEW_ID and finish the build.
/// </summary>
public class ScenePier : SceneBase
{
    private int ID_WND_PIER_VIEW = MgrWnd.GetNewWindowID();

    public ScenePier()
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
        GVWndPlayerStatus.Create();
        // `as` gives null unless window 6 exists and is a GVWndPortInfo, so window 6 must be in
        // place by this line.
        GVWndPortInfo WPPI = MgrWnd.Find(6) as GVWndPortInfo;
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.PIER);
        InfoWnd IWI = new InfoWnd(ID_WND_PIER_VIEW, 0, 0, GVWndPierView.CalcWidth(), GVWndPierView.CalcHeight());
        MgrWnd.CreateWindow<GVWndPierView>(IWI);
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_PIER_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        MgrScene.FinishBuild();
    }
}

/// <summary>
/// Scene that adds the player status window, switches port info to UR_SCOUT and opens the UR scout
/// view. It then registers that view's id as VIEW_ID and finishes the build.
/// </summary>
public class SceneURScout : SceneBase
{
    private int ID_WND_UR_SCOUT_VIEW = MgrWnd.GetNewWindowID();

    public SceneURScout()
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
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.UR_SCOUT);
        InfoWnd IWI = new InfoWnd(ID_WND_UR_SCOUT_VIEW, 0, 0, GVWndURScoutView.CalcWidth(), GVWndURScoutView.CalcHeight());
        MgrWnd.CreateWindow<GVWndURScoutView>(IWI);
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_UR_SCOUT_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        MgrScene.FinishBuild();
    }
}

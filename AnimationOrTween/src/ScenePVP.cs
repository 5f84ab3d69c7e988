/// <summary>
/// Scene that registers its PVP view window id as VIEW_ID, adds the player status window, switches
/// port info to PVP, opens the PVP view and finishes the build.
/// </summary>
public class ScenePVP : SceneBase
{
    private int ID_WND_PVP_VIEW = MgrWnd.GetNewWindowID();

    public ScenePVP()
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
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_PVP_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        GVWndPlayerStatus.Create();
        // `as` gives null unless window 6 exists and is a GVWndPortInfo, so window 6 must be in
        // place by this line.
        GVWndPortInfo WPPI = MgrWnd.Find(6) as GVWndPortInfo;
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.PVP);
        InfoWnd IWI = new InfoWnd(ID_WND_PVP_VIEW, 0, 0, GVWndPVPView.CalcWidth(), GVWndPVPView.CalcHeight());
        MgrWnd.CreateWindow<GVWndPVPView>(IWI);
        MgrScene.FinishBuild();
    }
}

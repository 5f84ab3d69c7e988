/// <summary>
/// Scene that starts the main BGM, then registers its view id as VIEW_ID. It adds the player status
/// window, switches port info to MILLIANAIRE, opens the millionaire view and finishes the build.
/// </summary>
public class SceneMillionaire : SceneBase
{
    private int ID_WND_MILLIONAIRE_VIEW = MgrWnd.GetNewWindowID();

    public SceneMillionaire()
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
        MgrGVBGM.PlayMain();
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_MILLIONAIRE_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        GVWndPlayerStatus.Create();
        // `as` gives null unless window 6 exists and is a GVWndPortInfo, so window 6 must be in
        // place by this line.
        GVWndPortInfo WPPI = MgrWnd.Find(6) as GVWndPortInfo;
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.MILLIANAIRE);
        InfoWnd IWI = new InfoWnd(ID_WND_MILLIONAIRE_VIEW, 0, 0, GVWndMillionaireView.CalcWidth(), GVWndMillionaireView.CalcHeight());
        MgrWnd.CreateWindow<GVWndMillionaireView>(IWI);
        MgrScene.FinishBuild();
    }
}

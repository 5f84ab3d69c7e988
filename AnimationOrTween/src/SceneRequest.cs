/// <summary>
/// Scene that registers its request view id as VIEW_ID, adds the player status window, switches
/// port info to QUEST, opens the request view and finishes the build.
/// </summary>
public class SceneRequest : SceneBase
{
    private int ID_WND_REQUEST_VIEW = MgrWnd.GetNewWindowID();

    public SceneRequest()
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
        // The main BGM starts only when the cached transit is BAR. For any other transit this
        // scene makes no BGM call.
        if (MgrGVPlayer.CACHE.REQUEST_TRANSIT == GVWndRequestView.E_TRANSIT.BAR)
        {
            MgrGVBGM.PlayMain();
        }
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_REQUEST_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        GVWndPlayerStatus.Create();
        // `as` gives null unless window 6 exists and is a GVWndPortInfo, so window 6 must be in
        // place by this line.
        GVWndPortInfo WPPI = MgrWnd.Find(6) as GVWndPortInfo;
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.QUEST);
        InfoWnd IWI = new InfoWnd(ID_WND_REQUEST_VIEW, 0, 0, GVWndRequestView.CalcWidth(), GVWndRequestView.CalcHeight());
        MgrWnd.CreateWindow<GVWndRequestView>(IWI);
        MgrScene.FinishBuild();
    }
}

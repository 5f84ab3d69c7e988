/// <summary>
/// Scene that adds the player status window and sets port info to MARKET first, then opens the
/// market view. After that it registers the view's window id as VIEW_ID and finishes the build.
/// </summary>
public class SceneMarket : SceneBase
{
    private int ID_WND_MARKET_VIEW = MgrWnd.GetNewWindowID();

    public SceneMarket()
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
        // The window id here is the same fixed 6 that the other port-info scenes look up.
        GVWndPortInfo WPPI = MgrWnd.Find(6) as GVWndPortInfo;
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.MARKET);
        InfoWnd IWI = new InfoWnd(ID_WND_MARKET_VIEW, 0, 0, GVWndMarketView.CalcWidth(), GVWndMarketView.CalcHeight());
        MgrWnd.CreateWindow<GVWndMarketView>(IWI);
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_MARKET_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        MgrScene.FinishBuild();
    }
}

/// <summary>
/// Scene that registers its lot view window id as the scene's VIEW_ID, opens that window, adds the
/// player status window, and switches the port info window to LOT before it finishes the build.
/// </summary>
public class SceneLot : SceneBase
{
    private int ID_WND_LOT_VIEW = MgrWnd.GetNewWindowID();

    public SceneLot()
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
        SIS.VIEW_ID = ID_WND_LOT_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        InfoWnd IWI = new InfoWnd(ID_WND_LOT_VIEW, 0, 0, GVWndLotView.CalcWidth(), GVWndLotView.CalcHeight());
        MgrWnd.CreateWindow<GVWndLotView>(IWI);
        GVWndPlayerStatus.Create();
        // `as` gives null unless window 6 exists and is a GVWndPortInfo, so window 6 must be in
        // place by this line.
        GVWndPortInfo WPPI = MgrWnd.Find(6) as GVWndPortInfo;
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.LOT);
        MgrScene.FinishBuild();
    }
}

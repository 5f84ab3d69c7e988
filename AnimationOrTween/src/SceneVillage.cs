/// <summary>
/// Scene that starts the main BGM, adds the player status window, switches port info to VILLAGE and
/// opens the village view. It swaps window 16 for a SEA3D footer, registers the view id as VIEW_ID
/// and finishes the build.
/// </summary>
public class SceneVillage : SceneBase
{
    private int ID_WND_VILLAGE_VIEW = MgrWnd.GetNewWindowID();

    public SceneVillage()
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
        GVWndPlayerStatus.Create();
        GVWndPortInfo WPPI = MgrWnd.Find(6) as GVWndPortInfo;
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.VILLAGE);
        InfoWnd IWI = new InfoWnd(ID_WND_VILLAGE_VIEW, 0, 0, GVWndVillageView.CalcWidth(), GVWndVillageView.CalcHeight());
        MgrWnd.CreateWindow<GVWndVillageView>(IWI);
        // Window 16 is destroyed right before the SEA3D footer is created, the same pair of steps
        // the sea scene runs.
        MgrWnd.FindDestroy(16);
        GVWndViewBase.CreateFooterB(GVWndViewBase.E_VIEW_TYPE.SEA3D);
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_VILLAGE_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        MgrScene.FinishBuild();
    }
}

/// <summary>
/// Scene that adds the player status window, switches port info to ARRIVAL and opens the voyage
/// result view. It then registers that view's id as VIEW_ID and finishes the build.
/// </summary>
public class SceneVoyageResult : SceneBase
{
    private int ID_WND_VOYAGE_RESULT = MgrWnd.GetNewWindowID();

    public SceneVoyageResult()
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
        GVWndPortInfo WPPI = MgrWnd.Find(6) as GVWndPortInfo;
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.ARRIVAL);
        // The same ID_WND_VOYAGE_RESULT is used for the window and for SIS.VIEW_ID below, linking
        // the registered scene to this view.
        MgrWnd.CreateWindow<GVWndVoyageResultView>(new InfoWnd(ID_WND_VOYAGE_RESULT, 0, 0, GVWndVoyageResultView.CalcWidth(), GVWndVoyageResultView.CalcHeight()));
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_VOYAGE_RESULT;
        MgrGVApp.RegSceneInfo(SIS);
        MgrScene.FinishBuild();
    }

    /// <summary>
    /// Calls to this method are compiled away unless the DEBUG_GUI symbol is defined.
    /// </summary>
    [System.Diagnostics.Conditional("DEBUG_GUI")]
    private void DebugCameraSeaMenu()
    {
        CameraSea CSM = MgrGVCamera.Inst.GetCameraSeaMain();
        if (CSM != null)
        {
        }
    }
}

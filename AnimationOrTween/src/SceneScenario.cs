/// <summary>
/// Scene that opens the scenario window in normal or replay mode, registers a scene info with no
/// VIEW_ID, and finishes the build.
/// </summary>
public class SceneScenario : SceneBase
{
    public SceneScenario()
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
        // The main BGM starts only when the previous scene id was 19.
        if (MgrScene.Inst.PREV == 19)
        {
            MgrGVBGM.PlayMain();
        }
        // This uses a fixed window id of 51 and a fixed 960 by 600 size instead of an allocated
        // id.
        InfoWnd IWI = new InfoWnd(51, 0, 0, 960, 600);
        GVWPScenario WP = null;
        // REPLAY mode is chosen when the app's reserved command is scenario playback, and NORMAL
        // otherwise. The mode reaches the window through PARAM.
        if (MgrGVApp.RESERVE_COM == E_COM_RESERVE.SCENARIO_PLAY_BACK)
        {
            WP = new GVWPScenario(GVWPScenario.E_MODE.REPLAY);
        }
        else
        {
            WP = new GVWPScenario(GVWPScenario.E_MODE.NORMAL);
        }
        IWI.PARAM = WP;
        MgrWnd.CreateWindow<GVWndScenario>(IWI);
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        MgrGVApp.RegSceneInfo(SIS);
        MgrScene.FinishBuild();
    }
}

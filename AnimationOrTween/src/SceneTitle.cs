/// <summary>
/// Title scene that resets the SDK's proto session id in Start. BuildScene registers scene info
/// with no VIEW_ID, opens the title view and finishes the build.
/// </summary>
public class SceneTitle : SceneBase
{
    private int ID_WND_TITLE_VIEW = MgrWnd.GetNewWindowID();

    public SceneTitle()
    {
    }

    private void Start()
    {
        base.Start();
        MgrGVCamera.Inst.SetCurrentCamera(MgrGVCamera.E_KIND.MAIN);
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
        CayenneSDK.Inst.setProtoSessionID("0");
    }

    private void Update()
    {
        base.Update();
    }

    public override void BuildScene()
    {
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        MgrGVApp.RegSceneInfo(SIS);
        InfoWnd IWI = new InfoWnd(ID_WND_TITLE_VIEW, 0, 0, GVWndTitleView.CalcWidth(), GVWndTitleView.CalcHeight());
        MgrWnd.CreateWindow<GVWndTitleView>(IWI);
        MgrScene.FinishBuild();
        // Login is started after FinishBuild, and only when the SDK reports a logged-out state.
        if (CayenneSDK.Inst.isLogout() == true)
        {
            CayenneSDK.Inst.doLogin();
        }
    }
}

/// <summary>
/// Scene that opens one window sized by GVWndLogoExView, counts Update calls, and asks for scene 2
/// once the count reaches 160. Start points the main camera at its start position.
/// </summary>
public class SceneLogoEx : SceneBase
{
    private int ID_WND_LOGO_EX_VIEW = MgrWnd.GetNewWindowID();

    private int iTimeCount;

    public SceneLogoEx()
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
        iTimeCount++;
        GoToNextSceneIfNeed();
    }

    public override void BuildScene()
    {
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_LOGO_EX_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        InfoWnd IWI = new InfoWnd(ID_WND_LOGO_EX_VIEW, 0, 0, GVWndLogoExView.CalcWidth(), GVWndLogoExView.CalcHeight());
        MgrWnd.CreateWindow<GVWndLogoExView>(IWI);
        MgrScene.FinishBuild();
    }

    private void GoToNextSceneIfNeed()
    {
        // The count starts at 0 and goes up before this check, so the 160th Update asks for scene
        // 2. Resetting it to 0 means another request follows 160 Updates later if the scene is
        // still running.
        if (this.iTimeCount < 160)
        {
            return;
        }
        MgrScene.SetNext(2);
        this.iTimeCount = 0;
    }
}

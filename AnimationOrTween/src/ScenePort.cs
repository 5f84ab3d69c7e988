/// <summary>
/// Scene for the player's current point. BuildScene starts the main BGM and first sends the player
/// to another scene when a name or invite code is still needed, a log is unread, or a scenario is
/// active. Otherwise it chooses a port, ruin or sea view window from the kind of the fleet's
/// POINT_ID. It registers ID_WND_PORT_VIEW as VIEW_ID and adds a quest chat entry before finishing
/// the build.
/// </summary>
public class ScenePort : SceneBase
{
    private int ID_WND_PORT_VIEW = MgrWnd.GetNewWindowID();

    public ScenePort()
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
        // These checks run in this order and the first match wins. Each early return leaves
        // without calling MgrScene.FinishBuild, after the main BGM has already started.
        if (TBL_TUTORIAL.IsNeedName())
        {
            MgrScene.SetNext(25);
            return;
        }
        if (TBL_TUTORIAL.IsNeedInviteCode())
        {
            MgrScene.SetNext(32);
            return;
        }
        if (MgrGVPlayer.LOG.IsUnread())
        {
            MgrScene.SetNext(13);
            return;
        }
        if (MgrGVQuest.GetActiveScenario() != null)
        {
            MgrGVQuest.MoveToScenario();
            return;
        }
        GVWndPlayerStatus.Create();
        GVWndPortInfo WPPI = MgrWnd.Find(6) as GVWndPortInfo;
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.PORT);
        int WPPI_ID = MgrGVPlayer.FLEET.POINT_ID;
        GVWndPortViewBase.E_PORT_VIEW_KIND E_PV = GVWndPortViewBase.GetPortKind(WPPI_ID);
        InfoWnd IWI = new InfoWnd(ID_WND_PORT_VIEW, 0, 0, GVWndPortViewBase.CalcWidth(), GVWndPortViewBase.CalcHeight());
        // A kind outside these six cases creates no view window, yet the scene info below still
        // registers ID_WND_PORT_VIEW.
        switch (E_PV)
        {
            case GVWndPortViewBase.E_PORT_VIEW_KIND.PORT:
            case GVWndPortViewBase.E_PORT_VIEW_KIND.EVENT_PORT:
            case GVWndPortViewBase.E_PORT_VIEW_KIND.DEPOT:
                MgrWnd.CreateWindow<GVWndPortView>(IWI);
                break;
            case GVWndPortViewBase.E_PORT_VIEW_KIND.RUIN:
            case GVWndPortViewBase.E_PORT_VIEW_KIND.EVENT_RUIN:
                MgrWnd.CreateWindow<GVWndRuinView>(IWI);
                break;
            case GVWndPortViewBase.E_PORT_VIEW_KIND.SEA:
                MgrWnd.CreateWindow<GVWndSeaView>(IWI);
                break;
        }
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_PORT_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        MgrGVQuest.Inst.AddQuestChatOther(true);
        MgrScene.FinishBuild();
    }

    [System.Diagnostics.Conditional("DEBUG_GUI")]
    private void CheckDebugKey()
    {
    }
}

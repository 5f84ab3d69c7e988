/// <summary>
/// Skill tester scene.
/// </summary>
public class SceneTesterSkill : SceneBase
{
    /// <summary>
    /// The window id is requested from MgrWnd when the scene object is created, so it is already
    /// set when BuildScene passes it to InfoWndC.
    /// </summary>
    private int ID_WND_TESTER_SKILL_VIEW = MgrWnd.GetNewWindowID();

    public SceneTesterSkill()
    {
    }

    private void Start()
    {
        base.Start();
        // Runs after the base start-up and switches to the main camera before resetting its
        // position.
        MgrGVCamera.Inst.SetCurrentCamera(MgrGVCamera.E_KIND.MAIN);
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
    }

    private void Update()
    {
        base.Update();
    }

    public override void BuildScene()
    {
        // Built with InfoWndC and not registered.
        InfoWndC IWI = new InfoWndC(ID_WND_TESTER_SKILL_VIEW, 0, 0, GVWndTesterSkillView.CalcWidth(), GVWndTesterSkillView.CalcHeight(), null);
        MgrWnd.CreateWindow<GVWndTesterSkillView>(IWI);
        // The build ends right after the tester window is created.
        MgrScene.FinishBuild();
    }
}

/// <summary>
/// Scene that adds the player status window, switches port info to SERIAL and opens the serial
/// view. It then registers that view's id as VIEW_ID and finishes the build.
/// </summary>
public class SceneSerial : SceneBase
{
    private int ID_WND_SERIAL_VIEW = MgrWnd.GetNewWindowID();

    public SceneSerial()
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
        // `as` gives null unless window 6 exists and is a GVWndPortInfo, so window 6 must be in
        // place by this line.
        GVWndPortInfo WPPI = MgrWnd.Find(6) as GVWndPortInfo;
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.SERIAL);
        InfoWnd IWI = new InfoWnd(ID_WND_SERIAL_VIEW, 0, 0, GVWndSerialView.CalcWidth(), GVWndSerialView.CalcHeight());
        MgrWnd.CreateWindow<GVWndSerialView>(IWI);
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_SERIAL_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        MgrScene.FinishBuild();
    }
}

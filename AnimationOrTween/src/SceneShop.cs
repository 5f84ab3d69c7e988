/// <summary>
/// Scene that adds the player status window, switches port info to SHOP and opens the shop view. It
/// then registers that view's id as VIEW_ID and finishes the build.
/// </summary>
public class SceneShop : SceneBase
{
    private int ID_WND_SHOP_VIEW = MgrWnd.GetNewWindowID();

    public SceneShop()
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
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.SHOP);
        InfoWnd IWI = new InfoWnd(ID_WND_SHOP_VIEW, 0, 0, GVWndShopView.CalcWidth(), GVWndShopView.CalcHeight());
        MgrWnd.CreateWindow<GVWndShopView>(IWI);
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        SIS.VIEW_ID = ID_WND_SHOP_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        MgrScene.FinishBuild();
    }
}

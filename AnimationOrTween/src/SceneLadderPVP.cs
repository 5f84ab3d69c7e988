/*
 * Builds the ladder PvP scene. Start runs the shared SceneBase startup and then sets the main
 * camera. BuildScene registers scene info, creates the status and port-info windows and the ladder
 * view, then marks the build finished.
 */
using UnityEngine;

public class SceneLadderPVP : SceneBase
{
    private int ID_WND_LADDER_PVP_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneLadderPVP() : base() { }
    //-----------------------------------
    void Start()
    {
        // BuildScene may run inside this call, before the camera is set.
        base.Start();

        //カメラ初期化
        MgrGVCamera.Inst.SetCurrentCamera( MgrGVCamera.E_KIND.MAIN );
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
    }
    //-----------------------------------
    void Update()
    {
        base.Update();
    }
    //-----------------------------------
    public override void BuildScene()
    {
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        // Matches the ID given to the ladder view window below.
        SIS.VIEW_ID = ID_WND_LADDER_PVP_VIEW;
        MgrGVApp.RegSceneInfo(SIS);
        GVWndPlayerStatus.Create();
        GVWndPortInfo WPPI = MgrWnd.Find(6) as GVWndPortInfo;
        // Window 6 is used unchecked after the as-cast, so it must be a GVWndPortInfo.
        WPPI.Change(GVWndPortInfo.E_INFO_TYPE.LADDER);
        InfoWnd IWI = new InfoWnd(ID_WND_LADDER_PVP_VIEW, 0, 0, GVWndLadderPVPView.CalcWidth(), GVWndLadderPVPView.CalcHeight());
        MgrWnd.CreateWindow<GVWndLadderPVPView>(IWI);
        MgrScene.FinishBuild();
    }
}

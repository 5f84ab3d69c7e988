/*
 * Tester scene that builds a fixed SUNNY, IBERIA sky and a field ocean at the origin, then opens
 * the terrain tester view and finishes the build.
 */
using UnityEngine;

public class SceneTesterTerrain : SceneBase
{
    private int ID_WND_TESTER_VIEW = MgrWnd.GetNewWindowID();

    public SceneTesterTerrain()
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
        MgrGVSky.Inst.Create(E_WEATHER.SUNNY, E_CULTURE_OCEAN.IBERIA, false);
        // The color mode and the ocean below both take MgrGVSky.SKY_KIND, which is read after the
        // sky is created above.
        E_OCEAN_COLOR E_O_C = MgrGVOcean.GetColorMode(MgrGVSky.SKY_KIND);
        MgrGVOcean.Inst.Create(E_OCEAN.FIELD, Vector3.zero, E_CULTURE_OCEAN.IBERIA, MgrGVSky.SKY_KIND, E_O_C);
        InfoWnd IWI = new InfoWnd(ID_WND_TESTER_VIEW, 0, 0, GVWndTesterTerrainView.CalcWidth(), GVWndTesterTerrainView.CalcHeight());
        MgrWnd.CreateWindow<GVWndTesterTerrainView>(IWI);
        MgrScene.FinishBuild();
    }
}

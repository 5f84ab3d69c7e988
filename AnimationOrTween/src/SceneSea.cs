/*
 * Sea scene that uses the SEA_MAIN camera. BuildScene plays the sea BGM and asks for scene 6 when
 * no log is unread. Otherwise it builds sky and ocean for the sea map of the first unread log and
 * readies field events and sailing. It then replaces window 16 with a SEA3D footer and finishes
 * the build.
 */
using UnityEngine;

public class SceneSea : SceneBase
{
    public SceneSea()
    {
    }

    private void Start()
    {
        base.Start();
        MgrGVCamera.Inst.SetCurrentCamera(MgrGVCamera.E_KIND.SEA_MAIN);
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
    }

    private void Update()
    {
        base.Update();
    }

    private void OnLevelWasLoaded()
    {
    }

    public override void BuildScene()
    {
        MgrGVBGM.Play(E_BGM.SEA);
        if (MgrGVPlayer.LOG.IsUnread() == false)
        {
            MgrScene.SetNext(6);
            return;
        }
        S_INFO_LOG S_L = MgrGVPlayer.LOG.GetFirstUnread();
        // The sea map id falls back to the fleet's SEAMAP_ID when GetFirstUnread returns null.
        int I_S_ID = S_L != null ? S_L.SEAMAP_START_ID : MgrGVPlayer.FLEET.SEAMAP_ID;
        E_WEATHER E_W = MgrGVSky.GetSuitWeather(I_S_ID);
        MgrGVSky.Inst.Create(E_W, E_CULTURE_OCEAN.IBERIA, false);
        E_OCEAN_COLOR E_O_C = MgrGVOcean.GetColorMode(MgrGVSky.SKY_KIND);
        // The ocean culture defaults to IBERIA and is replaced by the sea's fix data OCEAN_KIND
        // when that data exists. The sky above is always created with IBERIA.
        E_CULTURE_OCEAN E_C = E_CULTURE_OCEAN.IBERIA;
        S_FIX_SEA S_S_F = MgrGVFix.FindDataSea(I_S_ID);
        if (S_S_F != null)
        {
            E_C = (E_CULTURE_OCEAN)S_S_F.OCEAN_KIND;
        }
        if (MgrGVBattle2.DEBUG)
        {
            // UnityEngine.Random.Range with int arguments excludes its maximum, so debug mode
            // picks a culture value from 1 to 13.
            E_C = (E_CULTURE_OCEAN)UnityEngine.Random.Range(1, 14);
        }
        MgrGVOcean.Inst.Create(E_OCEAN.FIELD, Vector3.zero, E_C, MgrGVSky.SKY_KIND, E_O_C);
        MgrGVEventField.Inst.Ready();
        MgrGVSailing.Inst.Init();
        MgrWnd.FindDestroy(16);
        GVWndViewBase.CreateFooterB(GVWndViewBase.E_VIEW_TYPE.SEA3D);
        S_INFO_SCENE SIS = new S_INFO_SCENE();
        MgrGVApp.RegSceneInfo(SIS);
        MgrScene.FinishBuild();
    }
}

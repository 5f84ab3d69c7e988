/*
 * Builds the battle scene. After SceneBase startup it selects the battle camera, and BuildScene
 * plays battle music, creates the sky and the battle ocean, initializes and begins the battle, and
 * finishes the build.
 */
using UnityEngine;

public class SceneBattle : SceneBase
{
    //-----------------------------------
    public SceneBattle() : base() { }
    //-----------------------------------
    void Start()
    {
        base.Start();

        //画面，カメラの初期化
        MgrGVCamera.Inst.SetCurrentCamera( MgrGVCamera.E_KIND.BTL_MAIN );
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
        //BGM
        MgrGVBGM.Play( E_BGM.BATTLE );

        //空
        MgrGVSky.Inst.Create( MgrGVSky.WEATHER, E_CULTURE_OCEAN.IBERIA, true );
        //海
        //海域IDから文化圏を算出
        var eCulOcean = E_CULTURE_OCEAN.IBERIA;
        int nSea = MgrGVPlayer.FLEET.SEAMAP_ID;
        var pSea = MgrGVFix.FindDataSea(nSea);
        if (pSea != null)
        {
            // If FindDataSea returns null for SEAMAP_ID, the IBERIA default is kept; otherwise
            // OCEAN_KIND is cast straight to the enum.
            eCulOcean = (E_CULTURE_OCEAN)pSea.OCEAN_KIND;
        }

        // デバッグ用に海の色を変える場合はここをいじってください
        if (MgrGVBattle2.DEBUG)
        {
            // Random.Range with int bounds excludes the upper bound, so this picks a value from 1
            // to 13.
            eCulOcean = (E_CULTURE_OCEAN)Random.Range(1, 14); //0は常に欠番。
        }

        // SKY_KIND is read after the sky is created above, and the same value feeds both the color
        // mode and the ocean.
        E_OCEAN_COLOR eColorMode = MgrGVOcean.GetColorMode( MgrGVSky.SKY_KIND );
        MgrGVOcean.Inst.Create( E_OCEAN.BATTLE, Vector3.zero,
            eCulOcean, MgrGVSky.SKY_KIND, eColorMode );

        //バトル情報初期化
        if (!MgrGVBattle2.InitBattle())
        {
            Debug.LogError("InitBattle Failed.");
        }
        // 本当は「開始」の直前まで同期したかったんだけど、面倒臭かったのでここで
        MgrGVBattle2.BeginBattle();

        //シーン作成完了
        MgrScene.FinishBuild();
    }
}

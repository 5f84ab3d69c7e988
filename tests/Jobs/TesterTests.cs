using System.Linq;
using UnityEngine;
using Xunit;

// Tester scenes: debug viewers the master-data editor moves to. Their 3D art is blank
// placeholders; a viewer works when its window opens and its controls act.
[Collection("Game")]
public class TesterTests
{
    readonly StartRun run;

    public TesterTests(StartRun run)
    {
        this.run = run;
    }

    // Each viewer's scene builds its window without an error.
    [Theory]
    [InlineData(E_SYS_SCENE.TESTER_CHARA, "[GVWndTesterCharaView]")]
    [InlineData(E_SYS_SCENE.TESTER_TERRAIN, "[GVWndTesterTerrainView]")]
    [InlineData(E_SYS_SCENE.TESTER_PRODUCT, "[GVWndTesterProductView]")]
    [InlineData(E_SYS_SCENE.TESTER_OCEAN, "[GVWndTesterOceanView]")]
    [InlineData(E_SYS_SCENE.TESTER_SHIP_CAMERA, "[GVWndTesterShipCamera]")]
    [InlineData(E_SYS_SCENE.TESTER_SKILL, "[GVWndTesterSkillView]")]
    public void Tester_ViewerOpens(E_SYS_SCENE scene, string window)
    {
        int errors = Engine.ErrorCount;
        string screen = JobSteps.Open(run, scene);
        Assert.Contains(window, screen);
        JobSteps.NoErrorsSince(errors);
    }

    // The ship tester's sky buttons: ＋ gives the next sky, － the one before, wrapping from the
    // first to the last. (Opening it lists the effects, and MgrGVEffect.GetKind logs each effect
    // it has no kind for.)
    [Fact]
    public void Tester_SkyButtons_StepTheSky_WrappingAtTheFirst()
    {
        int errors = Engine.ErrorCount;
        string screen = JobSteps.Open(run, E_SYS_SCENE.TESTER);
        Assert.Contains("[GVWndTesterView]", screen);
        Assert.All(Engine.Errors.Skip(errors), e => Assert.StartsWith("No Effect Kind:", e));
        errors = Engine.ErrorCount;
        Assert.Equal(MgrGVSky.E_SKY_KIND.SUNNY, MgrGVSky.SKY_KIND);

        run.Continue("--frames", "10", "--tap", "2", "100", "590");			// ＋
        Assert.Equal(MgrGVSky.E_SKY_KIND.SUNNY_CLOUDY, MgrGVSky.SKY_KIND);
        run.Continue("--frames", "20", "--tap", "2", "184", "590", "--tap", "10", "128", "590");	// － twice (after the sky's name, which sets where it is)
        Assert.Equal(MgrGVSky.E_SKY_KIND.STORM, MgrGVSky.SKY_KIND);
        JobSteps.NoErrorsSince(errors);
    }

    // The character tester's buttons step the officer on the left and the background shown.
    [Fact]
    public void TesterChara_Buttons_StepOfficerAndBackground()
    {
        string screen = JobSteps.Open(run, E_SYS_SCENE.TESTER_CHARA);
        Assert.Contains("label \"OFF.1\"", screen);
        Assert.Contains("label \"Fac.1\"", screen);
        int errors = Engine.ErrorCount;

        screen = run.Continue("--frames", "40", "--tap", "5", "487", "513", "--tap", "25", "37", "513");
        Assert.Contains("label \"Fac.2\"", screen);
        Assert.DoesNotContain("label \"OFF.1\"", screen);
        JobSteps.NoErrorsSince(errors);
    }
}

using System.Linq;
using UnityEngine;
using Xunit;

// Village. The port's village button (FUNC_BTN_VILLAGE: VILLAGE_MOVE, action 1, whose reply
// takes the fleet to the village) sits where the village view keeps its own.
[Collection("Game")]
public class VillageTests
{
    readonly StartRun run;

    public VillageTests(StartRun run)
    {
        this.run = run;
    }

    void PortVillageCommand()
    {
        Assert.IsType<GVWndPortView>(MgrGVApp.GetView());
        run.Continue("--frames", "20", "--tap", "5", "895", "110");
    }

    // VILLAGE_MOVE takes the fleet to the village, its plots from the reply; a tap on the empty
    // first plot asks VILLAGE_BUILD_READY for it and the build window lists the reply's buildings;
    // the one chosen goes out in VILLAGE_BUILD and the reply's plot is the player's; the village
    // button (VILLAGE_MOVE, action 2) goes back to the port.
    [Fact]
    public void Village_FromPort_BuildOnEmptyPlot_BackToPort()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        int errors = Engine.ErrorCount;
        PortVillageCommand();
        string screen = run.Continue("--frames", "60");
        Assert.Equal(1, (int)JobSteps.Last(run, "VILLAGE_MOVE")["ACTION"]);
        Assert.Equal("SceneVillage", Engine.ActiveSceneName);
        Assert.Contains("[GVWndVillageView]", screen);
        Assert.Equal(2, MgrGVPlayer.VILLAGE.OBJ_ARRAY.Count);

        screen = run.Continue("--frames", "60", "--tap", "10", "364", "368");	// the first plot's middle
        Assert.Equal(1, (int)JobSteps.Last(run, "VILLAGE_BUILD_READY")["INDEX"]);
        Assert.Contains("[GVWndVillageBuild]", screen);
        Assert.Contains("label \"3\"", screen);

        screen = run.Continue("--frames", "60", "--tap", "10", "320", "440");	// building 3
        Assert.Equal(3, (int)JobSteps.Last(run, "VILLAGE_BUILD")["BUILD_ID"]);
        Assert.Equal(1, (int)JobSteps.Last(run, "VILLAGE_BUILD")["INDEX"]);
        Assert.Equal(3, MgrGVPlayer.VILLAGE.FindInfo(1).BUILD_ID);
        Assert.DoesNotContain("[GVWndVillageBuild]", screen);

        run.Continue("--frames", "60", "--tap", "10", "895", "110");
        Assert.Equal(2, (int)JobSteps.Last(run, "VILLAGE_MOVE")["ACTION"]);
        Assert.Equal("ScenePort", Engine.ActiveSceneName);
        JobSteps.NoErrorsSince(errors);
    }

    // Only a move the server carried out (ACTION 1 in the reply) takes the fleet to the village.
    [Fact]
    public void Village_MoveNotCarriedOut_StaysInPort()
    {
        JobSteps.Open(run, E_SYS_SCENE.PORT);
        int errors = Engine.ErrorCount;
        using (new JobSteps.Reply("VILLAGE_MOVE", "{\"ACTION\":0}"))
        {
            PortVillageCommand();
            run.Continue("--frames", "60");
        }
        Assert.Equal(1, (int)JobSteps.Last(run, "VILLAGE_MOVE")["ACTION"]);
        Assert.Equal("ScenePort", Engine.ActiveSceneName);
        JobSteps.NoErrorsSince(errors);
    }
}

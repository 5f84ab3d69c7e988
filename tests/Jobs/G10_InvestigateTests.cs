using Xunit;

// G10, investigate: the scene the menus move to builds its view under the player's header, which
// shows where the fleet lies.
[Collection("Game")]
public class G10_InvestigateTests
{
    readonly StartRun run;

    public G10_InvestigateTests(StartRun run)
    {
        this.run = run;
    }

    [Fact]
    public void G10_Investigate_OpensItsViewUnderThePlayersHeader()
    {
        int errors = UnityEngine.Engine.ErrorCount;
        string screen = run.GoTo(E_SYS_SCENE.INVESTIGATE);
        Assert.Contains("[GVWndInvestigateView]", screen);
        Assert.Contains("[GVWndPlayerStatus]", screen);
        Assert.Contains("label \"Port Haven\"", screen);
        Assert.Equal(errors, UnityEngine.Engine.ErrorCount);
    }
}

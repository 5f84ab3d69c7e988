using System.Linq;
using UnityEngine;
using Xunit;

// Ruins: the departure chart shows Lighthouse Isle, a ruin point; tapped, its confirm's Yes
// sets the course and Set sail sends DEPT_EXEC_PORT there. After the voyage the port is the ruin
// view, which asks OFFICER_COLLECTION_CHECK (a set in the fleet cuts the investigate's water by
// one). Its dig is off while the Old Lighthouse is still being surveyed; investigate and Yes send
// INVESTIGATE_EXEC, whose reply completes the survey and shows it.
[Collection("Game")]
public class InvestigateTests
{
    readonly StartRun run;

    public InvestigateTests(StartRun run)
    {
        this.run = run;
    }

    [Fact]
    public void Ruin_SailedToFromTheChart_IsTheRuinView_InvestigateCompletesTheSurvey()
    {
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        bool firstEntry = MgrGVPlayer.POINT_BASE_LIST.FindFromBase(203) == null;		// no earlier test has been there
        try
        {
            string chart = run.Continue("--frames", "170", "--tap", "30", "923", "504");
            Assert.Contains("tap 462,201\n  sprite BTN_CHART_LAND", chart);

            // The isle, its confirm's Yes, Set sail, Yes.
            string sail = run.Continue("--frames", "260", "--tap", "10", "462", "201", "--tap", "90", "323", "239", "--tap", "160", "851", "65", "--print", "240", "--tap", "250", "392", "253");
            Assert.Contains("label \"Head for Lighthouse Isle?\"", sail);
            Assert.Equal(203, (int)JobSteps.Last(run, "DEPT_EXEC_PORT")["PORT_ID"]);

            for (int i = 0; i < 3000 && !(Engine.ActiveSceneName == "SceneVoyageResult" && MgrScene.Inst.isBUILD && !MgrScene.IsCHANGE); i++) Engine.RunFrame(1f / 60f);
            run.Continue("--frames", "150", "--tap", "120", "480", "253");
            string ruin = run.Continue("--frames", "200", "--tap", "20", "907", "20");
            Assert.Contains("[GVWndRuinView]", ruin);
            Assert.Contains("label \"Lighthouse Isle\"", ruin);
            Assert.Contains("label \"Old Lighthouse\"", ruin);
            Assert.Contains("label \"60%\"", ruin);
            Assert.Equal("OFFICER_COLLECTION_CHECK", run.Sent().Last());

            // Dig, off before the survey is done: nothing opens.
            Assert.DoesNotContain("[GVWndRuinList]", run.Continue("--frames", "60", "--tap", "5", "795", "504"));

            string asked = run.Continue("--frames", "60", "--tap", "5", "859", "504");
            Assert.Contains("Search the ruins for 4 water?", JobSteps.Text(asked));
            string result = run.Continue("--frames", "420", "--tap", "5", "392", "277");
            Assert.Equal("INVESTIGATE_EXEC", run.Sent().Last());
            Assert.Contains("[GVWndRuinInvestigate]", result);
            Assert.Contains("The survey of Old Lighthouse is complete.", JobSteps.Text(result));
            Assert.Equal(91, MgrGVPlayer.STATUS.WATER);
            Assert.Equal(E_DIG_RUIN_SEARCH.COMPLETE, MgrGVPlayer.RUIN_LIST.GetInfoRuin(300).STATE);
            // The game's own note for a port entered the first time (S_LIST_POINT_BASE.GetDevLevel).
            Assert.Equal(firstEntry ? new[] { "Not Found Point Base Info:203" } : new string[0], JobSteps.ErrorsSince(errors));
        }
        finally
        {
            JobSteps.Resync();
            FromPort.Reload(run);
        }
    }
}

using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// A sea battle: a pirate fleet tapped on the departure chart and confirmed goes out as
// DEPT_EXEC_BATTLE with its point and deck; at the voyage result the fight is taken (BATTLE_MANUAL_START
// for that log entry), MgrGVBattle2 fights it out in the battle scene, and the battle result sends
// what it came to (BATTLE_MANUAL_END) and shows the reply's report before the voyage sails on.
[Collection("Game")]
public class BattleTests
{
    readonly StartRun run;

    public BattleTests(StartRun run)
    {
        this.run = run;
    }

    /// <summary>Runs frames until the scene is built (a fight's length depends on the dice).</summary>
    void Until(string scene)
    {
        for (int i = 0; i < 9000 && !(Engine.ActiveSceneName == scene && MgrScene.Inst.isBUILD && !MgrScene.IsCHANGE); i++) Engine.RunFrame(1f / 60f);
        Assert.Equal(scene, Engine.ActiveSceneName);
    }

    [Fact]
    public void Battle_AgainstTheChosenFleet_FoughtInTheBattleScene_ResultSentAndReported()
    {
        run.GoTo(E_SYS_SCENE.PORT);
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        try
        {
            run.Continue("--frames", "170", "--tap", "30", "923", "504");	// the port's departure button
            // The pirates on the chart, Yes on their fleet, the sail button, Yes.
            string sail = run.Continue("--frames", "300", "--tap", "20", "501", "259", "--print", "100", "--tap", "110", "337", "60",
                "--tap", "190", "851", "65", "--tap", "270", "392", "265");
            Assert.Contains("label \"Red Gull Raiders\"", sail);
            JsonData dept = JobSteps.Last(run, "DEPT_EXEC_BATTLE");
            Assert.Equal(202, (int)dept["BATTLE_INFO"][0]);		// the point tapped
            Assert.Equal(201, (int)dept["BATTLE_INFO"][1]);		// its fleet

            Until("SceneVoyageResult");
            string confirm = run.Continue("--frames", "160", "--print", "150", "--tap", "155", "256", "60");	// Fight
            Assert.Contains("[GVWndBtlConfirm]", confirm);
            Assert.Equal(3, (int)JobSteps.Last(run, "BATTLE_MANUAL_START")["LOG_INDEX"]);	// the battle's entry in the log

            Until("SceneBattle");
            for (int i = 0; i < 3000 && Object.FindObjectOfType<GVWndBtlRunAway>() == null; i++) Engine.RunFrame(1f / 60f);
            string runAway = run.Continue("--frames", "60", "--print", "20", "--tap", "30", "340", "249");	// keep fighting
            Assert.Contains("label \"Fight\"", runAway);

            Until("SceneBattleResult");
            string report = run.Continue("--frames", "120");
            JsonData end = JobSteps.Last(run, "BATTLE_MANUAL_END");
            E_BATTLE_RESULT result = (E_BATTLE_RESULT)(int)end["BATTLE_RESULT_RESULT"];
            Assert.NotEqual(E_BATTLE_RESULT.INVALID, result);
            Assert.Equal(1001, (long)end["BATTLE_RESULT_SHIP_UID"][0]);
            Assert.Equal(result, MgrGVPlayer.BATTLE_RESULT.RESULT);	// the reply's report is the player's
            Assert.Contains("[GVWndBtlResultMain]", report);
            Assert.Contains("label \"Battle report\"", report);
            Assert.Contains("label \"Red Gull Raiders\"", report);	// the enemy fleet the reply names (the client sends 0 for a computer fleet)
            Assert.Contains("label \"300\"", report);			// the silver won

            // The report's two pages closed, the voyage sails on to its port.
            string on = run.Continue("--frames", "120", "--tap", "10", "917", "20", "--tap", "100", "917", "20");
            Assert.Contains("scene SceneSea", on);
            Until("SceneVoyageResult");
            run.Continue("--frames", "320", "--tap", "120", "480", "253", "--tap", "300", "907", "20");
            Assert.Equal("ScenePort", Engine.ActiveSceneName);
            Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception") || e.StartsWith("No Message Data"));
        }
        finally
        {
            MgrGVPlayer.FLEET.SetPointID(1);	// back at Port Haven for the jobs tested next (the game keeps static state)
        }
    }

    // The voyage result's other orders for the same fleet: Result only (BATTLE_AUTO_START) shows
    // the server's report of the fight without the battle scene; Pass by (BATTLE_ESCAPE) gives the
    // log back with the fight passed. Either way the voyage sails on to its port.
    [Theory]
    [InlineData("431", "BATTLE_AUTO_START")]
    [InlineData("606", "BATTLE_ESCAPE")]
    public void VoyageResult_ResultOnlyOrPassBy_SentForTheFight_VoyageSailsOn(string x, string proto)
    {
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        try
        {
            run.Continue("--frames", "170", "--tap", "30", "923", "504");
            run.Continue("--frames", "300", "--tap", "20", "501", "259", "--tap", "110", "337", "60", "--tap", "190", "851", "65", "--tap", "270", "392", "265");
            Until("SceneVoyageResult");
            string after = run.Continue("--frames", "300", "--tap", "150", x, "60", "--tap", "250", "480", "300");
            Assert.Equal(3, (int)JobSteps.Last(run, proto)["LOG_INDEX"]);
            if (proto == "BATTLE_AUTO_START")
            {
                Assert.Contains("label \"Red Gull Raiders\"", after);
                Assert.Equal(E_BATTLE_RESULT.WIN_COMPLETE, MgrGVPlayer.BATTLE_RESULT.RESULT);
                run.Continue("--frames", "120", "--tap", "10", "917", "20", "--tap", "100", "917", "20");
            }
            Until("SceneVoyageResult");
            run.Continue("--frames", "320", "--tap", "120", "480", "253", "--tap", "300", "907", "20");
            Assert.Equal("ScenePort", Engine.ActiveSceneName);
            Assert.Equal(201, MgrGVPlayer.FLEET.POINT_ID);
            Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception") || e.StartsWith("No Message Data"));
        }
        finally
        {
            MgrGVPlayer.FLEET.SetPointID(1);
        }
    }

    // The departure window's battle confirm locks input while it is open and its No unlocks it
    // again: the chart is back in use and no unmatched unlock is logged.
    [Fact]
    public void BattleConfirmOnTheChart_No_GivesTheChartBackUnlocked()
    {
        run.GoTo(E_SYS_SCENE.PORT);
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        run.Continue("--frames", "170", "--tap", "30", "923", "504");
        string open = run.Continue("--frames", "100", "--tap", "20", "501", "259");
        Assert.Contains("[GVWndBtlConfirm]", open);
        Assert.Contains("[WndLock]", open);

        string back = run.Continue("--frames", "100", "--tap", "10", "522", "60");
        Assert.DoesNotContain("[GVWndBtlConfirm]", back);
        Assert.DoesNotContain("[WndLock]", back);
        Assert.Contains("[GVChildChart]", back);
        Assert.Equal(errors, Engine.ErrorCount);
    }
}

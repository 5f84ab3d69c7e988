using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// A voyage: the port's departure button asks DEPT_READY and opens the chart; a port tapped on it
// and the sail button send DEPT_EXEC_PORT with the route drawn to it; the reply's log plays at sea,
// the voyage result confirms the arrival (VOYAGE_RESULT_FINISH) and its reply puts the fleet in the
// new port, and so on the way back.
[Collection("Game")]
public class VoyageTests
{
    readonly StartRun run;

    public VoyageTests(StartRun run)
    {
        this.run = run;
    }

    /// <summary>Runs frames until the scene is built (its length at sea varies with the weather drawn).</summary>
    string Until(string scene)
    {
        for (int i = 0; i < 3000 && !(Engine.ActiveSceneName == scene && MgrScene.Inst.isBUILD && !MgrScene.IsCHANGE); i++) Engine.RunFrame(1f / 60f);
        Assert.Equal(scene, Engine.ActiveSceneName);
        return run.Continue("--frames", "30");
    }

    [Fact]
    public void Voyage_ToTheTappedPort_SentWithItsRoute_LogPlaysAtSea_ResultPutsFleetThere()
    {
        run.GoTo(E_SYS_SCENE.PORT);
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        try
        {
            string chart = run.Continue("--frames", "170", "--tap", "30", "923", "504");	// the port's departure button
            Assert.Contains("scene ScenePier", chart);
            Assert.Contains("[GVWndDeptLarge]", chart);
            Assert.Contains("label \"Gull Cove\"", chart);		// the departure chart names the ports it offers

            // Port Haven, where the fleet lies, bears the fleet's icon and no port button: a tap there sets no course.
            run.Continue("--frames", "20", "--tap", "5", "540", "162");
            Assert.Equal(errors, Engine.ErrorCount);

            // Gull Cove on the chart, the sail button, Yes.
            string sail = run.Continue("--frames", "200", "--tap", "20", "424", "278", "--tap", "90", "851", "65", "--print", "160", "--tap", "170", "392", "265");
            Assert.Contains("label \"Sail for Gull Cove?\"", sail);
            JsonData dept = JsonMapper.ToObject(run.Server.Received.Last(r => r.ProtoName == "DEPT_EXEC_PORT").Param);
            Assert.Equal(201, (int)dept["PORT_ID"]);
            Assert.Equal((int)dept["NODE_NUM"], dept["NODE_X"].Count);
            Assert.Equal(100, (int)dept["NODE_X"][0]);		// the route starts where the fleet lies
            Assert.Equal(3, MgrGVPlayer.LOG.INFO_LOG.Count);
            Assert.Equal(95, MgrGVPlayer.STATUS.WATER);

            string sea = run.Continue("--frames", "200");
            Assert.Contains("[GVWndSeaHeader]", sea);
            Assert.Contains("label \"Home Waters\"", sea);
            Assert.Contains("label \"50/50\"", sea);		// the food aboard

            Until("SceneVoyageResult");
            string arrival = run.Continue("--frames", "200", "--print", "100", "--tap", "120", "480", "253");
            Assert.Contains("label \" Gull Cove.\"", arrival);
            Assert.Contains("VOYAGE_RESULT_FINISH", run.Sent().Last());
            Assert.Contains("[GVWndVoyageResult]", arrival);
            Assert.Equal(15, MgrGVPlayer.STATUS.EXP);
            Assert.Equal(20, MgrGVPlayer.ITEM_LIST.GetItemCount(22));

            string port = run.Continue("--frames", "100", "--tap", "20", "907", "20");
            Assert.Contains("scene ScenePort", port);
            Assert.Equal(201, MgrGVPlayer.FLEET.POINT_ID);
            Assert.Contains("label \"Gull Cove\"", port);

            // Back to Port Haven (PORT_ID 1): the result puts the fleet there, not in Gull Cove.
            run.Continue("--frames", "400", "--tap", "30", "923", "504", "--tap", "210", "540", "162", "--tap", "280", "851", "65", "--tap", "360", "392", "265");
            Assert.Equal(1, (int)JobSteps.Last(run, "DEPT_EXEC_PORT")["PORT_ID"]);
            Until("SceneVoyageResult");
            run.Continue("--frames", "320", "--tap", "120", "480", "253", "--tap", "300", "907", "20");
            Assert.Equal(1, MgrGVPlayer.FLEET.POINT_ID);
            // The only error the voyage may log is the game's own note that it has no development
            // level for a port it enters the first time (S_LIST_POINT_BASE.GetDevLevel).
            Assert.Empty(Engine.Errors.Skip(errors).Where(e => e != "Not Found Point Base Info:201"));
        }
        finally
        {
            MgrGVPlayer.FLEET.SetPointID(1);	// back at Port Haven for the jobs tested next (the game keeps static state)
        }
    }

    // A storm with a choice (LOG_REPORT_KIND 30, STORM_CHOICE) at sea opens the choice window; the
    // shipped choice table holds fewer choices than it asks for, and the voyage still goes on.
    [Fact]
    public void Sea_ChoiceEvent_WithFewerChoicesThanAsked_VoyageGoesOn()
    {
        run.GoTo(E_SYS_SCENE.PORT);
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        string dept = JobSteps.ShippedReply("DEPT_EXEC_PORT").Replace("\"LOG_REPORT_KIND\":[1,44,4]", "\"LOG_REPORT_KIND\":[1,30,4]");
        try
        {
            using (new JobSteps.Reply("DEPT_EXEC_PORT", dept))
                run.Continue("--frames", "400", "--tap", "30", "923", "504", "--tap", "210", "424", "278", "--tap", "280", "851", "65", "--tap", "360", "392", "265");
            Assert.Equal(E_LOGBOOK_KIND.STORM_CHOICE, MgrGVPlayer.LOG.INFO_LOG[1].TYPE);
            bool shown = false;
            for (int i = 0; i < 3000 && Engine.ActiveSceneName != "SceneVoyageResult"; i++)
            {
                Engine.RunFrame(1f / 60f);
                shown |= Object.FindObjectOfType<GVChildVoyageSelect>() != null;
            }
            Assert.True(shown);
            Until("SceneVoyageResult");
            Assert.Empty(Engine.Errors.Skip(errors).Where(e => e != "Not Found Point Base Info:201"));
            run.Continue("--frames", "320", "--tap", "120", "480", "253", "--tap", "300", "907", "20");
        }
        finally
        {
            MgrGVPlayer.FLEET.SetPointID(1);
        }
    }

    // SceneSea plays the log's unread entries; with none left to play it builds no sea and the
    // fleet is back in port at once.
    [Fact]
    public void Sea_WithNothingUnreadInTheLog_GoesStraightToPort()
    {
        run.GoTo(E_SYS_SCENE.PORT);
        FromPort.Reload(run);
        Assert.False(MgrGVPlayer.LOG.IsUnread());
        MgrScene.SetNext((int)E_SYS_SCENE.SEA);
        string moved = run.Continue("--frames", "150");
        Assert.Contains("scene SceneSea", moved);
        Assert.Contains("scene ScenePort", moved);
        Assert.False(MgrGVOcean.Inst.isACTIVE);
    }

    // A chart mission done (GVProductChartMission, as the tavern emits it for the port's chart):
    // its reward window shows the chart's fame, silver and gems also when a reward slot holds no
    // item. Chart 1 (Port Haven's) has none; with Fresh Water x2 in its first slot only, that item
    // is listed too.
    [Fact]
    public void ChartMission_RewardSlotsEmpty_FameSilverGemsAndTheOneItemShown()
    {
        run.GoTo(E_SYS_SCENE.PORT);
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        S_FIX_CHART chart = MgrGVFix.FindDataChart(1);
        try
        {
            GVProductChartMission.Emit(MgrWnd.GetNewWindowID(), JobSteps.Window<GVWndPortView>(), 1);
            string none = run.Continue("--frames", "60");
            Assert.Contains("label \"Exp\"", none);
            Assert.Contains("label \"Gems\"", none);

            FromPort.Reload(run);
            chart.REWARD_ITEM_ID[0] = 1;
            chart.REWARD_ITEM_NUM[0] = 2;
            GVProductChartMission.Emit(MgrWnd.GetNewWindowID(), JobSteps.Window<GVWndPortView>(), 1);
            string one = run.Continue("--frames", "60");
            Assert.Contains("label \"silver\"", one);
            Assert.Contains("label \"Fresh Water\"", one);
            Assert.Contains("label \"2\"", one);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            chart.REWARD_ITEM_ID[0] = 0;
            chart.REWARD_ITEM_NUM[0] = 0;
            FromPort.Reload(run);
        }
    }

    // A chart's Missions button (GVWndSelectChart, the chart change's chart list) asks
    // CHART_MISSION_INFO, and the reply opens the chart's mission (GVChildChartMission). Chart 1
    // with Fresh Water x2 in its first reward slot only: fame, silver, gems and the item are shown,
    // and OK closes the mission.
    [Fact]
    public void ChartMission_OneRewardItem_RewardsShown_OKCloses()
    {
        run.GoTo(E_SYS_SCENE.PORT);
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        S_FIX_CHART chart = MgrGVFix.FindDataChart(1);
        try
        {
            chart.REWARD_ITEM_ID[0] = 1;
            chart.REWARD_ITEM_NUM[0] = 2;
            WndBase port = JobSteps.Window<GVWndPortView>();
            int w = GVWndSelectChart.CalcWidth(), h = GVWndSelectChart.CalcHeight();
            InfoWnd info = new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, w, h, port);
            info.PARAM = new GVWPSelectChart(port.ID, new System.Collections.Generic.List<int> { 1 }, 0);
            info.PARAM_SUBUI = new WndParamSubUI(156, 94, w, h);
            MgrWnd.CreateSubUI<GVWndSelectChart>(info, 2);
            string[] missions = JobSteps.PointOf(run.Continue("--frames", "30"), "sprite BTN_GENERIC_BLOCK");
            string mission;
            using (new JobSteps.Reply("CHART_MISSION_INFO", "{\"CHART_ID\":1,\"TARGET_RESULT\":[]}"))
                mission = JobSteps.LastScreen(run.Continue("--frames", "60", "--tap", "5", missions[0], missions[1]));
            Assert.Contains("[GVChildChartMission]", mission);
            Assert.Contains("label \"Exp\"", mission);
            Assert.Contains("label \"silver\"", mission);
            Assert.Contains("label \"Gems\"", mission);
            Assert.Contains("label \"Water\"", mission);
            Assert.Contains("label \"OK\"", mission);

            string closed = JobSteps.LastScreen(run.Continue("--frames", "30", "--tap", "5", "445", "33"));	// OK
            Assert.DoesNotContain("[GVChildChartMission]", closed);
            Assert.Contains("[GVWndSelectChart]", closed);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            chart.REWARD_ITEM_ID[0] = 0;
            chart.REWARD_ITEM_NUM[0] = 0;
            FromPort.Reload(run);
        }
    }
}

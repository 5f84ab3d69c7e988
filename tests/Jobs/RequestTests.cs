using System.Linq;
using LitJson;
using Xunit;

// Requests: from the port's request button the window lists what REQUEST_READY offers; a request
// picked and accepted goes out as QUEST_ACCEPT, a finished one as QUEST_REPORT, one given up as
// QUEST_CANCEL, and each reply's quest list becomes the player's.
[Collection("Game")]
public class RequestTests
{
    readonly StartRun run;

    public RequestTests(StartRun run)
    {
        this.run = run;
    }

    [Fact]
    public void Requests_AcceptReportCancel_SentForTheChosenRequest_RepliesApplied()
    {
        run.GoTo(E_SYS_SCENE.PORT);
        FromPort.Reload(run);
        int errors = UnityEngine.Engine.ErrorCount;
        string list = run.Continue("--frames", "130", "--tap", "30", "704", "504");	// the port's request button
        Assert.Contains("scene SceneRequest", list);
        Assert.Contains("[GVWndQuestList]", list);
        Assert.Contains("label \"Coastal Run\"", list);
        Assert.Contains("label \"Pirate Watch\"", list);

        // Accept: the second request, its button, Yes; the port opens again.
        string accepted = run.Continue("--frames", "150", "--tap", "1", "243", "348", "--tap", "70", "673", "68", "--tap", "130", "392", "253");
        Assert.Equal(202, (int)JobSteps.Last(run, "QUEST_ACCEPT")["ID"]);
        Assert.Equal(E_QUEST_STEP.CONTRACT, MgrGVPlayer.QUEST_LIST.Find(202).PROC);
        Assert.Contains("scene ScenePort", accepted);

        // Report: the finished request comes first with its button; Yes, then the tavern keeper's talk.
        run.Continue("--frames", "130", "--tap", "30", "704", "504");
        string reported = run.Continue("--frames", "300", "--tap", "20", "673", "68", "--tap", "80", "392", "253", "--tap", "260", "800", "150");
        Assert.Equal(201, (int)JobSteps.Last(run, "QUEST_REPORT")["ID"]);
        Assert.Null(MgrGVPlayer.QUEST_LIST.Find(201));
        Assert.Equal(10500, MgrGVPlayer.STATUS.SILVER);
        Assert.Contains("[GVProductComplete]", reported);
        Assert.Contains("label \"10,500\"", reported);

        // Give up: the accepted request, under way, is the one left; its button, Yes.
        string cancelled = run.Continue("--frames", "260", "--tap", "100", "673", "68", "--tap", "160", "392", "253");
        Assert.Equal(202, (int)JobSteps.Last(run, "QUEST_CANCEL")["ID"]);
        Assert.Null(MgrGVPlayer.QUEST_LIST.Find(202));
        Assert.Contains("label \"The request is called off.\"", cancelled);

        // The Tavern tab: BAR_READY's player is applied to the header as it stands.
        string tavern = run.Continue("--frames", "160", "--tap", "5", "480", "300", "--tap", "60", "743", "510");
        Assert.Contains("label \"Talk to the master\"", tavern);
        Assert.Contains("label \"Welcome to the tavern captain.", tavern);	// his greeting (DataBarTalk), shown a letter at a time
        Assert.Equal(1, MgrGVPlayer.STATUS.LEVEL);
        Assert.Equal(100, MgrGVPlayer.STATUS.WATER);
        // The master's talk of prices picks one of BAR_READY's quotations (Talk to the master
        // rolls among these and other talk).
        GVChildBar bar = JobSteps.Window<GVChildBar>();
        Assert.Single((System.Collections.Generic.List<string>)JobSteps.Call(bar, "QuotationHint"));
        Assert.Single((System.Collections.Generic.List<string>)JobSteps.Call(bar, "QuotationHintSea"));
        Assert.Equal(errors, UnityEngine.Engine.ErrorCount);
    }

    [Fact]
    public void QuestLog_ChartTab_ReplacesTheDetailsFooter()
    {
        run.GoTo(E_SYS_SCENE.PORT);
        FromPort.Reload(run);
        int errors = UnityEngine.Engine.ErrorCount;
        // The header's status button opens the quest log on Details; a tap on the list beside its
        // items, its Chart tab, then Back.
        string chart = run.Continue("--frames", "160", "--tap", "1", "856", "564", "--tap", "40", "470", "253", "--tap", "80", "602", "510");
        Assert.Contains("[GVWndQuestMiddleList]", chart);
        Assert.Contains("[GVWndFooter]", chart);
        Assert.Contains("label \"First Days in Port\"", chart);	// quest 3's guide (DataQuestGuide)
        Assert.Equal(errors, UnityEngine.Engine.ErrorCount);
        Assert.DoesNotContain("[GVWndQuest]", run.Continue("--frames", "60", "--tap", "1", "886", "510"));
    }

    // The palace tab's Report with no discovery made yet: its notice's OK gives the window back
    // with no unmatched unlock logged.
    [Fact]
    public void PalaceReport_NoDiscoveries_OkLeavesNoUnmatchedUnlock()
    {
        run.GoTo(E_SYS_SCENE.PORT);
        FromPort.Reload(run);
        int errors = UnityEngine.Engine.ErrorCount;
        string notice = run.Continue("--frames", "360", "--tap", "30", "704", "504", "--tap", "150", "601", "510", "--tap", "270", "650", "421");
        Assert.Contains("label \"You have no discover\"", notice);
        run.Continue("--frames", "60", "--tap", "1", "480", "253", "--tap", "50", "885", "510");
        Assert.Equal(errors, UnityEngine.Engine.ErrorCount);
    }

    // The request window's REQUEST_READY carries no stamp IDs; the daily banner's DAILY_QUEST_READY
    // then carries only stamp 2 (day 10): the stamp card shows that one reward and no other.
    [Fact]
    public void DailyStamps_AfterTheRequestWindow_ShowTheLatestStampRewards()
    {
        run.GoTo(E_SYS_SCENE.PORT);
        FromPort.Reload(run);
        run.Continue("--frames", "130", "--tap", "30", "704", "504");	// the port's request button
        string port = FromPort.Reload(run);
        int errors = UnityEngine.Engine.ErrorCount;
        JsonData ready = JsonMapper.ToObject(JobSteps.ShippedReply("DAILY_QUEST_READY"));
        ready["STAMP_FIX_ID"] = JsonMapper.ToObject("[2]");
        using (new JobSteps.Reply("DAILY_QUEST_READY", ready.ToJson()))
        {
            string[] banner = JobSteps.PointOf(port, "sprite ST_EVENT_03");
            string[] tab = JobSteps.PointOf(JobSteps.LastScreen(run.Continue("--frames", "100", "--tap", "5", banner[0], banner[1])), "label \"Stamps\"");
            string card = JobSteps.LastScreen(run.Continue("--frames", "60", "--tap", "5", tab[0], tab[1]));
            Assert.Contains("label \"Daily stamps\"", card);
            Assert.Single(card.Split('\n'), l => l.StartsWith("[GVWndFStill]"));	// day 10's reward
            run.Continue("--frames", "80", "--tap", "5", "886", "510");	// Back
        }
        Assert.Equal(errors, UnityEngine.Engine.ErrorCount);
    }
}

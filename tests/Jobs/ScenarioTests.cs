using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// Scenario: quest 300 (The Missing Ship) has a three-line prologue and a two-line epilogue
// (scenario key = quest ID x 10 + 1 / + 2, lines key x 100 + 1 ...). A quest accepted (CONTRACT)
// with a prologue sends the game to the scenario scene; the lines play one per tap, and the
// quest read sends QUEST_START, whose reply takes the quest on (FINISH) and returns to the port.
[Collection("Game")]
public class ScenarioTests
{
    readonly StartRun run;

    public ScenarioTests(StartRun run)
    {
        this.run = run;
    }

    // The quest list as an accept's reply leaves it (MgrGVQuest.RecvQuestAccept), then the move the
    // game makes for an active scenario (MgrGVQuest.MoveToScenario, as the port and menus call it).
    string Accepted(int proc = 2)
    {
        FromPort.Reload(run);
        S_RECV_QUEST_START_DATA accept = JsonMapper.ToObject<S_RECV_QUEST_START_DATA>(
            "{\"QUEST_ID\":[3,300],\"QUEST_PROC\":[2," + proc + "],\"QUEST_RESULT\":[0,0],\"QUEST_PARAM\":[0,0],\"QUEST_CLEAR_ID\":[],\"QUEST_ACCEPT_DATE\":[\"2026-01-01 00:00:00\",\"2026-01-01 00:00:00\"]}");
        MgrGVPlayer.QUEST_LIST.Init(accept.GET_QUEST(), false);
        MgrGVQuest.MoveToScenario();
        return run.GoTo(E_SYS_SCENE.SCENARIO);
    }

    [Fact]
    public void Scenario_AcceptedQuestsPrologue_PlaysEachLine_ThenStartsTheQuest()
    {
        int errors = Engine.ErrorCount;
        string first = Accepted();
        Assert.Contains("[GVWndScenario]", first);
        Assert.Contains("label \"The Missing Ship\"", first);
        Assert.Contains("label \"Ana\"", first);
        Assert.Contains("label \"Morning at Port Haven. The harbour master wa\"", first);

        int sent = run.Server.Received.Count;
        string lines = run.Continue("--frames", "150", "--tap", "5", "480", "300", "--print", "20", "--tap", "30", "480", "300", "--tap", "50", "480", "300");
        Assert.Contains("label \"Harbour Master\"", lines);
        Assert.Contains("label \"Will you look for her?\"", lines);
        var requests = JobSteps.RequestsSince(run, sent);
        Assert.Equal(new[] { "QUEST_START" }, requests.Select(r => r.ProtoName));
        Assert.Equal(300, (int)JobSteps.Param(requests, "QUEST_START")["ID"]);
        Assert.Equal(0, (int)JobSteps.Param(requests, "QUEST_START")["SKIP"]);
        Assert.Equal(E_QUEST_STEP.FINISH, MgrGVPlayer.QUEST_LIST.QUEST_ARRAY.First(q => q.ID == 300).PROC);
        Assert.Equal("ScenePort", Engine.ActiveSceneName);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The epilogue of the quest reported (ACHIEVE): its two lines, and the last one sends
    // QUEST_CLEAR, whose reply is the player's (the quest's silver, the quest off the list).
    [Fact]
    public void Scenario_ReportedQuestsEpilogue_PlaysItsLines_ThenClearsTheQuest()
    {
        int errors = Engine.ErrorCount;
        try
        {
            Assert.Contains("label \"The Missing Ship: Return\"", Accepted((int)E_QUEST_STEP.ACHIEVE));
            run.Continue("--frames", "100", "--tap", "5", "480", "300", "--tap", "40", "480", "300");
            Assert.Equal(300, (int)JobSteps.Last(run, "QUEST_CLEAR")["ID"]);
            Assert.Null(MgrGVPlayer.QUEST_LIST.Find(300));
            Assert.Equal(10100, MgrGVPlayer.STATUS.SILVER);
            Assert.Equal("ScenePort", Engine.ActiveSceneName);
            Assert.Equal(errors, Engine.ErrorCount);
        }
        finally
        {
            JobSteps.Sync(run, "{}");
        }
    }

    // FUNC_BTN_SKIP: skipping marks the quest skipped, so QUEST_START says so.
    [Fact]
    public void Scenario_Skip_StartsTheQuestMarkedSkipped()
    {
        Accepted();
        int sent = run.Server.Received.Count;
        run.Continue("--frames", "60", "--tap", "5", "880", "544");
        var requests = JobSteps.RequestsSince(run, sent);
        Assert.Equal(new[] { "QUEST_START" }, requests.Select(r => r.ProtoName));
        Assert.Equal(1, (int)JobSteps.Param(requests, "QUEST_START")["SKIP"]);
    }

    // LoadLines: the prologue (CONTRACT) takes SCE_NUM1 lines of key x10+1, the epilogue SCE_NUM2
    // lines of key x10+2.
    [Fact]
    public void Scenario_Lines_PrologueAndEpilogueByTheQuestsCounts()
    {
        Assert.Equal(new[] { 300101, 300102, 300103 }, GVWndScenario.LoadLines(300, E_QUEST_STEP.CONTRACT).Select(l => l.ID));
        Assert.Equal(new[] { 300201, 300202 }, GVWndScenario.LoadLines(300, E_QUEST_STEP.ACHIEVE).Select(l => l.ID));
        Assert.Empty(GVWndScenario.LoadLines(3, E_QUEST_STEP.CONTRACT));
    }

    // A text area writing its lines centred, given new text, shows only the new text: its line
    // labels take it, and no new labels are drawn over the old ones.
    [Fact]
    public void Scenario_CentredTextArea_NewText_ReplacesItsLines()
    {
        FromPort.Reload(run);
        GVWndTextArea area = GVWndTextArea.CreateFunc(new InfoWndLbl("Calm seas", DefsCol.UI, 0, 0, MgrSystem.FS_W16, JobSteps.Window<GVWndPortView>())
            { PARAM = new GVWPTextArea(20) { WRITE_IN_CENTER = true } });
        run.Continue("--frames", "2");
        area.SetText("A storm comes", DefsCol.UI);
        string screen = run.Continue("--frames", "2");
        Assert.DoesNotContain("label \"Calm seas\"", screen);
        Assert.Single(screen.Split('\n'), l => l == "  label \"A storm comes\"");
    }
}

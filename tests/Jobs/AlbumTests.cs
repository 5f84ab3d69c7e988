using System.Linq;
using UnityEngine;
using Xunit;

// Album: its contents list asks the server for the page chosen; the story replay page
// (PLAY_BACK_SCENARIO_READY) lists chapter 300, The Missing Ship, and replaying it plays the quest's
// prologue and epilogue in the scenario scene, then comes back to the replay page. The officers',
// ports', goods', finds' and world pages list what their replies hold.
[Collection("Game")]
public class AlbumTests
{
    readonly StartRun run;

    public AlbumTests(StartRun run)
    {
        this.run = run;
    }

    [Fact]
    public void Album_StoryReplay_ListsTheChapter_ReplaysBothScenes_ReturnsToTheList()
    {
        int errors = Engine.ErrorCount;
        FromPort.Reload(run);
        string contents = run.GoTo(E_SYS_SCENE.ALBUM);
        Assert.Contains("[GVWndViewContents]", contents);
        Assert.Contains("label \"Stories\"", contents);

        int sent = run.Server.Received.Count;
        string list = run.Continue("--frames", "100", "--tap", "40", "482", "433");
        Assert.Equal(new[] { "PLAY_BACK_SCENARIO_READY" }, JobSteps.RequestsSince(run, sent).Select(r => r.ProtoName));
        Assert.Contains("[GVWndScenarioPlayBack]", list);
        Assert.Contains("label \"The Missing Ship\"", list);

        // The chapter, Yes; three prologue lines, a pause, two epilogue lines.
        string replay = run.Continue("--frames", "330", "--tap", "5", "482", "433", "--tap", "40", "392", "307", "--print", "100",
            "--tap", "100", "480", "300", "--tap", "120", "480", "300", "--tap", "140", "480", "300", "--print", "240",
            "--tap", "250", "480", "300", "--tap", "270", "480", "300");
        Assert.Contains("label \"Morning at Port Haven. The harbour master wa\"", replay);
        Assert.Contains("label \"The Missing Ship: Return\"", replay);
        Assert.Contains("label \"You found her crew safe. The port owes you.\"", replay);
        Assert.Equal("SceneAlbum", Engine.ActiveSceneName);
        Assert.Contains("[GVWndScenarioPlayBack]", JobSteps.LastScreen(replay));
        Assert.Equal(sent + 1, run.Server.Received.Count);	// a replay asks nothing of the server
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // Each page, chosen from the contents and left by its Contents tab, sends its message and lists
    // the reply's entries (the officers' page first: the goods' page reads the charts its reply holds).
    [Fact]
    public void Album_Pages_ListTheRepliesEntries()
    {
        int errors = Engine.ErrorCount;
        FromPort.Reload(run);
        run.GoTo(E_SYS_SCENE.ALBUM);
        string[][] pages =
        {
            new[] { "363", "ALBUM_OFFICER", "label \"Ana\"", "label \"Tomas\"" },
            new[] { "293", "ALBUM_PORT", "label \"Port Haven\"", "label \"Gull Cove\"" },
            new[] { "223", "ALBUM_TRADE", "label \"Salt\"", "label \"Wool\"" },
            new[] { "153", "ALBUM_DISCOVER", "label \"Harbour Bell\"", "label \"Silver Eel\"" },
            new[] { "83", "WORLD_MAP_READY", "sprite CHART_0001_001", "sprite CHART_0002_001" },
        };
        foreach (string[] page in pages)
        {
            string screen = JobSteps.LastScreen(run.Continue("--frames", "120", "--tap", "40", "482", page[0]));
            Assert.Equal(page[1], run.Sent().Last());
            Assert.Contains(page[2], screen);
            Assert.Contains(page[3], screen);
            run.Continue("--frames", "80", "--tap", "5", "743", "510");	// Contents
        }
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception") || e.StartsWith("Input Data"));
    }

    // The goods page opened before the officers' page ever was lists the goods, and a good's
    // details open with the port that makes it.
    [Fact]
    public void Album_GoodsBeforeOfficers_ListsGoods_DetailsOpen()
    {
        int errors = Engine.ErrorCount;
        FromPort.Reload(run);
        run.GoTo(E_SYS_SCENE.ALBUM);
        MgrGVRecv.SetData(E_PROTO.ALBUM_OFFICER, null);		// no officers' reply held yet
        string goods = JobSteps.LastScreen(run.Continue("--frames", "120", "--tap", "40", "482", "223"));
        Assert.Contains("label \"Wool\"", goods);
        string detail = JobSteps.LastScreen(run.Continue("--frames", "60", "--tap", "5", "138", "392"));
        Assert.Contains("[GVWndAlbumTradeDetail]", detail);
        Assert.Contains("label \"Gull Cove\"", detail);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The ports page's sort, tapped where the screen shows it, opens its list (at the default 100
    // high it lay over the first port, which took the tap).
    [Fact]
    public void Album_PortsSort_TappedWhereShown_OpensItsList()
    {
        FromPort.Reload(run);
        run.GoTo(E_SYS_SCENE.ALBUM);
        string[] at = JobSteps.PointOf(JobSteps.LastScreen(run.Continue("--frames", "120", "--tap", "40", "482", "293")), "[GVComboBtnText]");
        Assert.Contains("[SelListText]", run.Continue("--frames", "40", "--tap", "5", at[0], at[1]));
        run.Continue("--frames", "20", "--tap", "5", at[0], at[1]);
    }

    // The Sets page, scrolled to and tapped: ALBUM_OFFICER_COLLECTION's set 1, Haven Crew, listed
    // with its three officers and its bonus; an officer met (Ana) opens her card, one not met
    // (Bram) opens nothing.
    [Fact]
    public void Album_Sets_ListsTheReplySet_ItsOfficersAndBonus()
    {
        int errors = Engine.ErrorCount;
        FromPort.Reload(run);
        run.GoTo(E_SYS_SCENE.ALBUM);
        int sent = run.Server.Received.Count;
        string sets = run.Continue("--frames", "130", "--drag", "5", "878", "400", "878", "100", "--tap", "50", "482", "83");
        Assert.Equal(new[] { "ALBUM_OFFICER_COLLECTION" }, JobSteps.RequestsSince(run, sent).Select(r => r.ProtoName));
        Assert.Contains("[GVWndOfficerCollectionList]", sets);
        string text = JobSteps.Text(sets);
        Assert.Contains("Haven CrewAnaTomasBramSet bonusRarely: damage dealt in battle +5%.", text);
        Assert.Contains("Choose a set to see its officers and its bonus.", text);

        string card = run.Continue("--frames", "60", "--tap", "5", "767", "350", "--tap", "25", "413", "350");
        Assert.Single(card.Split('\n'), l => l.StartsWith("[GVChildOfficerDetail]"));
        Assert.Contains("label \"Ana Sol\"", card);
        Assert.Equal(errors, Engine.ErrorCount);
    }

    // The officers page: its toggle shows the owned officers only, and an officer tapped in either
    // list opens the card; the bonus list's Get (the bonus to get) sends ALBUMBONUS_RECV and the
    // reply's silver shows, OK marking it received.
    [Fact]
    public void Album_Officers_ToggleAndDetail_BonusGetPaysSilver()
    {
        int errors = Engine.ErrorCount;
        FromPort.Reload(run);
        run.GoTo(E_SYS_SCENE.ALBUM);
        run.Continue("--frames", "150", "--tap", "40", "482", "363");
        Assert.Contains("label \"Ana Sol\"", run.Continue("--frames", "60", "--tap", "5", "188", "358"));
        string owned = run.Continue("--frames", "120", "--tap", "5", "830", "531", "--tap", "45", "397", "440", "--tap", "100", "383", "358");
        Assert.Contains("[GVChildCharaList]", owned);
        Assert.Contains("label \"Tomas Reed\"", JobSteps.LastScreen(owned));

        int sent = run.Server.Received.Count;
        string got = run.Continue("--frames", "220", "--tap", "5", "830", "531", "--tap", "45", "746", "431", "--tap", "100", "680", "318",
            "--tap", "130", "680", "388", "--tap", "200", "480", "253");
        Assert.Equal(new[] { "ALBUMBONUS_RECV" }, JobSteps.RequestsSince(run, sent).Select(r => r.ProtoName));	// the bonus not reached sends nothing
        Assert.Equal(2, (int)JobSteps.Param(JobSteps.RequestsSince(run, sent), "ALBUMBONUS_RECV")["BONUS_ID"]);
        Assert.Equal(10500, MgrGVPlayer.STATUS.SILVER);
        string list = JobSteps.LastScreen(got);
        Assert.Contains("label \"10,500\"", list);
        Assert.Equal(2, list.Split('\n').Count(l => l == "  label \"Received\""));
        Assert.Equal(errors, Engine.ErrorCount);
        JobSteps.Resync();
    }
}

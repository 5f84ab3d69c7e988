using System.Linq;
using UnityEngine;
using Xunit;

// Master-data editor (debug): its status panel sends the typed values (silver as the change
// from what the player holds) in EDIT_PLAYER_DATA and applies the reply; its second debug screen
// (immediate-mode GUI) sends DEBUG_EDIT with the mode chosen and the fields marked to send, and
// its back returns to the data view. Each test starts it as the README's debug start does: the
// start's signed-in, synced player at the port, then the host's switch to SceneMDEdit.
[Collection("Game")]
public class MDEditTests
{
    readonly StartRun run;

    public MDEditTests(StartRun run)
    {
        this.run = run;
    }

    string Open()
    {
        FromPort.Reload(run);
        SceneMDEdit.DEBUG_INDEX = 1;	// the data view, as the second screen's Back sets it
        return run.Continue("--frames", "60", "--switch", "1", "SceneMDEdit");
    }

    [Fact]
    public void MdEdit_StatusPanel_TypedSilver_SendsTheChange_ReplySetsTheStatus()
    {
        string screen = Open();
        Assert.Contains("[GVMDWndEditDataView]", screen);
        Assert.Contains("[GVMDChildEditPlayerStatus]", screen);
        Assert.Equal(10000, MgrGVPlayer.STATUS.SILVER);
        int sent = run.Server.Received.Count;
        int errors = Engine.ErrorCount;

        // The silver field: clear it, type 12000; then Update.
        string after = run.Continue("--frames", "80", "--tap", "5", "840", "462", "--type", "15", "\\b\\b\\b\\b\\b12000\\n", "--tap", "40", "880", "135");
        var requests = JobSteps.RequestsSince(run, sent);
        Assert.Equal(new[] { "EDIT_PLAYER_DATA" }, requests.Select(r => r.ProtoName));
        Assert.Equal(2000, (int)JobSteps.Param(requests, "EDIT_PLAYER_DATA")["EDIT_SILVER"]);
        Assert.Equal(12000, MgrGVPlayer.STATUS.SILVER);
        Assert.Contains("[GVWndYesNo]", JobSteps.LastScreen(after));
        Assert.Equal(errors, Engine.ErrorCount);
        run.Continue("--frames", "30", "--tap", "5", "480", "265");
    }

    [Fact]
    public void MdEdit_SecondDebug_MatchModeOneFieldMarked_SendsDebugEdit()
    {
        Open();
        int sent = run.Server.Received.Count;
        // 2ND_DEBUG; on its screen (GUI from the top left): the match mode, the first field's send
        // mark, the update button.
        run.Continue("--frames", "200", "--tap", "5", "770", "570", "--tap", "80", "16", "565", "--tap", "110", "132", "540", "--tap", "140", "150", "440");
        var requests = JobSteps.RequestsSince(run, sent);
        Assert.Equal(new[] { "DEBUG_EDIT" }, requests.Select(r => r.ProtoName));
        var edit = JobSteps.Param(requests, "DEBUG_EDIT");
        Assert.Equal((int)GVMDWndEdit2.E_MODE.MATCH, (int)edit["TYPE"]);
        Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, Enumerable.Range(0, 10).Select(i => (int)edit["UPDATE"][i]));
        Assert.Equal("0", (string)edit["PARAM"][0]);

        // Its back (the footer, below the update button) shows the data view again.
        string back = run.Continue("--frames", "150", "--tap", "5", "16", "410");
        Assert.Equal("SceneMDEdit", Engine.ActiveSceneName);
        Assert.Contains("[GVMDWndEditDataView]", back);
        Assert.DoesNotContain("[GVMDWndEdit2]", back);
    }

    // The sea-screen panel builds its five fields; on the officer panel a tapped officer's level,
    // typed, goes out in EDIT_OFFICER with that officer's UID and the reply's cards are the player's.
    [Fact]
    public void MdEdit_SeaScreenPanelOpens_TappedOfficerEdited()
    {
        Open();
        int errors = Engine.ErrorCount;
        Assert.Contains("[GVMDChildEditHighlight]", run.Continue("--frames", "60", "--tap", "5", "608", "515"));
        try
        {
            run.Continue("--frames", "100", "--tap", "5", "544", "515", "--tap", "60", "312", "279");	// Officers, Ana
            run.Continue("--frames", "80", "--tap", "5", "185", "434", "--type", "15", "\\b5\\n", "--tap", "30", "880", "425");
            LitJson.JsonData sent = JobSteps.Last(run, "EDIT_OFFICER");
            Assert.Equal(2001, (int)sent["CARD_UID"][0]);
            Assert.Equal(5, (int)sent["CARD_LV"][0]);
            Assert.Equal(5, MgrGVPlayer.CARD_LIST.FindAll(2001).LV);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Sync(run, "{}");
        }
    }

    // A user types 7 into a tapped officer's aptitude box (適応力) and presses update; EDIT_OFFICER
    // went out with CARD_SKILL_POINT 0, not the 7 typed.
    [Fact]
    public void MdEdit_OfficerPanel_TypedAptitude_SentInEditOfficer()
    {
        Open();
        int errors = Engine.ErrorCount;
        int count = run.Server.Received.Count;
        try
        {
            Assert.Contains("label \"Ana ID:1, UID:2001\"", run.Continue("--frames", "100", "--tap", "5", "544", "515", "--tap", "60", "312", "279"));	// Officers, Ana
            run.Continue("--frames", "80", "--tap", "5", "331", "407", "--type", "15", "\\b7\\n", "--tap", "30", "880", "425");
            LitJson.JsonData sent = JobSteps.Param(JobSteps.RequestsSince(run, count), "EDIT_OFFICER");
            Assert.Equal(2001, (int)sent["CARD_UID"][0]);
            Assert.Equal(7, (int)sent["CARD_SKILL_POINT"][0]);
            JobSteps.NoErrorsSince(errors);
        }
        finally
        {
            JobSteps.Sync(run, "{}");
        }
    }

    // The nation/city tab shows the synced player's nation and the fleet's city; with the player's
    // friendship typed to the total of 100 its update sends EDIT_NATION as the tab built it.
    [Fact]
    public void MdEdit_NationTab_ShowsThePlayersNationAndCity_UpdateSendsEditNation()
    {
        Open();
        int errors = Engine.ErrorCount;
        string tab = run.Continue("--frames", "30", "--tap", "5", "800", "515");
        Assert.Contains("[GVMDChildEditNation]", tab);
        Assert.Contains("label \"Port Haven\"", tab);
        Assert.Contains("label \"Northland\"", tab);
        string after = run.Continue("--frames", "80", "--tap", "5", "217", "133", "--type", "15", "\\b100\\n", "--tap", "40", "880", "135");
        LitJson.JsonData sent = JobSteps.Last(run, "EDIT_NATION");
        Assert.Equal(1, (int)sent["PL_KINGDOM_ID"]);
        Assert.Equal(1, (int)sent["POINT_ID"]);
        Assert.Equal(new[] { 100, 0, 0, 0, 0 }, Enumerable.Range(0, 5).Select(i => (int)sent["PL_KINGDOM_INTIMACY"][i]));
        Assert.Contains("[GVWndYesNo]", JobSteps.LastScreen(after));		// the reply's confirmation
        JobSteps.NoErrorsSince(errors);
        run.Continue("--frames", "30", "--tap", "5", "480", "265");
    }

    // BATTLE fights the debug battle against the NPC fleet its dummy report names (1 to 127): the
    // result shows, then the battle leads back to the port.
    [Fact]
    public void MdEdit_Battle_FightsTheNamedFleet_ResultThenPort()
    {
        Open();
        int errors = Engine.ErrorCount;
        run.Continue("--frames", "30", "--tap", "5", "70", "570");
        JobSteps.RunUntilScene("SceneBattle");
        for (int i = 0; i < 3000 && Object.FindObjectOfType<GVWndBtlRunAway>() == null; i++) Engine.RunFrame(1f / 60f);
        run.Continue("--frames", "30", "--tap", "5", "340", "249");	// Fight
        for (int i = 0; i < 9000 && Object.FindObjectOfType<GVProductBtlResult>() == null; i++) Engine.RunFrame(1f / 60f);
        Assert.NotNull(Object.FindObjectOfType<GVProductBtlResult>());
        JobSteps.RunUntilScene("ScenePort");
        Assert.Equal("ScenePort", Engine.ActiveSceneName);
        Assert.DoesNotContain(Engine.Errors.Skip(errors), e => e.Contains("Exception") || e.StartsWith("NPCDeck"));
    }

    // The ruin panel's fever combo set to 1 (on), then a ruin and its level typed: Update sends
    // EDIT_DISCOVERY with FEVER_ON 1. No combo was made, so fever always went out off.
    [Fact]
    public void MdEdit_RuinPanel_FeverOn_UpdateSendsFeverOn()
    {
        Open();
        int errors = Engine.ErrorCount;
        int count = run.Server.Received.Count;
        try
        {
            run.Continue("--frames", "100", "--tap", "5", "736", "515", "--tap", "40", "660", "237", "--tap", "70", "85", "493");	// Ruin tab, fever combo, 1
            run.Continue("--frames", "100", "--tap", "5", "140", "250", "--type", "15", "\\b300\\n", "--tap", "35", "260", "250", "--type", "45", "\\b1\\n", "--tap", "65", "510", "237");
            LitJson.JsonData sent = JobSteps.Param(JobSteps.RequestsSince(run, count), "EDIT_DISCOVERY");
            Assert.Equal(300, (int)sent["RUIN_ID"][0]);
            Assert.Equal(1, (int)sent["FEVER_ON"]);
            JobSteps.NoErrorsSince(errors);
            run.Continue("--frames", "30", "--tap", "5", "480", "265");
        }
        finally
        {
            JobSteps.Sync(run, "{}");
        }
    }
}

using System.Linq;
using UnityEngine;
using Xunit;

// Dig: the fleet at Lighthouse Isle with the Old Lighthouse surveyed. The ruin view's dig opens
// the ruin list; the ruin, its cellar (floor 1) and Yes send DIG_START, whose 3x3 map holds two
// finds (fresh water under the first slot, a silver chest under the second) and two digs. Each
// slot dug spends a dig; the second ends the dig, DIG_END sends the slots dug and its reply shows
// the finds.
[Collection("Game")]
public class DigTests
{
    readonly StartRun run;

    public DigTests(StartRun run)
    {
        this.run = run;
    }

    /// <summary>Taps the agent's notes (each tap shows a note whole or closes it) until none is open.</summary>
    string Notes(string output)
    {
        string screen = JobSteps.LastScreen(output);
        for (int i = 0; i < 20 && screen.Contains("[GVChildChatSys]"); i++) screen = JobSteps.LastScreen(run.Continue("--frames", "40", "--tap", "10", "480", "300"));
        return screen;
    }

    [Fact]
    public void Dig_FromTheRuinView_TwoSlots_SendsTheSlotsDug_ReplyShowsTheFinds()
    {
        JobSteps.Resync("{\"FLEET_POINT_ID\":203,\"RUIN_STATE\":[3],\"RUIN_PROGRESS\":[0]}");
        FromPort.Reload(run);
        int errors = Engine.ErrorCount;
        try
        {
            string list = run.Continue("--frames", "60", "--tap", "5", "795", "504");
            Assert.Contains("[GVWndRuinList]", list);
            Assert.Contains("label \"Old Lighthouse\"", list);
            string floors = run.Continue("--frames", "60", "--tap", "5", "469", "465");
            Assert.Contains("label \"Lighthouse Cellar\"", floors);
            run.Continue("--frames", "60", "--tap", "5", "468", "380", "--tap", "50", "392", "277");
            JobSteps.RunUntilScene("SceneDig");
            Assert.Equal(300, (int)JobSteps.Last(run, "DIG_START")["RUIN_ID"]);
            Assert.Equal(1, (int)JobSteps.Last(run, "DIG_START")["LV"]);
            string dig = run.Continue("--frames", "30");
            Assert.Contains("label \"Digs x 2\"", dig);

            // The agent's notes, the first slot and its find, Close, the agent's notes.
            string find = run.Continue("--frames", "300", "--tap", "10", "480", "300", "--tap", "40", "480", "300", "--tap", "90", "638", "467");
            Assert.Contains("label \"Fresh Waterx1\"", JobSteps.LastScreen(find));
            Assert.Contains("label \"Digs x 1\"", Notes(run.Continue("--frames", "60", "--tap", "10", "488", "184")));
            int sent = run.Server.Received.Count;
            // The second slot and its find's Close, the agent's notes up to the report.
            run.Continue("--frames", "220", "--tap", "10", "698", "467");
            string report = Notes(run.Continue("--frames", "60", "--tap", "10", "488", "184"));
            Assert.Equal(new[] { "DIG_END" }, JobSteps.SentSince(run, sent));
            Assert.Equal(new[] { 0, 1 }, Enumerable.Range(0, 2).Select(i => (int)JobSteps.Last(run, "DIG_END")["DIG_ID"][i]));
            Assert.Equal(2, (int)JobSteps.Last(run, "DIG_END")["DIG_COUNT"]);
            Assert.Contains("[GVChildDigResult]", report);
            Assert.Contains("label \"Fresh Water\"", report);
            Assert.Contains("label \"Silver Chest\"", report);
            Assert.Equal(1, MgrGVPlayer.ITEM_LIST.GetItemCount(1));
            Assert.Equal(4, MgrGVPlayer.ITEM_LIST.GetItemCount(94));
            Assert.Equal(72, MgrGVPlayer.STATUS.DIG_POINT);
            // The one error: the dig view releases the ruin list's lock, which the scene load had
            // already cleared (MgrWnd.OnLevelWasLoaded), as it does in the game.
            Assert.Equal(new[] { "not_found_lock_window." }, JobSteps.ErrorsSince(errors));
        }
        finally
        {
            JobSteps.Resync();
            FromPort.Reload(run);
        }
    }

    // MgrGVDig.Digging: a slot is dug once; out of the map or out of digs nothing is spent.
    [Fact]
    public void Dig_Digging_OnceASlot_NothingSpentOutOfMapOrDigs()
    {
        FromPort.Reload(run);
        bool started = false;
        MgrGVProtcol.RegCallBack(E_PROTO.DIG_START, (proto, param) => { MgrGVDig.Inst.Init((S_RECV_DIG_START_DATA)param); started = true; return true; });
        MgrGVProtcol.Send(E_PROTO.DIG_START, new S_SEND_DIG_START_DATA { RUIN_ID = 300, LV = 1 });
        for (int i = 0; i < 300 && !started; i++) Engine.RunFrame(1f / 60f);
        Assert.True(started);
        Assert.Equal(2, MgrGVDig.Inst.COUNTER);
        Assert.NotNull(MgrGVDig.Inst.Digging(4));
        Assert.Null(MgrGVDig.Inst.Digging(4));
        Assert.Null(MgrGVDig.Inst.Digging(9));
        Assert.Equal(1, MgrGVDig.Inst.COUNTER);
        Assert.NotNull(MgrGVDig.Inst.Digging(5));
        Assert.Null(MgrGVDig.Inst.Digging(6));
        Assert.Equal(new[] { 4, 5 }, MgrGVDig.Inst.HIS.Select(h => (int)h));
    }
}
